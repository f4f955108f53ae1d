using MetroFramework;
using MetroFramework.Controls;
using System;
using System.Windows.Forms;

namespace Shromazdeni.Control
{
    partial class MyComboBox
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private PictureBox underline;
        public int SelectedIndex
        {
            get => input.SelectedIndex;
            set { if (input.Items.Count > value) input.SelectedIndex = value; }
        }
        public ComboBox.ObjectCollection Items => input.Items;
        /// <summary>
        /// Label of the combobox
        /// </summary>
        [System.ComponentModel.Category("Design"), System.ComponentModel.Description("label od the combobox")]
        public string Label { get => label.Text; set => label.Text = value; }
        /// <summary>
        /// SelectedItem of the combobox
        /// </summary>
        public object SelectedItem
        {
            get => input.SelectedItem;
            set => input.SelectedItem = value;
        }
        public ComboBox Input => input;
        public event EventHandler SelectedIndexChanged;
        private MetroComboBox input;
        private MetroLabel selectedLabel;
        private MetroLabel label;
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            underline = new PictureBox();
            iconBox = new PictureBox();
            label = new MetroLabel();
            selectedLabel = new MetroLabel();
            input = new MetroComboBox();
            labelCover = new MetroLabel();
            ((System.ComponentModel.ISupportInitialize)underline).BeginInit();
            ((System.ComponentModel.ISupportInitialize)iconBox).BeginInit();
            SuspendLayout();
            // 
            // underline
            // 
            underline.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            underline.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            underline.BorderStyle = BorderStyle.FixedSingle;
            underline.Location = new System.Drawing.Point(0, 72);
            underline.Name = "underline";
            underline.Size = new System.Drawing.Size(467, 1);
            underline.SizeMode = PictureBoxSizeMode.StretchImage;
            underline.TabIndex = 0;
            underline.TabStop = false;
            // 
            // iconBox
            // 
            iconBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            iconBox.Image = Properties.Resources.angle_down;
            iconBox.Location = new System.Drawing.Point(423, 44);
            iconBox.Name = "iconBox";
            iconBox.Size = new System.Drawing.Size(16, 16);
            iconBox.SizeMode = PictureBoxSizeMode.Zoom;
            iconBox.TabIndex = 4;
            iconBox.TabStop = false;
            iconBox.MouseClick += selectedLabel_MouseClick;
            // 
            // label
            // 
            label.AutoSize = true;
            label.FontSize = MetroLabelSize.Small;
            label.ForeColor = System.Drawing.Color.Gray;
            label.Location = new System.Drawing.Point(4, 1);
            label.Name = "label";
            label.Size = new System.Drawing.Size(0, 0);
            label.TabIndex = 3;
            label.UseCustomBackColor = true;
            label.UseCustomForeColor = true;
            label.MouseClick += selectedLabel_MouseClick;
            // 
            // selectedLabel
            // 
            selectedLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            selectedLabel.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            selectedLabel.FontSize = MetroLabelSize.Tall;
            selectedLabel.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            selectedLabel.Location = new System.Drawing.Point(3, 45);
            selectedLabel.Margin = new Padding(0, 0, 3, 10);
            selectedLabel.Name = "selectedLabel";
            selectedLabel.Size = new System.Drawing.Size(413, 27);
            selectedLabel.TabIndex = 2;
            selectedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            selectedLabel.UseCustomBackColor = true;
            selectedLabel.UseCustomForeColor = true;
            selectedLabel.MouseClick += selectedLabel_MouseClick;
            // 
            // input
            // 
            input.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            input.FormattingEnabled = true;
            input.ItemHeight = 21;
            input.Location = new System.Drawing.Point(0, 45);
            input.Margin = new Padding(10, 0, 0, 0);
            input.Name = "input";
            input.Size = new System.Drawing.Size(456, 27);
            input.TabIndex = 1;
            input.UseSelectable = true;
            input.Visible = false;
            input.SelectedIndexChanged += input_SelectedIndexChanged;
            // 
            // labelCover
            // 
            labelCover.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            labelCover.Location = new System.Drawing.Point(413, 40);
            labelCover.Name = "labelCover";
            labelCover.Size = new System.Drawing.Size(41, 32);
            labelCover.TabIndex = 5;
            labelCover.UseCustomBackColor = true;
            labelCover.MouseClick += selectedLabel_MouseClick;
            // 
            // MyComboBox
            // 
            AutoScaleMode = AutoScaleMode.None;
            AutoSize = true;
            BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            Controls.Add(iconBox);
            Controls.Add(labelCover);
            Controls.Add(label);
            Controls.Add(selectedLabel);
            Controls.Add(input);
            Controls.Add(underline);
            Name = "MyComboBox";
            Size = new System.Drawing.Size(456, 74);
            Load += MyComboBox_Load;
            MouseClick += selectedLabel_MouseClick;
            Resize += MyComboBox_Resize;
            ((System.ComponentModel.ISupportInitialize)underline).EndInit();
            ((System.ComponentModel.ISupportInitialize)iconBox).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        private PictureBox iconBox;
        private MetroLabel labelCover;
    }
}

using System.Windows.Forms;
using System;
using System.Drawing;
using MetroFramework.Controls;
using Shromazdeni.Control;
using Shromazdeni.Properties;

namespace Shromazdeni.Model
{
    partial class UsneseniForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.neboLabel = new MetroFramework.Controls.MetroLabel();
            this.percentTextBox = new Shromazdeni.Control.MyTextBox();
            this.citatelTextBox = new Shromazdeni.Control.MyTextBox();
            this.jmenovatelTextBox = new Shromazdeni.Control.MyTextBox();
            this.lomitkoLabel = new MetroFramework.Controls.MetroLabel();
            this.zpusobHlasovani = new Shromazdeni.Control.MyComboBox();
            this.textPanel = new MetroFramework.Controls.MetroPanel();
            this._text = new Control.WysiwygControl();
            this.saveUsneseni = new MetroFramework.Controls.MetroTile();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.bgTile = new MetroFramework.Controls.MetroTile();
            this.tableLayoutPanel1.SuspendLayout();
            this.textPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 8;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.neboLabel, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.percentTextBox, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.citatelTextBox, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.jmenovatelTextBox, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.lomitkoLabel, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.zpusobHlasovani, 7, 1);
            this.tableLayoutPanel1.Controls.Add(this.textPanel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.saveUsneseni, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.metroLabel1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(20, 60);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(981, 592);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // neboLabel
            // 
            this.neboLabel.AutoSize = true;
            this.neboLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.neboLabel.Location = new System.Drawing.Point(325, 20);
            this.neboLabel.Name = "neboLabel";
            this.neboLabel.Size = new System.Drawing.Size(49, 44);
            this.neboLabel.TabIndex = 5;
            this.neboLabel.Text = "nebo";
            this.neboLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // percentTextBox
            // 
            this.percentTextBox.AutoSize = true;
            this.percentTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.percentTextBox.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.percentTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.percentTextBox.Icon = null;
            this.percentTextBox.Location = new System.Drawing.Point(233, 20);
            this.percentTextBox.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.percentTextBox.Name = "percentTextBox";
            this.percentTextBox.Placeholder = "";
            this.percentTextBox.Size = new System.Drawing.Size(89, 44);
            this.percentTextBox.TabIndex = 1;
            this.percentTextBox.TabStop = false;
            this.percentTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.percentTextBox_KeyUp);
            // 
            // citatelTextBox
            // 
            this.citatelTextBox.AutoSize = true;
            this.citatelTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.citatelTextBox.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.citatelTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.citatelTextBox.Icon = null;
            this.citatelTextBox.Location = new System.Drawing.Point(377, 20);
            this.citatelTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.citatelTextBox.Name = "citatelTextBox";
            this.citatelTextBox.Placeholder = "";
            this.citatelTextBox.Size = new System.Drawing.Size(45, 44);
            this.citatelTextBox.TabIndex = 2;
            this.citatelTextBox.TabStop = false;
            this.citatelTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.citatelTextBox_KeyUp);
            // 
            // jmenovatelTextBox
            // 
            this.jmenovatelTextBox.AutoSize = true;
            this.jmenovatelTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.jmenovatelTextBox.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.jmenovatelTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jmenovatelTextBox.Icon = null;
            this.jmenovatelTextBox.Location = new System.Drawing.Point(447, 20);
            this.jmenovatelTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.jmenovatelTextBox.Name = "jmenovatelTextBox";
            this.jmenovatelTextBox.Placeholder = "";
            this.jmenovatelTextBox.Size = new System.Drawing.Size(45, 44);
            this.jmenovatelTextBox.TabIndex = 3;
            this.jmenovatelTextBox.TabStop = false;
            this.jmenovatelTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.citatelTextBox_KeyUp);
            // 
            // lomitkoLabel
            // 
            this.lomitkoLabel.AutoSize = true;
            this.lomitkoLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.lomitkoLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lomitkoLabel.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.lomitkoLabel.ForeColor = System.Drawing.Color.White;
            this.lomitkoLabel.Location = new System.Drawing.Point(422, 20);
            this.lomitkoLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.lomitkoLabel.Name = "lomitkoLabel";
            this.lomitkoLabel.Size = new System.Drawing.Size(25, 43);
            this.lomitkoLabel.TabIndex = 9;
            this.lomitkoLabel.Text = "/";
            this.lomitkoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lomitkoLabel.UseCustomBackColor = true;
            this.lomitkoLabel.UseCustomForeColor = true;
            // 
            // zpusobHlasovani
            // 
            this.zpusobHlasovani.AutoSize = true;
            this.zpusobHlasovani.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.zpusobHlasovani.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zpusobHlasovani.Label = "  ";
            this.zpusobHlasovani.Location = new System.Drawing.Point(502, 20);
            this.zpusobHlasovani.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.zpusobHlasovani.Name = "zpusobHlasovani";
            this.zpusobHlasovani.SelectedIndex = -1;
            this.zpusobHlasovani.SelectedItem = null;
            this.zpusobHlasovani.Size = new System.Drawing.Size(476, 44);
            this.zpusobHlasovani.TabIndex = 4;
            this.zpusobHlasovani.TabStop = false;
            // 
            // textPanel
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.textPanel, 8);
            this.textPanel.Controls.Add(this._text);
            this.textPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textPanel.HorizontalScrollbarBarColor = true;
            this.textPanel.HorizontalScrollbarHighlightOnWheel = false;
            this.textPanel.HorizontalScrollbarSize = 10;
            this.textPanel.Location = new System.Drawing.Point(3, 67);
            this.textPanel.Name = "textPanel";
            this.textPanel.Size = new System.Drawing.Size(975, 462);
            this.textPanel.TabIndex = 3;
            this.textPanel.VerticalScrollbarBarColor = true;
            this.textPanel.VerticalScrollbarHighlightOnWheel = false;
            this.textPanel.VerticalScrollbarSize = 10;
            // 
            // _text
            // 
            this._text.Dock = System.Windows.Forms.DockStyle.Fill;
            this._text.Html = null;
            this._text.Location = new System.Drawing.Point(0, 0);
            this._text.Name = "_text";
            this._text.SaveHandler = null;
            this._text.Size = new System.Drawing.Size(975, 462);
            this._text.TabIndex = 2;
            this._text.TabStop = false;
            // 
            // saveUsneseni
            // 
            this.saveUsneseni.ActiveControl = null;
            this.tableLayoutPanel1.SetColumnSpan(this.saveUsneseni, 8);
            this.saveUsneseni.Dock = System.Windows.Forms.DockStyle.Fill;
            this.saveUsneseni.Location = new System.Drawing.Point(3, 535);
            this.saveUsneseni.Name = "saveUsneseni";
            this.saveUsneseni.Size = new System.Drawing.Size(975, 54);
            this.saveUsneseni.TabIndex = 2;
            this.saveUsneseni.TabStop = false;
            this.saveUsneseni.Text = "Uložit usnesení";
            this.saveUsneseni.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.saveUsneseni.TileImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.saveUsneseni.TileTextFontSize = MetroFramework.MetroTileTextSize.Tall;
            this.saveUsneseni.UseSelectable = true;
            this.saveUsneseni.Click += new System.EventHandler(this.saveUsneseni_Click);
            this.saveUsneseni.Resize += new System.EventHandler(this.saveUsneseni_Resize);
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.BackColor = System.Drawing.Color.White;
            this.metroLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroLabel1.ForeColor = System.Drawing.Color.Black;
            this.metroLabel1.Location = new System.Drawing.Point(3, 23);
            this.metroLabel1.Margin = new System.Windows.Forms.Padding(3);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(224, 38);
            this.metroLabel1.TabIndex = 0;
            this.metroLabel1.Text = "Pro schválení je potřeba více než";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.metroLabel1.UseCustomBackColor = true;
            this.metroLabel1.UseCustomForeColor = true;
            this.metroLabel1.UseStyleColors = true;
            // 
            // bgTile
            // 
            this.bgTile.ActiveControl = null;
            this.bgTile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bgTile.Enabled = false;
            this.bgTile.Location = new System.Drawing.Point(-2, 58);
            this.bgTile.Name = "bgTile";
            this.bgTile.Size = new System.Drawing.Size(1055, 2);
            this.bgTile.TabIndex = 1;
            this.bgTile.UseSelectable = true;
            // 
            // UsneseniForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1021, 672);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.bgTile);
            this.Name = "UsneseniForm";
            this.Resizable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Usnesení";
            this.Load += new System.EventHandler(this.UsneseniForm_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.textPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private TableLayoutPanel tableLayoutPanel1;
        private MetroLabel metroLabel1;
        private MetroTile saveUsneseni;
        private MetroPanel textPanel;
        private MetroLabel neboLabel;
        private MyTextBox percentTextBox;
        private MyTextBox citatelTextBox;
        private MyTextBox jmenovatelTextBox;
        private MetroLabel lomitkoLabel;
        private MyComboBox zpusobHlasovani;
        private MetroTile bgTile;
        private WysiwygControl _text;
    }
}

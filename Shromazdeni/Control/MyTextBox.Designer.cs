namespace Shromazdeni.Control
{
    partial class MyTextBox
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox input;
        private System.Windows.Forms.PictureBox underline;
        private MetroFramework.Controls.MetroLabel label;
        private System.Windows.Forms.PictureBox iconBox;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.input = new System.Windows.Forms.TextBox();
            this.underline = new System.Windows.Forms.PictureBox();
            this.iconBox = new System.Windows.Forms.PictureBox();
            this.label = new MetroFramework.Controls.MetroLabel();
            ((System.ComponentModel.ISupportInitialize)(this.underline)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconBox)).BeginInit();
            this.SuspendLayout();
            // 
            // input
            // 
            this.input.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.input.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.input.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.input.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            this.input.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.input.Location = new System.Drawing.Point(7, 27);
            this.input.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.input.MinimumSize = new System.Drawing.Size(0, 22);
            this.input.Name = "input";
            this.input.Size = new System.Drawing.Size(366, 22);
            this.input.TabIndex = 0;
            this.input.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MyTextBox_MouseClick);
            this.input.KeyDown += new System.Windows.Forms.KeyEventHandler(this.input_KeyDown);
            this.input.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.input_KeyPress);
            this.input.KeyUp += new System.Windows.Forms.KeyEventHandler(this.input_KeyUp);
            // 
            // underline
            // 
            this.underline.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.underline.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.underline.Location = new System.Drawing.Point(0, 51);
            this.underline.Margin = new System.Windows.Forms.Padding(0);
            this.underline.MaximumSize = new System.Drawing.Size(10000, 1);
            this.underline.Name = "underline";
            this.underline.Size = new System.Drawing.Size(390, 1);
            this.underline.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.underline.TabIndex = 2;
            this.underline.TabStop = false;
            this.underline.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MyTextBox_MouseClick);
            // 
            // iconBox
            // 
            this.iconBox.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.iconBox.Location = new System.Drawing.Point(346, 23);
            this.iconBox.Name = "iconBox";
            this.iconBox.Size = new System.Drawing.Size(16, 16);
            this.iconBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.iconBox.TabIndex = 4;
            this.iconBox.TabStop = false;
            this.iconBox.Visible = false;
            this.iconBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MyTextBox_MouseClick);
            // 
            // label
            // 
            this.label.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.label.ForeColor = System.Drawing.Color.Gray;
            this.label.Location = new System.Drawing.Point(4, 26);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(375, 19);
            this.label.TabIndex = 3;
            this.label.UseCustomBackColor = true;
            this.label.UseCustomForeColor = true;
            this.label.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MyTextBox_MouseClick);
            // 
            // MyTextBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.Controls.Add(this.iconBox);
            this.Controls.Add(this.underline);
            this.Controls.Add(this.label);
            this.Controls.Add(this.input);
            this.Name = "MyTextBox";
            this.Size = new System.Drawing.Size(379, 53);
            this.Load += new System.EventHandler(this.MyTextBox_Load);
            this.DoubleClick += new System.EventHandler(this.MyTextBox_DoubleClick);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MyTextBox_MouseClick);
            this.Resize += new System.EventHandler(this.MyTextBox_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.underline)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

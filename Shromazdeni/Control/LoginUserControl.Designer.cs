namespace Shromazdeni.Control
{
    partial class LoginUserControl
    {
        private System.ComponentModel.IContainer components = null;
        private MyTextBox username;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private MyTextBox password;
        private MetroFramework.Controls.MetroTile button;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginUserControl));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.username = new MyTextBox();
            this.password = new MyTextBox();
            this.button = new MetroFramework.Controls.MetroTile();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.username, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.password, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.button, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(432, 242);
            this.tableLayoutPanel1.TabIndex = 5;
            this.tableLayoutPanel1.Resize += new System.EventHandler(this.tableLayoutPanel1_Resize);
            // 
            // username
            // 
            this.username.AutoSize = true;
            this.username.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.username.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.username.Dock = System.Windows.Forms.DockStyle.Fill;
            this.username.Icon = (System.Drawing.Image)resources.GetObject("username.Icon");
            this.username.Location = new System.Drawing.Point(3, 3);
            this.username.Name = "username";
            this.username.Placeholder = "Přihlašovací jméno";
            this.username.Size = new System.Drawing.Size(426, 44);
            this.username.TabIndex = 4;
            this.username.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.username_KeyPress);
            // 
            // password
            // 
            this.password.AutoSize = true;
            this.password.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.password.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.password.Dock = System.Windows.Forms.DockStyle.Fill;
            this.password.Icon = (System.Drawing.Image)resources.GetObject("password.Icon");
            this.password.Location = new System.Drawing.Point(3, 53);
            this.password.Name = "password";
            this.password.Placeholder = "Heslo";
            this.password.Size = new System.Drawing.Size(426, 44);
            this.password.TabIndex = 5;
            this.password.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.username_KeyPress);
            // 
            // button
            // 
            this.button.ActiveControl = null;
            this.button.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button.Location = new System.Drawing.Point(3, 110);
            this.button.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.button.Name = "button";
            this.button.Size = new System.Drawing.Size(426, 57);
            this.button.Style = MetroFramework.MetroColorStyle.Blue;
            this.button.TabIndex = 6;
            this.button.Text = "Přihlásit";
            this.button.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.button.TileImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.button.TileTextFontSize = MetroFramework.MetroTileTextSize.Tall;
            this.button.UseSelectable = true;
            this.button.Click += new System.EventHandler(this.button_Click);
            // 
            // LoginUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "LoginUserControl";
            this.Size = new System.Drawing.Size(432, 242);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

namespace Shromazdeni.Model
{
    partial class SunVoteSettingsForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.baseIpsTextBox = new Shromazdeni.Control.MyTextBox();
            this.submitButton = new MetroFramework.Controls.MetroTile();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.zpusobPripojeni = new Shromazdeni.Control.MyComboBox();
            this.baseIdsTextBox = new Shromazdeni.Control.MyTextBox();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.baseIpsLabel = new MetroFramework.Controls.MetroLabel();
            this.bgTile = new MetroFramework.Controls.MetroTile();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 233F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.baseIpsTextBox, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.submitButton, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.metroLabel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.zpusobPripojeni, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.baseIdsTextBox, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.metroLabel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.baseIpsLabel, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(20, 60);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(622, 217);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // baseIpsTextBox
            // 
            this.baseIpsTextBox.AutoSize = true;
            this.baseIpsTextBox.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.baseIpsTextBox.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.baseIpsTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baseIpsTextBox.Icon = null;
            this.baseIpsTextBox.Location = new System.Drawing.Point(236, 111);
            this.baseIpsTextBox.Name = "baseIpsTextBox";
            this.baseIpsTextBox.Placeholder = "";
            this.baseIpsTextBox.Size = new System.Drawing.Size(383, 38);
            this.baseIpsTextBox.TabIndex = 15;
            // 
            // submitButton
            // 
            this.submitButton.ActiveControl = null;
            this.tableLayoutPanel1.SetColumnSpan(this.submitButton, 2);
            this.submitButton.Location = new System.Drawing.Point(3, 160);
            this.submitButton.Name = "submitButton";
            this.submitButton.Size = new System.Drawing.Size(616, 54);
            this.submitButton.TabIndex = 2;
            this.submitButton.Text = "PŘIPOJIT";
            this.submitButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.submitButton.TileImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.submitButton.TileTextFontSize = MetroFramework.MetroTileTextSize.Tall;
            this.submitButton.UseSelectable = true;
            this.submitButton.Click += new System.EventHandler(this.submitButton_Click);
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
            this.metroLabel1.Size = new System.Drawing.Size(227, 38);
            this.metroLabel1.TabIndex = 0;
            this.metroLabel1.Text = "Typ připojení";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel1.UseCustomBackColor = true;
            this.metroLabel1.UseCustomForeColor = true;
            this.metroLabel1.UseStyleColors = true;
            // 
            // zpusobPripojeni
            // 
            this.zpusobPripojeni.AutoSize = true;
            this.zpusobPripojeni.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.zpusobPripojeni.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zpusobPripojeni.Label = "  ";
            this.zpusobPripojeni.Location = new System.Drawing.Point(236, 23);
            this.zpusobPripojeni.Name = "zpusobPripojeni";
            this.zpusobPripojeni.SelectedIndex = -1;
            this.zpusobPripojeni.SelectedItem = null;
            this.zpusobPripojeni.Size = new System.Drawing.Size(383, 38);
            this.zpusobPripojeni.TabIndex = 10;
            // 
            // baseIdsTextBox
            // 
            this.baseIdsTextBox.AutoSize = true;
            this.baseIdsTextBox.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.baseIdsTextBox.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.baseIdsTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baseIdsTextBox.Icon = null;
            this.baseIdsTextBox.Location = new System.Drawing.Point(236, 67);
            this.baseIdsTextBox.Name = "baseIdsTextBox";
            this.baseIdsTextBox.Placeholder = "";
            this.baseIdsTextBox.Size = new System.Drawing.Size(383, 38);
            this.baseIdsTextBox.TabIndex = 6;
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroLabel2.Location = new System.Drawing.Point(3, 64);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(227, 44);
            this.metroLabel2.TabIndex = 13;
            this.metroLabel2.Text = "BASE IDS (oddělené čárkou)";
            this.metroLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // baseIpsLabel
            // 
            this.baseIpsLabel.AutoSize = true;
            this.baseIpsLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baseIpsLabel.Location = new System.Drawing.Point(3, 108);
            this.baseIpsLabel.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.baseIpsLabel.Name = "baseIpsLabel";
            this.baseIpsLabel.Size = new System.Drawing.Size(230, 44);
            this.baseIpsLabel.TabIndex = 14;
            this.baseIpsLabel.Text = "TCP/IP: BASE IPs (odělené čárkou)";
            this.baseIpsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bgTile
            // 
            this.bgTile.ActiveControl = null;
            this.bgTile.Enabled = false;
            this.bgTile.Location = new System.Drawing.Point(-5, 58);
            this.bgTile.Name = "bgTile";
            this.bgTile.Size = new System.Drawing.Size(1055, 2);
            this.bgTile.TabIndex = 1;
            this.bgTile.UseSelectable = true;
            // 
            // SunVoteSettingsForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(662, 297);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.bgTile);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SunVoteSettingsForm";
            this.Resizable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Nastavení hlasování přes tlačítka";
            this.Load += new System.EventHandler(this.SunVoteSettingsForm_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroTile submitButton;
        private Shromazdeni.Control.MyTextBox baseIdsTextBox;
        private Shromazdeni.Control.MyComboBox zpusobPripojeni;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private Shromazdeni.Control.MyTextBox baseIpsTextBox;
        private MetroFramework.Controls.MetroLabel baseIpsLabel;
        private MetroFramework.Controls.MetroTile bgTile;
    }
}

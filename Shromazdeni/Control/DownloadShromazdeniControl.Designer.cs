namespace Shromazdeni.Control
{
    partial class DownloadShromazdeniControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
            this.metroTileDownload = new MetroFramework.Controls.MetroTile();
            this.comboBoxSvj = new MyComboBox();
            this.shromazdeniComboBox = new MyComboBox();
            this.tableLayoutMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutMain
            // 
            this.tableLayoutMain.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutMain.ColumnCount = 1;
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.Controls.Add(this.metroTileDownload, 0, 2);
            this.tableLayoutMain.Controls.Add(this.comboBoxSvj, 0, 0);
            this.tableLayoutMain.Controls.Add(this.shromazdeniComboBox, 0, 1);
            this.tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutMain.Name = "tableLayoutMain";
            this.tableLayoutMain.RowCount = 4;
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.Size = new System.Drawing.Size(823, 338);
            this.tableLayoutMain.TabIndex = 8;
            // 
            // metroTileDownload
            // 
            this.metroTileDownload.ActiveControl = null;
            this.metroTileDownload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.metroTileDownload.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroTileDownload.Enabled = false;
            this.metroTileDownload.Location = new System.Drawing.Point(3, 110);
            this.metroTileDownload.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.metroTileDownload.Name = "metroTileDownload";
            this.metroTileDownload.Size = new System.Drawing.Size(817, 57);
            this.metroTileDownload.Style = MetroFramework.MetroColorStyle.Blue;
            this.metroTileDownload.TabIndex = 8;
            this.metroTileDownload.Text = "Stáhnout data o shromáždění";
            this.metroTileDownload.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.metroTileDownload.TileTextFontSize = MetroFramework.MetroTileTextSize.Tall;
            this.metroTileDownload.UseSelectable = true;
            this.metroTileDownload.Click += new System.EventHandler(this.DownloadButton_Click);
            // 
            // comboBoxSvj
            // 
            this.comboBoxSvj.AutoSize = true;
            this.comboBoxSvj.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.comboBoxSvj.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxSvj.Label = "SVJ";
            this.comboBoxSvj.Location = new System.Drawing.Point(3, 3);
            this.comboBoxSvj.Name = "comboBoxSvj";
            this.comboBoxSvj.SelectedIndex = -1;
            this.comboBoxSvj.SelectedItem = null;
            this.comboBoxSvj.Size = new System.Drawing.Size(817, 44);
            this.comboBoxSvj.TabIndex = 10;
            // 
            // shromazdeniComboBox
            // 
            this.shromazdeniComboBox.AutoSize = true;
            this.shromazdeniComboBox.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.shromazdeniComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.shromazdeniComboBox.Label = "Shromáždění";
            this.shromazdeniComboBox.Location = new System.Drawing.Point(3, 53);
            this.shromazdeniComboBox.Name = "shromazdeniComboBox";
            this.shromazdeniComboBox.SelectedIndex = -1;
            this.shromazdeniComboBox.SelectedItem = null;
            this.shromazdeniComboBox.Size = new System.Drawing.Size(817, 44);
            this.shromazdeniComboBox.TabIndex = 11;
            // 
            // DownloadShromazdeniControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutMain);
            this.Name = "DownloadShromazdeniControl";
            this.Size = new System.Drawing.Size(823, 338);
            this.Resize += new System.EventHandler(this.DownloadShromazdeniControl_Resize);
            this.tableLayoutMain.ResumeLayout(false);
            this.tableLayoutMain.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutMain;
        private MetroFramework.Controls.MetroTile metroTileDownload;
        private MyComboBox comboBoxSvj;
        private MyComboBox shromazdeniComboBox;
    }
}

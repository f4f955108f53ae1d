namespace Shromazdeni {
	partial class MainForm {
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TableLayoutPanel tableLayoutButtons;
		private MetroFramework.Controls.MetroTile downloadButton;
		private MetroFramework.Controls.MetroTile finishButton;
		private MetroFramework.Controls.MetroTile shromazdeniButton;
		private System.Windows.Forms.PictureBox pictureBoxLogo;
		private MetroFramework.Controls.MetroPanel mainPanel;
		private System.Windows.Forms.PictureBox pictureBoxSettings;
		private System.Windows.Forms.WebBrowser textBrowser;
		private System.Windows.Forms.WebBrowser textFooterBrowser;
		private System.Windows.Forms.TableLayoutPanel downloadButtonsTableLayout;
		private MetroFramework.Controls.MetroTile downloadDemoButton;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.tableLayoutButtons = new System.Windows.Forms.TableLayoutPanel();
			this.finishButton = new MetroFramework.Controls.MetroTile();
			this.shromazdeniButton = new MetroFramework.Controls.MetroTile();
			this.downloadButtonsTableLayout = new System.Windows.Forms.TableLayoutPanel();
			this.downloadDemoButton = new MetroFramework.Controls.MetroTile();
			this.downloadButton = new MetroFramework.Controls.MetroTile();
			this.mainPanel = new MetroFramework.Controls.MetroPanel();
			this.pictureBoxSettings = new System.Windows.Forms.PictureBox();
			this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
			this.textBrowser = new System.Windows.Forms.WebBrowser();
			this.textFooterBrowser = new System.Windows.Forms.WebBrowser();
			this.tableLayoutButtons.SuspendLayout();
			this.downloadButtonsTableLayout.SuspendLayout();
			this.mainPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxSettings)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
			this.SuspendLayout();
			// 
			// tableLayoutButtons
			// 
			this.tableLayoutButtons.BackColor = System.Drawing.Color.Transparent;
			this.tableLayoutButtons.ColumnCount = 1;
			this.tableLayoutButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutButtons.Controls.Add(this.finishButton, 0, 4);
			this.tableLayoutButtons.Controls.Add(this.shromazdeniButton, 0, 2);
			this.tableLayoutButtons.Controls.Add(this.downloadButtonsTableLayout, 0, 0);
			this.tableLayoutButtons.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutButtons.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutButtons.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutButtons.Name = "tableLayoutButtons";
			this.tableLayoutButtons.RowCount = 6;
			this.tableLayoutButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 157F));
			this.tableLayoutButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tableLayoutButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 157F));
			this.tableLayoutButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tableLayoutButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 136F));
			this.tableLayoutButtons.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutButtons.Size = new System.Drawing.Size(423, 473);
			this.tableLayoutButtons.TabIndex = 8;
			this.tableLayoutButtons.Paint += new System.Windows.Forms.PaintEventHandler(this.tableLayoutButtons_Paint);
			// 
			// finishButton
			// 
			this.finishButton.ActiveControl = null;
			this.finishButton.BackColor = System.Drawing.Color.Gray;
			this.finishButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.finishButton.Location = new System.Drawing.Point(0, 334);
			this.finishButton.Margin = new System.Windows.Forms.Padding(0);
			this.finishButton.Name = "finishButton";
			this.finishButton.Size = new System.Drawing.Size(423, 136);
			this.finishButton.Style = MetroFramework.MetroColorStyle.Lime;
			this.finishButton.TabIndex = 4;
			this.finishButton.Text = "Dokončit shromáždění";
			this.finishButton.TileImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.finishButton.TileTextFontSize = MetroFramework.MetroTileTextSize.Tall;
			this.finishButton.UseSelectable = true;
			this.finishButton.UseTileImage = true;
			this.finishButton.Click += new System.EventHandler(this.finishButton_Click);
			// 
			// shromazdeniButton
			// 
			this.shromazdeniButton.ActiveControl = null;
			this.shromazdeniButton.BackColor = System.Drawing.Color.Gray;
			this.shromazdeniButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.shromazdeniButton.Location = new System.Drawing.Point(0, 167);
			this.shromazdeniButton.Margin = new System.Windows.Forms.Padding(0);
			this.shromazdeniButton.Name = "shromazdeniButton";
			this.shromazdeniButton.Size = new System.Drawing.Size(423, 157);
			this.shromazdeniButton.TabIndex = 1;
			this.shromazdeniButton.Text = "Nemáte stažené žádné shromáždení";
			this.shromazdeniButton.TileImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.shromazdeniButton.TileTextFontSize = MetroFramework.MetroTileTextSize.Tall;
			this.shromazdeniButton.UseSelectable = true;
			this.shromazdeniButton.UseTileImage = true;
			this.shromazdeniButton.Click += new System.EventHandler(this.shromazdeniButton_Click);
			// 
			// downloadButtonsTableLayout
			// 
			this.downloadButtonsTableLayout.ColumnCount = 2;
			this.downloadButtonsTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.downloadButtonsTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
			this.downloadButtonsTableLayout.Controls.Add(this.downloadDemoButton, 1, 0);
			this.downloadButtonsTableLayout.Controls.Add(this.downloadButton, 0, 0);
			this.downloadButtonsTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.downloadButtonsTableLayout.Location = new System.Drawing.Point(0, 0);
			this.downloadButtonsTableLayout.Margin = new System.Windows.Forms.Padding(0);
			this.downloadButtonsTableLayout.Name = "downloadButtonsTableLayout";
			this.downloadButtonsTableLayout.RowCount = 1;
			this.downloadButtonsTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.downloadButtonsTableLayout.Size = new System.Drawing.Size(423, 157);
			this.downloadButtonsTableLayout.TabIndex = 5;
			// 
			// downloadDemoButton
			// 
			this.downloadDemoButton.ActiveControl = null;
			this.downloadDemoButton.AutoSize = true;
			this.downloadDemoButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.downloadDemoButton.BackColor = System.Drawing.Color.FromArgb(30, 61, 89);
			this.downloadDemoButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.downloadDemoButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.downloadDemoButton.Location = new System.Drawing.Point(253, 0);
			this.downloadDemoButton.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
			this.downloadDemoButton.Name = "downloadDemoButton";
			this.downloadDemoButton.Size = new System.Drawing.Size(170, 157);
			this.downloadDemoButton.Style = MetroFramework.MetroColorStyle.Orange;
			this.downloadDemoButton.TabIndex = 1;
			this.downloadDemoButton.Text = "Stáhnout DEMO";
			this.downloadDemoButton.TileImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.downloadDemoButton.TileTextFontSize = MetroFramework.MetroTileTextSize.Tall;
			this.downloadDemoButton.UseCustomBackColor = true;
			this.downloadDemoButton.UseSelectable = true;
			this.downloadDemoButton.UseStyleColors = true;
			this.downloadDemoButton.UseTileImage = true;
			this.downloadDemoButton.Click += new System.EventHandler(this.downloadDemoButton_Click);
			// 
			// downloadButton
			// 
			this.downloadButton.ActiveControl = null;
			this.downloadButton.AutoSize = true;
			this.downloadButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.downloadButton.BackColor = System.Drawing.Color.Gray;
			this.downloadButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.downloadButton.Location = new System.Drawing.Point(0, 0);
			this.downloadButton.Margin = new System.Windows.Forms.Padding(0);
			this.downloadButton.Name = "downloadButton";
			this.downloadButton.Size = new System.Drawing.Size(243, 157);
			this.downloadButton.Style = MetroFramework.MetroColorStyle.Orange;
			this.downloadButton.TabIndex = 0;
			this.downloadButton.Text = "Stáhnout shromáždění";
			this.downloadButton.TileImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.downloadButton.TileTextFontSize = MetroFramework.MetroTileTextSize.Tall;
			this.downloadButton.UseSelectable = true;
			this.downloadButton.UseTileImage = true;
			this.downloadButton.Click += new System.EventHandler(this.downloadButton_Click);
			// 
			// mainPanel
			// 
			this.mainPanel.Controls.Add(this.tableLayoutButtons);
			this.mainPanel.HorizontalScrollbarBarColor = true;
			this.mainPanel.HorizontalScrollbarHighlightOnWheel = false;
			this.mainPanel.HorizontalScrollbarSize = 10;
			this.mainPanel.Location = new System.Drawing.Point(664, 171);
			this.mainPanel.Name = "mainPanel";
			this.mainPanel.Size = new System.Drawing.Size(423, 473);
			this.mainPanel.TabIndex = 9;
			this.mainPanel.VerticalScrollbarBarColor = true;
			this.mainPanel.VerticalScrollbarHighlightOnWheel = false;
			this.mainPanel.VerticalScrollbarSize = 10;
			// 
			// pictureBoxSettings
			// 
			this.pictureBoxSettings.BackColor = System.Drawing.Color.Transparent;
			this.pictureBoxSettings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pictureBoxSettings.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxSettings.InitialImage = null;
			this.pictureBoxSettings.Location = new System.Drawing.Point(654, 18);
			this.pictureBoxSettings.Margin = new System.Windows.Forms.Padding(0);
			this.pictureBoxSettings.Name = "pictureBoxSettings";
			this.pictureBoxSettings.Size = new System.Drawing.Size(30, 30);
			this.pictureBoxSettings.TabIndex = 10;
			this.pictureBoxSettings.TabStop = false;
			this.pictureBoxSettings.Click += new System.EventHandler(this.pictureBoxSettings_Click);
			// 
			// pictureBoxLogo
			// 
			this.pictureBoxLogo.BackColor = System.Drawing.Color.Transparent;
			this.pictureBoxLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pictureBoxLogo.InitialImage = null;
			this.pictureBoxLogo.Location = new System.Drawing.Point(664, 30);
			this.pictureBoxLogo.Margin = new System.Windows.Forms.Padding(0);
			this.pictureBoxLogo.Name = "pictureBoxLogo";
			this.pictureBoxLogo.Size = new System.Drawing.Size(396, 138);
			this.pictureBoxLogo.TabIndex = 5;
			this.pictureBoxLogo.TabStop = false;
			this.pictureBoxLogo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxLogo_MouseDown);
			// 
			// textBrowser
			// 
			this.textBrowser.Location = new System.Drawing.Point(14, 30);
			this.textBrowser.MinimumSize = new System.Drawing.Size(20, 20);
			this.textBrowser.Name = "textBrowser";
			this.textBrowser.ScrollBarsEnabled = false;
			this.textBrowser.Size = new System.Drawing.Size(688, 614);
			this.textBrowser.TabIndex = 12;
			// 
			// textFooterBrowser
			// 
			this.textFooterBrowser.Location = new System.Drawing.Point(14, 659);
			this.textFooterBrowser.MinimumSize = new System.Drawing.Size(20, 20);
			this.textFooterBrowser.Name = "textFooterBrowser";
			this.textFooterBrowser.ScrollBarsEnabled = false;
			this.textFooterBrowser.Size = new System.Drawing.Size(1073, 39);
			this.textFooterBrowser.TabIndex = 13;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1110, 700);
			this.Controls.Add(this.textFooterBrowser);
			this.Controls.Add(this.pictureBoxSettings);
			this.Controls.Add(this.mainPanel);
			this.Controls.Add(this.pictureBoxLogo);
			this.Controls.Add(this.textBrowser);
			this.DisplayHeader = false;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MainForm";
			this.Padding = new System.Windows.Forms.Padding(20, 30, 20, 20);
			this.Resizable = false;
			this.Style = MetroFramework.MetroColorStyle.White;
			this.Activated += new System.EventHandler(this.MainForm_Activated);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.Shown += new System.EventHandler(this.MainForm_Shown);
			this.Resize += new System.EventHandler(this.MainForm_Resize);
			this.tableLayoutButtons.ResumeLayout(false);
			this.downloadButtonsTableLayout.ResumeLayout(false);
			this.downloadButtonsTableLayout.PerformLayout();
			this.mainPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxSettings)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
			this.ResumeLayout(false);
		}
	}
}

namespace Shromazdeni.Model
{
    partial class FinishForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.blueLine = new MetroFramework.Controls.MetroTile();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.sendToServerButton = new MetroFramework.Controls.MetroTile();
            this.downloadPdfButton = new MetroFramework.Controls.MetroTile();
            this.generatePdfButton = new MetroFramework.Controls.MetroTile();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // blueLine
            // 
            this.blueLine.ActiveControl = null;
            this.blueLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.blueLine.Location = new System.Drawing.Point(26, 61);
            this.blueLine.Name = "blueLine";
            this.blueLine.Size = new System.Drawing.Size(541, 3);
            this.blueLine.TabIndex = 5;
            this.blueLine.Text = "metroTile1";
            this.blueLine.UseSelectable = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.sendToServerButton, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.downloadPdfButton, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.generatePdfButton, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(20, 60);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(346, 295);
            this.tableLayoutPanel1.TabIndex = 6;
            // 
            // sendToServerButton
            // 
            this.sendToServerButton.ActiveControl = null;
            this.sendToServerButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sendToServerButton.Location = new System.Drawing.Point(5, 210);
            this.sendToServerButton.Margin = new System.Windows.Forms.Padding(0);
            this.sendToServerButton.Name = "sendToServerButton";
            this.sendToServerButton.Size = new System.Drawing.Size(341, 85);
            this.sendToServerButton.Style = MetroFramework.MetroColorStyle.Lime;
            this.sendToServerButton.TabIndex = 3;
            this.sendToServerButton.Text = "Odeslat na server";
            this.sendToServerButton.TileTextFontSize = MetroFramework.MetroTileTextSize.Tall;
            this.sendToServerButton.UseSelectable = true;
            this.sendToServerButton.Click += new System.EventHandler(this.sendToServerButton_Click);
            // 
            // downloadPdfButton
            // 
            this.downloadPdfButton.ActiveControl = null;
            this.downloadPdfButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.downloadPdfButton.Location = new System.Drawing.Point(5, 115);
            this.downloadPdfButton.Margin = new System.Windows.Forms.Padding(0);
            this.downloadPdfButton.Name = "downloadPdfButton";
            this.downloadPdfButton.Size = new System.Drawing.Size(341, 85);
            this.downloadPdfButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.downloadPdfButton.TabIndex = 1;
            this.downloadPdfButton.Text = "Zobrazit zápis[date]";
            this.downloadPdfButton.TileTextFontSize = MetroFramework.MetroTileTextSize.Tall;
            this.downloadPdfButton.UseSelectable = true;
            this.downloadPdfButton.Click += new System.EventHandler(this.downloadPdfButton_Click);
            // 
            // generatePdfButton
            // 
            this.generatePdfButton.ActiveControl = null;
            this.generatePdfButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.generatePdfButton.Location = new System.Drawing.Point(5, 20);
            this.generatePdfButton.Margin = new System.Windows.Forms.Padding(0);
            this.generatePdfButton.Name = "generatePdfButton";
            this.generatePdfButton.Size = new System.Drawing.Size(341, 85);
            this.generatePdfButton.Style = MetroFramework.MetroColorStyle.Orange;
            this.generatePdfButton.TabIndex = 0;
            this.generatePdfButton.Text = "Generovat zápis";
            this.generatePdfButton.TileTextFontSize = MetroFramework.MetroTileTextSize.Tall;
            this.generatePdfButton.UseSelectable = true;
            this.generatePdfButton.Click += new System.EventHandler(this.generatePdf_Click);
            // 
            // FinishForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            this.ClientSize = new System.Drawing.Size(386, 375);
            this.Controls.Add(this.blueLine);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MaximizeBox = false;
            this.Name = "FinishForm";
            this.Resizable = false;
            this.Style = MetroFramework.MetroColorStyle.Default;
            this.Text = "Dokončení shromáždění";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private MetroFramework.Controls.MetroTile blueLine;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private MetroFramework.Controls.MetroTile generatePdfButton;
        private MetroFramework.Controls.MetroTile sendToServerButton;
        private MetroFramework.Controls.MetroTile downloadPdfButton;
    }
}

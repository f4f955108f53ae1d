namespace Shromazdeni.Model
{
    partial class HlasovaniControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutLeft = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.usneseniHeadline = new MetroFramework.Controls.MetroTile();
            this.textPanel = new MetroFramework.Controls.MetroPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutRight = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.resultsTileHeader = new MetroFramework.Controls.MetroTile();
            this.resultsFlow = new System.Windows.Forms.FlowLayoutPanel();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.resetUsneseniButton = new MetroFramework.Controls.MetroTile();
            this.proButtonTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.chosenForAll = new MetroFramework.Controls.MetroTile();
            this.chosenFor = new MetroFramework.Controls.MetroTile();
            this.protiButtonTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.chosenAgainstAll = new MetroFramework.Controls.MetroTile();
            this.chosenAgainst = new MetroFramework.Controls.MetroTile();
            this.zdrzelSeButtonTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.chosenAbstainAll = new MetroFramework.Controls.MetroTile();
            this.chosenAbstain = new MetroFramework.Controls.MetroTile();
            this.piePanel = new System.Windows.Forms.Panel();
            this.pieChart1 = new LiveCharts.WinForms.PieChart();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.metroTile1 = new MetroFramework.Controls.MetroTile();
            this.hlasovaniListControl = new Shromazdeni.Control.HlasovaniListControl();
            this.pieChartInside1 = new Shromazdeni.Control.pieChartInside();
            this.tableLayoutLeft.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutRight.SuspendLayout();
            this.panel1.SuspendLayout();
            this.resultsFlow.SuspendLayout();
            this.proButtonTableLayout.SuspendLayout();
            this.protiButtonTableLayout.SuspendLayout();
            this.zdrzelSeButtonTableLayout.SuspendLayout();
            this.piePanel.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutLeft
            // 
            this.tableLayoutLeft.ColumnCount = 1;
            this.tableLayoutLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutLeft.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutLeft.Controls.Add(this.textPanel, 0, 1);
            this.tableLayoutLeft.Controls.Add(this.hlasovaniListControl, 0, 2);
            this.tableLayoutLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutLeft.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutLeft.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutLeft.Name = "tableLayoutLeft";
            this.tableLayoutLeft.RowCount = 3;
            this.tableLayoutLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 300F));
            this.tableLayoutLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutLeft.Size = new System.Drawing.Size(1018, 1190);
            this.tableLayoutLeft.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(119)))), ((int)(((byte)(255)))));
            this.panel2.Controls.Add(this.usneseniHeadline);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1018, 65);
            this.panel2.TabIndex = 5;
            // 
            // usneseniHeadline
            // 
            this.usneseniHeadline.ActiveControl = null;
            this.usneseniHeadline.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(238)))));
            this.usneseniHeadline.Cursor = System.Windows.Forms.Cursors.Hand;
            this.usneseniHeadline.Dock = System.Windows.Forms.DockStyle.Fill;
            this.usneseniHeadline.Location = new System.Drawing.Point(0, 0);
            this.usneseniHeadline.Margin = new System.Windows.Forms.Padding(0);
            this.usneseniHeadline.Name = "usneseniHeadline";
            this.usneseniHeadline.Size = new System.Drawing.Size(1018, 65);
            this.usneseniHeadline.TabIndex = 0;
            this.usneseniHeadline.Text = "cislo usneseni";
            this.usneseniHeadline.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.usneseniHeadline.TileImage = global::Shromazdeni.Properties.Resources.pencil;
            this.usneseniHeadline.TileImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.usneseniHeadline.TileTextFontSize = MetroFramework.MetroTileTextSize.Tall;
            this.usneseniHeadline.UseCustomBackColor = true;
            this.usneseniHeadline.UseCustomForeColor = true;
            this.usneseniHeadline.UseSelectable = true;
            this.usneseniHeadline.UseTileImage = true;
            this.usneseniHeadline.Click += new System.EventHandler(this.htmlEditorClick);
            // 
            // textPanel
            // 
            this.textPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textPanel.HorizontalScrollbarBarColor = true;
            this.textPanel.HorizontalScrollbarHighlightOnWheel = false;
            this.textPanel.HorizontalScrollbarSize = 10;
            this.textPanel.Location = new System.Drawing.Point(0, 65);
            this.textPanel.Margin = new System.Windows.Forms.Padding(0);
            this.textPanel.Name = "textPanel";
            this.textPanel.Size = new System.Drawing.Size(1018, 300);
            this.textPanel.TabIndex = 7;
            this.textPanel.VerticalScrollbarBarColor = true;
            this.textPanel.VerticalScrollbarHighlightOnWheel = false;
            this.textPanel.VerticalScrollbarSize = 10;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 400F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutLeft, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutRight, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1438, 1190);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // tableLayoutRight
            // 
            this.tableLayoutRight.BackColor = System.Drawing.Color.White;
            this.tableLayoutRight.ColumnCount = 1;
            this.tableLayoutRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutRight.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutRight.Controls.Add(this.resultsFlow, 0, 9);
            this.tableLayoutRight.Controls.Add(this.resetUsneseniButton, 0, 7);
            this.tableLayoutRight.Controls.Add(this.proButtonTableLayout, 0, 3);
            this.tableLayoutRight.Controls.Add(this.protiButtonTableLayout, 0, 4);
            this.tableLayoutRight.Controls.Add(this.zdrzelSeButtonTableLayout, 0, 5);
            this.tableLayoutRight.Controls.Add(this.piePanel, 0, 1);
            this.tableLayoutRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutRight.Location = new System.Drawing.Point(1038, 0);
            this.tableLayoutRight.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutRight.Name = "tableLayoutRight";
            this.tableLayoutRight.RowCount = 10;
            this.tableLayoutRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 380F));
            this.tableLayoutRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutRight.Size = new System.Drawing.Size(400, 1190);
            this.tableLayoutRight.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(119)))), ((int)(((byte)(255)))));
            this.panel1.Controls.Add(this.resultsTileHeader);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(400, 65);
            this.panel1.TabIndex = 13;
            // 
            // resultsTileHeader
            // 
            this.resultsTileHeader.ActiveControl = null;
            this.resultsTileHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(238)))));
            this.resultsTileHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resultsTileHeader.Enabled = false;
            this.resultsTileHeader.Location = new System.Drawing.Point(0, 0);
            this.resultsTileHeader.Margin = new System.Windows.Forms.Padding(0);
            this.resultsTileHeader.Name = "resultsTileHeader";
            this.resultsTileHeader.Size = new System.Drawing.Size(400, 65);
            this.resultsTileHeader.TabIndex = 12;
            this.resultsTileHeader.Text = " Výsledky hlasování";
            this.resultsTileHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.resultsTileHeader.TileTextFontSize = MetroFramework.MetroTileTextSize.Tall;
            this.resultsTileHeader.UseCustomBackColor = true;
            this.resultsTileHeader.UseCustomForeColor = true;
            this.resultsTileHeader.UseSelectable = true;
            // 
            // resultsFlow
            // 
            this.resultsFlow.Controls.Add(this.metroLabel1);
            this.resultsFlow.Controls.Add(this.metroLabel2);
            this.resultsFlow.Controls.Add(this.metroLabel4);
            this.resultsFlow.Controls.Add(this.metroLabel3);
            this.resultsFlow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resultsFlow.Location = new System.Drawing.Point(0, 1140);
            this.resultsFlow.Margin = new System.Windows.Forms.Padding(0);
            this.resultsFlow.Name = "resultsFlow";
            this.resultsFlow.Size = new System.Drawing.Size(400, 50);
            this.resultsFlow.TabIndex = 14;
            // 
            // metroLabel1
            // 
            this.metroLabel1.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel1.Location = new System.Drawing.Point(60, 0);
            this.metroLabel1.Margin = new System.Windows.Forms.Padding(60, 0, 0, 0);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(119, 50);
            this.metroLabel1.TabIndex = 0;
            this.metroLabel1.Text = "Usnesení";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // metroLabel2
            // 
            this.metroLabel2.BackColor = System.Drawing.SystemColors.Control;
            this.metroLabel2.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(184)))), ((int)(((byte)(92)))));
            this.metroLabel2.Location = new System.Drawing.Point(179, 0);
            this.metroLabel2.Margin = new System.Windows.Forms.Padding(0);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(67, 50);
            this.metroLabel2.TabIndex = 1;
            this.metroLabel2.Text = "bylo";
            this.metroLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.metroLabel2.UseCustomForeColor = true;
            // 
            // metroLabel4
            // 
            this.metroLabel4.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(110)))), ((int)(((byte)(64)))));
            this.metroLabel4.Location = new System.Drawing.Point(249, 0);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(88, 50);
            this.metroLabel4.TabIndex = 3;
            this.metroLabel4.Text = "nebylo";
            this.metroLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.metroLabel4.UseCustomForeColor = true;
            // 
            // metroLabel3
            // 
            this.metroLabel3.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel3.Location = new System.Drawing.Point(0, 50);
            this.metroLabel3.Margin = new System.Windows.Forms.Padding(0);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(85, 50);
            this.metroLabel3.TabIndex = 2;
            this.metroLabel3.Text = "přijato";
            this.metroLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // resetUsneseniButton
            // 
            this.resetUsneseniButton.ActiveControl = null;
            this.resetUsneseniButton.BackColor = System.Drawing.Color.DimGray;
            this.resetUsneseniButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.resetUsneseniButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resetUsneseniButton.Location = new System.Drawing.Point(3, 668);
            this.resetUsneseniButton.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.resetUsneseniButton.Name = "resetUsneseniButton";
            this.resetUsneseniButton.Size = new System.Drawing.Size(394, 47);
            this.resetUsneseniButton.TabIndex = 18;
            this.resetUsneseniButton.Text = "RESETOVAT HLASOVÁNÍ";
            this.resetUsneseniButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.resetUsneseniButton.TileTextFontSize = MetroFramework.MetroTileTextSize.Small;
            this.resetUsneseniButton.UseCustomBackColor = true;
            this.resetUsneseniButton.UseSelectable = true;
            this.resetUsneseniButton.Click += new System.EventHandler(this.resetUsneseniButton_Click);
            // 
            // proButtonTableLayout
            // 
            this.proButtonTableLayout.ColumnCount = 2;
            this.proButtonTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.proButtonTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.proButtonTableLayout.Controls.Add(this.chosenForAll, 1, 0);
            this.proButtonTableLayout.Controls.Add(this.chosenFor, 0, 0);
            this.proButtonTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.proButtonTableLayout.Location = new System.Drawing.Point(0, 495);
            this.proButtonTableLayout.Margin = new System.Windows.Forms.Padding(0);
            this.proButtonTableLayout.Name = "proButtonTableLayout";
            this.proButtonTableLayout.RowCount = 1;
            this.proButtonTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.proButtonTableLayout.Size = new System.Drawing.Size(400, 50);
            this.proButtonTableLayout.TabIndex = 19;
            // 
            // chosenForAll
            // 
            this.chosenForAll.ActiveControl = null;
            this.chosenForAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(184)))), ((int)(((byte)(92)))));
            this.chosenForAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chosenForAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chosenForAll.Location = new System.Drawing.Point(201, 3);
            this.chosenForAll.Margin = new System.Windows.Forms.Padding(1, 3, 3, 0);
            this.chosenForAll.Name = "chosenForAll";
            this.chosenForAll.Size = new System.Drawing.Size(196, 47);
            this.chosenForAll.TabIndex = 16;
            this.chosenForAll.Text = "všichni PRO";
            this.chosenForAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chosenForAll.TileTextFontSize = MetroFramework.MetroTileTextSize.Small;
            this.chosenForAll.UseCustomBackColor = true;
            this.chosenForAll.UseSelectable = true;
            this.chosenForAll.Click += new System.EventHandler(this.allButton_Click);
            // 
            // chosenFor
            // 
            this.chosenFor.ActiveControl = null;
            this.chosenFor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(184)))), ((int)(((byte)(92)))));
            this.chosenFor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chosenFor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chosenFor.Location = new System.Drawing.Point(3, 3);
            this.chosenFor.Margin = new System.Windows.Forms.Padding(3, 3, 2, 0);
            this.chosenFor.Name = "chosenFor";
            this.chosenFor.Size = new System.Drawing.Size(195, 47);
            this.chosenFor.TabIndex = 15;
            this.chosenFor.Text = "zbylí PRO";
            this.chosenFor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chosenFor.TileTextFontSize = MetroFramework.MetroTileTextSize.Small;
            this.chosenFor.UseCustomBackColor = true;
            this.chosenFor.UseSelectable = true;
            this.chosenFor.Click += new System.EventHandler(this.allButton_Click);
            // 
            // protiButtonTableLayout
            // 
            this.protiButtonTableLayout.ColumnCount = 2;
            this.protiButtonTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.protiButtonTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.protiButtonTableLayout.Controls.Add(this.chosenAgainstAll, 1, 0);
            this.protiButtonTableLayout.Controls.Add(this.chosenAgainst, 0, 0);
            this.protiButtonTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.protiButtonTableLayout.Location = new System.Drawing.Point(0, 545);
            this.protiButtonTableLayout.Margin = new System.Windows.Forms.Padding(0);
            this.protiButtonTableLayout.Name = "protiButtonTableLayout";
            this.protiButtonTableLayout.RowCount = 1;
            this.protiButtonTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.protiButtonTableLayout.Size = new System.Drawing.Size(400, 50);
            this.protiButtonTableLayout.TabIndex = 20;
            // 
            // chosenAgainstAll
            // 
            this.chosenAgainstAll.ActiveControl = null;
            this.chosenAgainstAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(110)))), ((int)(((byte)(64)))));
            this.chosenAgainstAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chosenAgainstAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chosenAgainstAll.Location = new System.Drawing.Point(201, 3);
            this.chosenAgainstAll.Margin = new System.Windows.Forms.Padding(1, 3, 3, 0);
            this.chosenAgainstAll.Name = "chosenAgainstAll";
            this.chosenAgainstAll.Size = new System.Drawing.Size(196, 47);
            this.chosenAgainstAll.TabIndex = 17;
            this.chosenAgainstAll.Text = "všichni PROTI";
            this.chosenAgainstAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chosenAgainstAll.TileTextFontSize = MetroFramework.MetroTileTextSize.Small;
            this.chosenAgainstAll.UseCustomBackColor = true;
            this.chosenAgainstAll.UseSelectable = true;
            this.chosenAgainstAll.Click += new System.EventHandler(this.allButton_Click);
            // 
            // chosenAgainst
            // 
            this.chosenAgainst.ActiveControl = null;
            this.chosenAgainst.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(110)))), ((int)(((byte)(64)))));
            this.chosenAgainst.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chosenAgainst.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chosenAgainst.Location = new System.Drawing.Point(3, 3);
            this.chosenAgainst.Margin = new System.Windows.Forms.Padding(3, 3, 2, 0);
            this.chosenAgainst.Name = "chosenAgainst";
            this.chosenAgainst.Size = new System.Drawing.Size(195, 47);
            this.chosenAgainst.TabIndex = 16;
            this.chosenAgainst.Text = "zbylí PROTI";
            this.chosenAgainst.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chosenAgainst.TileTextFontSize = MetroFramework.MetroTileTextSize.Small;
            this.chosenAgainst.UseCustomBackColor = true;
            this.chosenAgainst.UseSelectable = true;
            this.chosenAgainst.Click += new System.EventHandler(this.allButton_Click);
            // 
            // zdrzelSeButtonTableLayout
            // 
            this.zdrzelSeButtonTableLayout.ColumnCount = 2;
            this.zdrzelSeButtonTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.zdrzelSeButtonTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.zdrzelSeButtonTableLayout.Controls.Add(this.chosenAbstainAll, 1, 0);
            this.zdrzelSeButtonTableLayout.Controls.Add(this.chosenAbstain, 0, 0);
            this.zdrzelSeButtonTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zdrzelSeButtonTableLayout.Location = new System.Drawing.Point(0, 595);
            this.zdrzelSeButtonTableLayout.Margin = new System.Windows.Forms.Padding(0);
            this.zdrzelSeButtonTableLayout.Name = "zdrzelSeButtonTableLayout";
            this.zdrzelSeButtonTableLayout.RowCount = 1;
            this.zdrzelSeButtonTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.zdrzelSeButtonTableLayout.Size = new System.Drawing.Size(400, 50);
            this.zdrzelSeButtonTableLayout.TabIndex = 21;
            // 
            // chosenAbstainAll
            // 
            this.chosenAbstainAll.ActiveControl = null;
            this.chosenAbstainAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(192)))), ((int)(((byte)(7)))));
            this.chosenAbstainAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chosenAbstainAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chosenAbstainAll.Location = new System.Drawing.Point(201, 3);
            this.chosenAbstainAll.Margin = new System.Windows.Forms.Padding(1, 3, 3, 0);
            this.chosenAbstainAll.Name = "chosenAbstainAll";
            this.chosenAbstainAll.Size = new System.Drawing.Size(196, 47);
            this.chosenAbstainAll.TabIndex = 18;
            this.chosenAbstainAll.Text = "všichni ZDRŽEL SE";
            this.chosenAbstainAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chosenAbstainAll.TileTextFontSize = MetroFramework.MetroTileTextSize.Small;
            this.chosenAbstainAll.UseCustomBackColor = true;
            this.chosenAbstainAll.UseSelectable = true;
            this.chosenAbstainAll.Click += new System.EventHandler(this.allButton_Click);
            // 
            // chosenAbstain
            // 
            this.chosenAbstain.ActiveControl = null;
            this.chosenAbstain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(192)))), ((int)(((byte)(7)))));
            this.chosenAbstain.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chosenAbstain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chosenAbstain.Location = new System.Drawing.Point(3, 3);
            this.chosenAbstain.Margin = new System.Windows.Forms.Padding(3, 3, 2, 0);
            this.chosenAbstain.Name = "chosenAbstain";
            this.chosenAbstain.Size = new System.Drawing.Size(195, 47);
            this.chosenAbstain.TabIndex = 17;
            this.chosenAbstain.Text = "zbylí ZDRŽEL SE";
            this.chosenAbstain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chosenAbstain.TileTextFontSize = MetroFramework.MetroTileTextSize.Small;
            this.chosenAbstain.UseCustomBackColor = true;
            this.chosenAbstain.UseSelectable = true;
            this.chosenAbstain.Click += new System.EventHandler(this.allButton_Click);
            // 
            // piePanel
            // 
            this.piePanel.Controls.Add(this.pieChartInside1);
            this.piePanel.Controls.Add(this.pieChart1);
            this.piePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.piePanel.Location = new System.Drawing.Point(0, 65);
            this.piePanel.Margin = new System.Windows.Forms.Padding(0);
            this.piePanel.Name = "piePanel";
            this.piePanel.Size = new System.Drawing.Size(400, 380);
            this.piePanel.TabIndex = 22;
            // 
            // pieChart1
            // 
            this.pieChart1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pieChart1.Location = new System.Drawing.Point(0, 0);
            this.pieChart1.Name = "pieChart1";
            this.pieChart1.Size = new System.Drawing.Size(397, 380);
            this.pieChart1.TabIndex = 1;
            this.pieChart1.Text = "pieChart1";
            this.pieChart1.Visible = false;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.metroTile1, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(1018, 0);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 97F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(20, 1190);
            this.tableLayoutPanel3.TabIndex = 4;
            // 
            // metroTile1
            // 
            this.metroTile1.ActiveControl = null;
            this.metroTile1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroTile1.Location = new System.Drawing.Point(0, 0);
            this.metroTile1.Margin = new System.Windows.Forms.Padding(0);
            this.metroTile1.Name = "metroTile1";
            this.metroTile1.Size = new System.Drawing.Size(20, 97);
            this.metroTile1.TabIndex = 0;
            this.metroTile1.UseSelectable = true;
            // 
            // hlasovaniListControl
            // 
            this.hlasovaniListControl.ButtonClickHander = null;
            this.hlasovaniListControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hlasovaniListControl.Location = new System.Drawing.Point(3, 368);
            this.hlasovaniListControl.Name = "hlasovaniListControl";
            this.hlasovaniListControl.Size = new System.Drawing.Size(1012, 819);
            this.hlasovaniListControl.TabIndex = 8;
            // 
            // pieChartInside1
            // 
            this.pieChartInside1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pieChartInside1.BackColor = System.Drawing.Color.Transparent;
            this.pieChartInside1.Label = "Pro";
            this.pieChartInside1.Location = new System.Drawing.Point(104, 85);
            this.pieChartInside1.Name = "pieChartInside1";
            this.pieChartInside1.Size = new System.Drawing.Size(190, 190);
            this.pieChartInside1.TabIndex = 6;
            // 
            // HlasovaniControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "HlasovaniControl";
            this.Size = new System.Drawing.Size(1438, 1190);
            this.Load += new System.EventHandler(this.HlasovaniForm_Load);
            this.Resize += new System.EventHandler(this.HlasovaniControl_Resize);
            this.tableLayoutLeft.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutRight.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.resultsFlow.ResumeLayout(false);
            this.proButtonTableLayout.ResumeLayout(false);
            this.protiButtonTableLayout.ResumeLayout(false);
            this.zdrzelSeButtonTableLayout.ResumeLayout(false);
            this.piePanel.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutLeft;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private LiveCharts.WinForms.PieChart pieChart1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutRight;
        private MetroFramework.Controls.MetroTile resultsTileHeader;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private MetroFramework.Controls.MetroTile metroTile1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private MetroFramework.Controls.MetroTile usneseniHeadline;
        private System.Windows.Forms.FlowLayoutPanel resultsFlow;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private MetroFramework.Controls.MetroLabel metroLabel4;
        private Control.pieChartInside pieChartInside1;
        private MetroFramework.Controls.MetroTile chosenFor;
        private MetroFramework.Controls.MetroTile chosenAgainst;
        private MetroFramework.Controls.MetroTile chosenAbstain;
        private MetroFramework.Controls.MetroPanel textPanel;
        private MetroFramework.Controls.MetroTile resetUsneseniButton;
        private Control.HlasovaniListControl hlasovaniListControl;
        private System.Windows.Forms.TableLayoutPanel proButtonTableLayout;
        private System.Windows.Forms.TableLayoutPanel protiButtonTableLayout;
        private System.Windows.Forms.TableLayoutPanel zdrzelSeButtonTableLayout;
        private MetroFramework.Controls.MetroTile chosenForAll;
        private MetroFramework.Controls.MetroTile chosenAgainstAll;
        private MetroFramework.Controls.MetroTile chosenAbstainAll;
        private System.Windows.Forms.Panel piePanel;
    }
}

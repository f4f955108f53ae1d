/*
 * A Windows Forms list page with a header that has a title and an add tile. Its body hosts the WPF
 * UsneseniList through an ElementHost. Most members pass straight through to the hosted list, and
 * the add tile raises this control's own AddEntityClickHandler field.
 */
using System;
using System.Windows.Forms;
using WPF_WYSIWYG_HTML_Editor.XAML;

namespace Shromazdeni.Control
{
    public class UsnesenListControl : UserControl
    {
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel mainTableLayout;
        private Panel panelBgHeader;
        private Panel panelHeaderRoundedBorders;
        private TableLayoutPanel tableLayoutHeader;
        private FlowLayoutPanel flowLayoutHeaderPanel;
        private MetroFramework.Controls.MetroLabel headlineTile;
        private Panel listviewPanel;
        private MetroFramework.Controls.MetroTile addEntity;

        UsneseniList usneseniList = new UsneseniList();
        public System.Windows.Forms.Integration.ElementHost ControlHost;

        public UsnesenListControl()
        {
            InitializeComponent();
            // Rounds the corners of the add tile once, because its size is fixed by the header
            // layout.
            MainForm.RoundedBorders(addEntity, 4, false);

            // The host fills listviewPanel, so the WPF list resizes along with the lower table
            // row.
            ControlHost = new System.Windows.Forms.Integration.ElementHost()
            {
                Dock = DockStyle.Fill,
                Child = usneseniList
            };

            listviewPanel.Controls.Add(ControlHost);
        }

        public System.Windows.Controls.ListView ListView
        {
            get { return usneseniList.ListView; }
        }

        /// <summary>
        /// A plain public field, not an event. addEntity_Click calls it only when it has been set.
        /// </summary>
        public EventHandler AddEntityClickHandler;
        
        /// <summary>
        /// Setting this stores the handler on the hosted list, so the list keeps it. This control
        /// does not hold its own copy.
        /// </summary>
        public EventHandler EditButtonClickHander
        {
            get { return usneseniList.EditButtonClickHander; }
            set { usneseniList.EditButtonClickHander = value; }
        }

        public EventHandler DeleteButtonClickHander
        {
            get { return usneseniList.DeleteButtonClickHander; }
            set { usneseniList.DeleteButtonClickHander = value; }
        }

        public EventHandler ShowUsneseniClickHander
        {
            get { return usneseniList.ShowUsneseniClickHander; }
            set { usneseniList.ShowUsneseniClickHander = value; }
        }

        public UsneseniList getUsneseniList()
        {
            return usneseniList;
        }

        public string GetSearchText(string key)
        {
            // Returns an empty string instead of throwing when the list has no search box under
            // this key.
            if (!usneseniList.SearchTextBoxes.ContainsKey(key)) return string.Empty;

            return usneseniList.SearchTextBoxes[key].Text;
        }

        public void RefreshItems()
        {
            usneseniList.RefreshItems();
        }

        private void addEntity_Click(object sender, EventArgs e)
        {
            if (AddEntityClickHandler != null)
            {
                AddEntityClickHandler(sender, e);
            }
        }

        private void UsnesenListControl_Resize(object sender, EventArgs e)
        {
            // Setting the minimum and maximum to the same size pins the header to one pixel wider
            // than the control. The corners are then rounded again to match the new width.
            panelHeaderRoundedBorders.MinimumSize = new System.Drawing.Size(Width + 1, panelHeaderRoundedBorders.Height);
            panelHeaderRoundedBorders.MaximumSize = panelHeaderRoundedBorders.MinimumSize;
            MainForm.RoundedBorders(panelHeaderRoundedBorders, 4, true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            mainTableLayout = new TableLayoutPanel();
            panelBgHeader = new Panel();
            panelHeaderRoundedBorders = new Panel();
            tableLayoutHeader = new TableLayoutPanel();
            flowLayoutHeaderPanel = new FlowLayoutPanel();
            headlineTile = new MetroFramework.Controls.MetroLabel();
            addEntity = new MetroFramework.Controls.MetroTile();
            listviewPanel = new Panel();
            mainTableLayout.SuspendLayout();
            panelBgHeader.SuspendLayout();
            panelHeaderRoundedBorders.SuspendLayout();
            tableLayoutHeader.SuspendLayout();
            flowLayoutHeaderPanel.SuspendLayout();
            SuspendLayout();

            mainTableLayout.BackColor = System.Drawing.Color.White;
            mainTableLayout.ColumnCount = 1;
            mainTableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            mainTableLayout.Controls.Add(panelBgHeader, 0, 0);
            mainTableLayout.Controls.Add(listviewPanel, 0, 1);
            mainTableLayout.Dock = DockStyle.Fill;
            mainTableLayout.Location = new System.Drawing.Point(0, 0);
            mainTableLayout.Margin = new Padding(0);
            mainTableLayout.Name = "mainTableLayout";
            mainTableLayout.RowCount = 2;
            mainTableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 65F));
            mainTableLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            mainTableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            mainTableLayout.Size = new System.Drawing.Size(1074, 635);
            mainTableLayout.TabIndex = 1;

            panelBgHeader.BackColor = System.Drawing.Color.WhiteSmoke;
            panelBgHeader.Controls.Add(panelHeaderRoundedBorders);
            panelBgHeader.Dock = DockStyle.Fill;
            panelBgHeader.Location = new System.Drawing.Point(0, 0);
            panelBgHeader.Margin = new Padding(0);
            panelBgHeader.Name = "panelBgHeader";
            panelBgHeader.Size = new System.Drawing.Size(1074, 65);
            panelBgHeader.TabIndex = 3;

            panelHeaderRoundedBorders.BackColor = System.Drawing.Color.FromArgb(235, 235, 238);
            panelHeaderRoundedBorders.Controls.Add(tableLayoutHeader);
            panelHeaderRoundedBorders.Dock = DockStyle.Fill;
            panelHeaderRoundedBorders.Location = new System.Drawing.Point(0, 0);
            panelHeaderRoundedBorders.Margin = new Padding(0);
            panelHeaderRoundedBorders.MinimumSize = new System.Drawing.Size(986, 0);
            panelHeaderRoundedBorders.Name = "panelHeaderRoundedBorders";
            panelHeaderRoundedBorders.Size = new System.Drawing.Size(1074, 65);
            panelHeaderRoundedBorders.TabIndex = 0;

            tableLayoutHeader.BackColor = System.Drawing.Color.Transparent;
            tableLayoutHeader.ColumnCount = 2;
            tableLayoutHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 238F));
            tableLayoutHeader.Controls.Add(flowLayoutHeaderPanel, 0, 0);
            tableLayoutHeader.Controls.Add(addEntity, 1, 0);
            tableLayoutHeader.Dock = DockStyle.Fill;
            tableLayoutHeader.Location = new System.Drawing.Point(0, 0);
            tableLayoutHeader.Margin = new Padding(0);
            tableLayoutHeader.Name = "tableLayoutHeader";
            tableLayoutHeader.RowCount = 1;
            tableLayoutHeader.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutHeader.Size = new System.Drawing.Size(1074, 65);
            tableLayoutHeader.TabIndex = 0;

            flowLayoutHeaderPanel.BackColor = System.Drawing.Color.Transparent;
            flowLayoutHeaderPanel.Controls.Add(headlineTile);
            flowLayoutHeaderPanel.Dock = DockStyle.Fill;
            flowLayoutHeaderPanel.Location = new System.Drawing.Point(0, 0);
            flowLayoutHeaderPanel.Margin = new Padding(0);
            flowLayoutHeaderPanel.Name = "flowLayoutHeaderPanel";
            flowLayoutHeaderPanel.Size = new System.Drawing.Size(836, 65);
            flowLayoutHeaderPanel.TabIndex = 0;

            headlineTile.AutoSize = true;
            headlineTile.FontSize = (MetroFramework.MetroLabelSize)3;
            headlineTile.Location = new System.Drawing.Point(15, 0);
            headlineTile.Margin = new Padding(15, 0, 3, 0);
            headlineTile.MinimumSize = new System.Drawing.Size(0, 65);
            headlineTile.Name = "headlineTile";
            headlineTile.Size = new System.Drawing.Size(119, 65);
            headlineTile.TabIndex = 0;
            headlineTile.Text = "Usnesení";
            headlineTile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            headlineTile.UseCustomBackColor = true;

            addEntity.ActiveControl = null;
            addEntity.Cursor = Cursors.Hand;
            addEntity.Dock = DockStyle.Fill;
            addEntity.Location = new System.Drawing.Point(836, 7);
            addEntity.Margin = new Padding(0, 7, 7, 7);
            addEntity.Name = "addEntity";
            addEntity.Size = new System.Drawing.Size(231, 51);
            addEntity.Style = MetroFramework.MetroColorStyle.Green;
            addEntity.TabIndex = 1;
            addEntity.Text = "+ PŘIDAT USNESENÍ";
            addEntity.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            addEntity.TileTextFontSize = MetroFramework.MetroTileTextSize.Tall;
            addEntity.UseSelectable = true;
            addEntity.Click += new EventHandler(addEntity_Click);

            listviewPanel.Dock = DockStyle.Fill;
            listviewPanel.Location = new System.Drawing.Point(0, 65);
            listviewPanel.Margin = new Padding(0);
            listviewPanel.Name = "listviewPanel";
            listviewPanel.Size = new System.Drawing.Size(1074, 570);
            listviewPanel.TabIndex = 4;

            AutoScaleMode = AutoScaleMode.None;
            BackColor = System.Drawing.Color.White;
            Controls.Add(mainTableLayout);
            Name = "UsnesenListControl";
            Size = new System.Drawing.Size(1074, 635);
            Resize += new EventHandler(UsnesenListControl_Resize);
            mainTableLayout.ResumeLayout(false);
            panelBgHeader.ResumeLayout(false);
            panelHeaderRoundedBorders.ResumeLayout(false);
            tableLayoutHeader.ResumeLayout(false);
            flowLayoutHeaderPanel.ResumeLayout(false);
            flowLayoutHeaderPanel.PerformLayout();
            ResumeLayout(false);
        }
    }
}

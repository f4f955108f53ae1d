using MetroFramework.Controls;
using System.Windows.Forms;

namespace Shromazdeni.Control
{
    partial class PrezenckaControl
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
            this.mainLayout = new System.Windows.Forms.TableLayoutPanel();
            this.leftLayout = new System.Windows.Forms.TableLayoutPanel();
            this.filters = new Shromazdeni.Control.PrezenckaDatatableFilters();
            this.listPanel = new System.Windows.Forms.Panel();
            this.listHost = new System.Windows.Forms.Integration.ElementHost();
            this.testButtonsPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.rightLayout = new System.Windows.Forms.TableLayoutPanel();
            this.pieChartInside1 = new Shromazdeni.Control.pieChartInside();
            this.selectedListHost = new System.Windows.Forms.Integration.ElementHost();
            this.sloucitComboBox = new Shromazdeni.Control.MyComboBox();
            this.zastupitelComboBox = new Shromazdeni.Control.MyComboBox();
            this.zastupitelTextBox = new Shromazdeni.Control.MyTextBox();
            this.cisloHlasovaniTextBox = new Shromazdeni.Control.MyTextBox();
            this.connectVoteButton = new MetroFramework.Controls.MetroTile();
            this.prichodButton = new MetroFramework.Controls.MetroTile();
            this.testButton = new MetroFramework.Controls.MetroTile();
            this.mainLayout.SuspendLayout();
            this.leftLayout.SuspendLayout();
            this.listPanel.SuspendLayout();
            this.rightLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainLayout
            // 
            this.mainLayout.ColumnCount = 2;
            this.mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 420F));
            this.mainLayout.Controls.Add(this.leftLayout, 0, 0);
            this.mainLayout.Controls.Add(this.rightLayout, 1, 0);
            this.mainLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainLayout.Location = new System.Drawing.Point(0, 0);
            this.mainLayout.Margin = new System.Windows.Forms.Padding(0);
            this.mainLayout.Name = "mainLayout";
            this.mainLayout.RowCount = 1;
            this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainLayout.Size = new System.Drawing.Size(1600, 900);
            this.mainLayout.TabIndex = 0;
            // 
            // leftLayout
            // 
            this.leftLayout.ColumnCount = 1;
            this.leftLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.leftLayout.Controls.Add(this.filters, 0, 0);
            this.leftLayout.Controls.Add(this.listPanel, 0, 1);
            this.leftLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.leftLayout.Margin = new System.Windows.Forms.Padding(0);
            this.leftLayout.Name = "leftLayout";
            this.leftLayout.RowCount = 2;
            this.leftLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 67F));
            this.leftLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.leftLayout.TabIndex = 0;
            // 
            // filters
            // 
            this.filters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.filters.Margin = new System.Windows.Forms.Padding(0);
            this.filters.Name = "filters";
            this.filters.TabIndex = 0;
            // 
            // listPanel
            // 
            this.listPanel.Controls.Add(this.testButtonsPanel);
            this.listPanel.Controls.Add(this.listHost);
            this.listPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listPanel.Margin = new System.Windows.Forms.Padding(0);
            this.listPanel.Name = "listPanel";
            this.listPanel.TabIndex = 1;
            // 
            // listHost
            // 
            this.listHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listHost.Name = "listHost";
            this.listHost.TabIndex = 0;
            // 
            // testButtonsPanel
            // 
            this.testButtonsPanel.AutoScroll = true;
            this.testButtonsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.testButtonsPanel.Name = "testButtonsPanel";
            this.testButtonsPanel.TabIndex = 1;
            this.testButtonsPanel.Visible = false;
            // 
            // rightLayout
            // 
            this.rightLayout.ColumnCount = 1;
            this.rightLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.rightLayout.Controls.Add(this.pieChartInside1, 0, 0);
            this.rightLayout.Controls.Add(this.selectedListHost, 0, 1);
            this.rightLayout.Controls.Add(this.sloucitComboBox, 0, 2);
            this.rightLayout.Controls.Add(this.zastupitelComboBox, 0, 3);
            this.rightLayout.Controls.Add(this.zastupitelTextBox, 0, 4);
            this.rightLayout.Controls.Add(this.cisloHlasovaniTextBox, 0, 5);
            this.rightLayout.Controls.Add(this.connectVoteButton, 0, 6);
            this.rightLayout.Controls.Add(this.prichodButton, 0, 7);
            this.rightLayout.Controls.Add(this.testButton, 0, 8);
            this.rightLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rightLayout.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.rightLayout.Name = "rightLayout";
            this.rightLayout.RowCount = 9;
            this.rightLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 210F));
            this.rightLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.rightLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.rightLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.rightLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.rightLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.rightLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.rightLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.rightLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.rightLayout.TabIndex = 1;
            // 
            // pieChartInside1
            // 
            this.pieChartInside1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pieChartInside1.Label = "Přítomno";
            this.pieChartInside1.Name = "pieChartInside1";
            this.pieChartInside1.Size = new System.Drawing.Size(200, 200);
            this.pieChartInside1.TabIndex = 0;
            // 
            // selectedListHost
            // 
            this.selectedListHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectedListHost.Name = "selectedListHost";
            this.selectedListHost.TabIndex = 1;
            // 
            // sloucitComboBox
            // 
            this.sloucitComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sloucitComboBox.Label = "Sloučit se skupinou";
            this.sloucitComboBox.Name = "sloucitComboBox";
            this.sloucitComboBox.TabIndex = 2;
            // 
            // zastupitelComboBox
            // 
            this.zastupitelComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zastupitelComboBox.Label = "Zastupitel (vlastník)";
            this.zastupitelComboBox.Name = "zastupitelComboBox";
            this.zastupitelComboBox.TabIndex = 3;
            // 
            // zastupitelTextBox
            // 
            this.zastupitelTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zastupitelTextBox.Icon = null;
            this.zastupitelTextBox.Name = "zastupitelTextBox";
            this.zastupitelTextBox.Placeholder = "Jiný zastupitel (jméno)";
            this.zastupitelTextBox.TabIndex = 4;
            // 
            // cisloHlasovaniTextBox
            // 
            this.cisloHlasovaniTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cisloHlasovaniTextBox.Icon = null;
            this.cisloHlasovaniTextBox.Name = "cisloHlasovaniTextBox";
            this.cisloHlasovaniTextBox.Placeholder = "Hlasovací číslo (telefon / tlačítko)";
            this.cisloHlasovaniTextBox.TabIndex = 5;
            // 
            // connectVoteButton
            // 
            this.connectVoteButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.connectVoteButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.connectVoteButton.Name = "connectVoteButton";
            this.connectVoteButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.connectVoteButton.TabIndex = 6;
            this.connectVoteButton.Text = "Přiřadit tlačítko";
            this.connectVoteButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.connectVoteButton.Click += new System.EventHandler(this.connectVoteButton_Click);
            // 
            // prichodButton
            // 
            this.prichodButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.prichodButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.prichodButton.Name = "prichodButton";
            this.prichodButton.Style = MetroFramework.MetroColorStyle.Green;
            this.prichodButton.TabIndex = 7;
            this.prichodButton.Text = "ZAZNAMENAT PŘÍCHOD";
            this.prichodButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.prichodButton.Click += new System.EventHandler(this.prichodButton_Click);
            // 
            // testButton
            // 
            this.testButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.testButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.testButton.Name = "testButton";
            this.testButton.Style = MetroFramework.MetroColorStyle.Silver;
            this.testButton.TabIndex = 8;
            this.testButton.Text = "Test tlačítek";
            this.testButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.testButton.Click += new System.EventHandler(this.testButton_Click);
            // 
            // PrezenckaControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.mainLayout);
            this.Name = "PrezenckaControl";
            this.Size = new System.Drawing.Size(1600, 900);
            this.mainLayout.ResumeLayout(false);
            this.leftLayout.ResumeLayout(false);
            this.listPanel.ResumeLayout(false);
            this.rightLayout.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel mainLayout;
        private System.Windows.Forms.TableLayoutPanel leftLayout;
        private Shromazdeni.Control.PrezenckaDatatableFilters filters;
        private System.Windows.Forms.Panel listPanel;
        private System.Windows.Forms.Integration.ElementHost listHost;
        private System.Windows.Forms.FlowLayoutPanel testButtonsPanel;
        private System.Windows.Forms.TableLayoutPanel rightLayout;
        private Shromazdeni.Control.pieChartInside pieChartInside1;
        private System.Windows.Forms.Integration.ElementHost selectedListHost;
        private Shromazdeni.Control.MyComboBox sloucitComboBox;
        private Shromazdeni.Control.MyComboBox zastupitelComboBox;
        private Shromazdeni.Control.MyTextBox zastupitelTextBox;
        private Shromazdeni.Control.MyTextBox cisloHlasovaniTextBox;
        private MetroFramework.Controls.MetroTile connectVoteButton;
        private MetroFramework.Controls.MetroTile prichodButton;
        private MetroFramework.Controls.MetroTile testButton;
    }
}

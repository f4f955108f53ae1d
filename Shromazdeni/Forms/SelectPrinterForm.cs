/*
 * When the form loads, it lists the names of the printers that WMI reports in Win32_Printer and
 * preselects the first. VYBRAT then stores the chosen name in the static
 * ShromazdeniForm.PrinterEnabledName and closes the form. With no printers found, the form shows a
 * message and closes without storing anything.
 */
using MetroFramework;
using MetroFramework.Controls;
using Shromazdeni.Control;
using Shromazdeni.Model;
using System;
using System.Drawing;
using System.Management;
using System.Windows.Forms;

namespace Shromazdeni.Forms
{
    public class SelectPrinterForm : MetroFramework.Forms.MetroForm
    {
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private MetroTile submitButton;
        private MetroLabel metroLabel1;
        private MetroTile bgTile;
        private MyComboBox printerComboBox;

        public SelectPrinterForm()
        {
            InitializeComponent();
        }

        private void submitButton_Click(object sender, EventArgs e)
        {
            // Load preselects the first printer, so an item is normally selected here. The name is
            // stored in a static field for later printing.
            ShromazdeniForm.PrinterEnabledName = printerComboBox.SelectedItem.ToString();
            // Close only ends the form. The chosen name is already in the static field and is not
            // handed back through DialogResult.
            this.Close();
        }

        private void SelectPrinterForm_Load(object sender, EventArgs e)
        {
            // Clearing first keeps a repeated load from listing printers twice.
            printerComboBox.Items.Clear();
            // The using blocks dispose of the WMI searcher and its result collection once the
            // names have been copied into the combo box.
            using (ManagementObjectSearcher query = new ManagementObjectSearcher("SELECT * from Win32_Printer"))
            using (ManagementObjectCollection printers = query.Get())
            {
                foreach (ManagementObject printer in printers)
                {
                    // The Name value is added as an object. The submit handler turns the selected
                    // item back into text with ToString.
                    printerComboBox.Items.Add(printer.GetPropertyValue("Name"));
                }
            }

            // With no printers the dialog closes at once, and the return skips selecting index 0,
            // which needs at least one item.
            if (printerComboBox.Items.Count == 0) {
                // The message is shown with this form as its owner, and the form closes only after
                // the user dismisses it.
                MetroMessageBox.Show(this, "Nemáte nainstalovanou žádnou tiskárnu");
                this.Close();
                return;
            }
            printerComboBox.SelectedIndex = 0;            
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
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.submitButton = new MetroTile();
            this.metroLabel1 = new MetroLabel();
            this.printerComboBox = new MyComboBox();
            this.bgTile = new MetroTile();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 233F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.submitButton, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.metroLabel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.printerComboBox, 1, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(20, 60);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            this.tableLayoutPanel1.Size = new Size(585, 145);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // submitButton
            // 
            this.submitButton.ActiveControl = null;
            this.tableLayoutPanel1.SetColumnSpan(this.submitButton, 2);
            this.submitButton.Dock = DockStyle.Fill;
            this.submitButton.Location = new Point(3, 88);
            this.submitButton.Name = "submitButton";
            this.submitButton.Size = new Size(579, 54);
            this.submitButton.TabIndex = 2;
            this.submitButton.Text = "VYBRAT";
            this.submitButton.TextAlign = ContentAlignment.MiddleCenter;
            this.submitButton.TileImageAlign = ContentAlignment.MiddleCenter;
            this.submitButton.TileTextFontSize = MetroTileTextSize.Tall;
            this.submitButton.UseSelectable = true;
            this.submitButton.Click += new EventHandler(this.submitButton_Click);
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.BackColor = Color.White;
            this.metroLabel1.Dock = DockStyle.Fill;
            this.metroLabel1.ForeColor = Color.Black;
            this.metroLabel1.Location = new Point(3, 23);
            this.metroLabel1.Margin = new Padding(3);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new Size(227, 44);
            this.metroLabel1.TabIndex = 0;
            this.metroLabel1.Text = "Vyberte tiskárnu";
            this.metroLabel1.TextAlign = ContentAlignment.MiddleLeft;
            this.metroLabel1.UseCustomBackColor = true;
            this.metroLabel1.UseCustomForeColor = true;
            this.metroLabel1.UseStyleColors = true;
            // 
            // printerComboBox
            // 
            this.printerComboBox.AutoSize = true;
            this.printerComboBox.BackColor = Color.FromArgb(242, 242, 242);
            this.printerComboBox.Dock = DockStyle.Fill;
            this.printerComboBox.Label = "";
            this.printerComboBox.Location = new Point(236, 23);
            this.printerComboBox.Name = "printerComboBox";
            this.printerComboBox.SelectedIndex = -1;
            this.printerComboBox.SelectedItem = null;
            this.printerComboBox.Size = new Size(346, 44);
            this.printerComboBox.TabIndex = 3;
            // 
            // bgTile
            // 
            this.bgTile.ActiveControl = null;
            this.bgTile.Enabled = false;
            this.bgTile.Location = new Point(-127, 52);
            this.bgTile.Name = "bgTile";
            this.bgTile.Size = new Size(1055, 2);
            this.bgTile.TabIndex = 5;
            this.bgTile.UseSelectable = true;
            // 
            // SelectPrinterForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(625, 225);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.bgTile);
            this.Name = "SelectPrinterForm";
            this.Text = "Nastavení tiskárny";
            this.Load += new EventHandler(this.SelectPrinterForm_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

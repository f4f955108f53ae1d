/*
 * Lets the user edit the server address. Each time the control becomes visible it shows the stored
 * "url" setting. A click on the tile or Enter in the box checks the trimmed text, stores it,
 * points Program.WebApi at it and then calls OnSaveAction.
 */
using System;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using Shromazdeni.Model.Database;

namespace Shromazdeni.Control
{
    /// <summary>
    /// Edits the stored server address (setting "url"); an empty address means the default server.
    /// </summary>
    public class SettingsControl : MetroUserControl
    {
        /// <summary>
        /// Invoked after the address has been checked, stored and applied.
        /// </summary>
        public Action OnSaveAction;

        private TableLayoutPanel tableLayoutPanel1;
        private MyTextBox url;
        private MetroTile button;

        public SettingsControl()
        {
            InitializeComponent();
            MainForm.RoundedBorders(button, 4, false);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Reloading on every show restores the stored value, so an address typed but not saved
            // is dropped when the control is hidden and shown again.
            if (Visible)
            {
                url.Text = Settings.GetValue("url");
            }
        }

        private void button_Click(object sender, EventArgs e)
        {
            string address = url.Text.Trim();
            // Nothing is stored or applied unless a server answers at the trimmed address.
            if (!Program.WebApi.ServerExists(address))
            {
                MetroMessageBox.Show(this, "Na adrese " + address + " neodpovídá žádný server.", "Server nebyl nalezen.",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The setting is written and the web API switched before the callback runs, so
            // OnSaveAction sees both already updated.
            Settings.SetValue("url", address);
            Program.WebApi.SetUrl(address);
            OnSaveAction?.Invoke();
        }

        private void url_KeyPress(object sender, KeyPressEventArgs e)
        {
            Program.DisableBeep(e);
            // Enter submits like a click. button_Click uses neither its sender nor its event
            // arguments, so null is passed for both.
            if (e.KeyChar == '\r') button_Click(null, null);
        }

        private void tableLayoutPanel1_Resize(object sender, EventArgs e)
        {
            MainForm.RoundedBorders(button, 4, false);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.url = new MyTextBox();
            this.button = new MetroTile();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.url, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.button, 0, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 70F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(432, 242);
            this.tableLayoutPanel1.TabIndex = 0;
            this.tableLayoutPanel1.Resize += new EventHandler(this.tableLayoutPanel1_Resize);
            // 
            // url
            // 
            this.url.AutoSize = true;
            this.url.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.url.Cursor = Cursors.IBeam;
            this.url.Dock = DockStyle.Fill;
            this.url.Location = new System.Drawing.Point(3, 3);
            this.url.Name = "url";
            this.url.Placeholder = "Adresa serveru";
            this.url.Size = new System.Drawing.Size(426, 44);
            this.url.TabIndex = 1;
            this.url.KeyPress += new KeyPressEventHandler(this.url_KeyPress);
            // 
            // button
            // 
            this.button.ActiveControl = null;
            this.button.Cursor = Cursors.Hand;
            this.button.Dock = DockStyle.Fill;
            this.button.Location = new System.Drawing.Point(3, 60);
            this.button.Margin = new Padding(3, 10, 3, 3);
            this.button.Name = "button";
            this.button.Size = new System.Drawing.Size(426, 57);
            this.button.Style = MetroColorStyle.Blue;
            this.button.TabIndex = 2;
            this.button.Text = "Uložit";
            this.button.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.button.TileTextFontSize = MetroTileTextSize.Tall;
            this.button.UseSelectable = true;
            this.button.Click += new EventHandler(this.button_Click);
            // 
            // SettingsControl
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "SettingsControl";
            this.Size = new System.Drawing.Size(432, 242);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

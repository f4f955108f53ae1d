/*
 * Runs a countdown in a fixed-size dialog. When the dialog is first shown it starts the
 * SocketClient countdown together with a one-second timer. Each tick lowers and displays the
 * remaining seconds, and reaching zero sets DialogResult.Yes. The timer is stopped however the
 * form closes.
 */
using MetroFramework;
using MetroFramework.Controls;
using Shromazdeni.Control;
using System;
using System.Windows.Forms;

namespace Shromazdeni.Forms
{
    /// <summary>
    /// Countdown before a vote is closed; the phones count down with it. When the time runs out
    /// the dialog answers Yes, the cancel tile answers No.
    /// </summary>
    public class DownCounterForm : MetroFramework.Forms.MetroForm
    {
        private int _zbyvaSekund = 10;

        private System.ComponentModel.IContainer components;
        private Timer timer;
        private MetroLabel counterLabel;
        private MetroTile cancelButton;

        public DownCounterForm()
        {
            InitializeComponent();
            // The label shows 10 until the first tick, which comes one second after the form is
            // shown.
            counterLabel.Text = _zbyvaSekund.ToString();
        }

        private void DownCounterForm_Shown(object sender, EventArgs e)
        {
            SocketClient.StartCountDown();
            timer.Start();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            _zbyvaSekund--;
            counterLabel.Text = _zbyvaSekund.ToString();
            // Starting at 10, the tenth tick (about ten seconds after showing) brings the count to
            // 0 and sets Yes, which closes the modal dialog.
            if (_zbyvaSekund == 0)
            {
                DialogResult = DialogResult.Yes;
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
        }

        private void DownCounterForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stopping here also covers a close through the cancel tile or the window, so no tick
            // runs after a result is set.
            timer.Stop();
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
            this.components = new System.ComponentModel.Container();
            this.timer = new Timer(this.components) { Interval = 1000 };
            this.timer.Tick += new EventHandler(this.timer_Tick);
            this.counterLabel = new MetroLabel { Dock = DockStyle.Fill, FontSize = MetroLabelSize.Tall, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };
            this.cancelButton = new MetroTile { Dock = DockStyle.Bottom, Height = 50, Text = "ZRUŠIT", Style = MetroColorStyle.Orange, TextAlign = System.Drawing.ContentAlignment.MiddleCenter, TileTextFontSize = MetroTileTextSize.Tall, UseSelectable = true };
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);

            this.ClientSize = new System.Drawing.Size(400, 250);
            this.Controls.Add(this.counterLabel);
            this.Controls.Add(this.cancelButton);
            this.Name = "DownCounterForm";
            this.Resizable = false;
            this.Text = "Hlasování se ukončí za";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Shown += new EventHandler(this.DownCounterForm_Shown);
            this.FormClosed += new FormClosedEventHandler(this.DownCounterForm_FormClosed);
        }
    }
}

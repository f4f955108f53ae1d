/*
 * Shows a borderless window maximized on the chosen screen, holding a Chromium browser control
 * that opens the local presentation page once the browser reports it has loaded; closing the
 * window removes and disposes that browser.
 */
using Shromazdeni.Control;
using System;
using System.Windows.Forms;


namespace Shromazdeni.Forms
{
    public partial class PrezentationForm : Form
    {
        private ChromiumBrowserControl browser;
        Screen _screenToOpen;
        public PrezentationForm(Screen screenToOpen)
        {
            _screenToOpen = screenToOpen;
            InitializeComponent();
            FormBorderStyle = FormBorderStyle.None;
        }

        private void PrezentationForm_Load(object sender, EventArgs e)
        {
            // The window is moved onto the chosen screen before it is maximized, so that it
            // maximizes on that screen.
            this.Location = _screenToOpen.WorkingArea.Location;
            browser = new ChromiumBrowserControl();
            browser.Dock = DockStyle.Fill;
            // Navigation waits for this callback rather than happening here in Load.
            browser.BrowserLoadHandler = Browser_Load;
            Controls.Add(browser);
            WindowState = FormWindowState.Maximized;
        }

        private void Browser_Load(object sender, EventArgs e)
        {
            browser.SetUrl("http://localhost:5453/prezentation");
        }

        private void PrezentationForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Controls.Remove(browser);
            browser.Dispose();
            browser = null;
        }
    }
}

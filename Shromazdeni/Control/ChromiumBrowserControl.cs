using System;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using WPF_WYSIWYG_HTML_Editor.XAML;

namespace Shromazdeni.Control
{
    /// <summary>
    /// Windows Forms wrapper that hosts the WPF ChromimumBrowser in an ElementHost.
    /// </summary>
    public class ChromiumBrowserControl : UserControl
    {
        private ChromimumBrowser browser;
        public ElementHost ControlHost;

        /// <summary>
        /// Raised once the browser has initialised; SetUrl may be called from then on.
        /// </summary>
        public EventHandler BrowserLoadHandler;

        public ChromiumBrowserControl()
        {
            browser = new ChromimumBrowser();
            browser.BrowserLoaded = Browser_Loaded;
            ControlHost = new ElementHost()
            {
                Dock = DockStyle.Fill,
                Child = browser
            };
            this.Controls.Add(ControlHost);
        }

        private void Browser_Loaded(object sender, EventArgs e)
        {
            if (BrowserLoadHandler != null)
            {
                BrowserLoadHandler(sender, e);
            }
        }

        public void SetUrl(string url)
        {
            browser.SetUrl(url);
        }
    }
}

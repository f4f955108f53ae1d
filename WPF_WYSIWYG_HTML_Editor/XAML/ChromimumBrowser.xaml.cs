using System;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Windows.Media.Media3D;
using System.Windows.Media.TextFormatting;
using Microsoft.Web.WebView2.Wpf;


namespace WPF_WYSIWYG_HTML_Editor.XAML {
    /// <summary>
    /// ChromimumBrowser
    /// </summary>
    public partial class ChromimumBrowser : System.Windows.Controls.UserControl {
        
        /// <summary>
        /// Event handler for browser loaded event
        /// </summary>
        public System.EventHandler BrowserLoaded = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public ChromimumBrowser() {
            this.InitializeComponent();
            this.webView.CoreWebView2InitializationCompleted += new System.EventHandler<Microsoft.Web.WebView2.Core.CoreWebView2InitializationCompletedEventArgs>(this.WebView_CoreWebView2InitializationCompleted);
            this.InitializeAsync();
        }
        /// <summary>
        /// Initialize webview2
        /// </summary>
        async void InitializeAsync() {
            await webView.EnsureCoreWebView2Async(null);
        }
        /// <summary>
        /// Handler for when webview2 initialisation is done
        /// </summary>
        /// <param name="sender">Control</param>
        /// <param name="e">Initialization result</param>
        void WebView_CoreWebView2InitializationCompleted(object sender, Microsoft.Web.WebView2.Core.CoreWebView2InitializationCompletedEventArgs e) {
            if(BrowserLoaded != null) BrowserLoaded(sender, e);
        }
        private void webView_Loaded(object sender, RoutedEventArgs e) {

        }
        /// <summary>
        /// Set navigation url
        /// </summary>
        /// <param name="url">url to navigate</param>
        public void SetUrl(string url) {
            if (webView.CoreWebView2 != null) {
                webView.CoreWebView2.Navigate(url);
            }
            else {
                // Before initialization completes, Source is navigated to once it has.
                webView.Source = new Uri(url);
            }
        }
    }
}

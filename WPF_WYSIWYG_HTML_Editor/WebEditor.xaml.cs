using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using mshtml;

namespace WPF_WYSIWYG_HTML_Editor
{
    /// <summary>
    /// HTML editor: a WebBrowser whose document is in design mode, with a small formatting bar and
    /// a save button. Read-only, it shows the HTML and reports clicks into the document.
    /// </summary>
    public partial class WebEditor : UserControl
    {
        /// <summary>
        /// Source interface HTMLDocumentEvents2 and the DispId of its onclick.
        /// </summary>
        private static readonly Guid HTMLDocumentEvents2 = new Guid("3050F613-98B5-11CF-BB82-00AA00BDCE0B");
        private const int DISPID_ONCLICK = -600;

        public RoutedEventHandler SaveHandler = null;
        public event EventHandler clickDocumentHandler;

        private DispHTMLDocument _document;
        private string _html = string.Empty;
        private bool _readOnly = false;

        public WebEditor()
        {
            InitializeComponent();
            webBrowser.Navigate("about:blank");
        }

        /// <summary>
        /// Until the blank page has loaded the HTML is kept here and written into its body on load.
        /// </summary>
        public string Html
        {
            get { return _document != null ? _document.body.innerHTML : _html; }
            set
            {
                _html = value;
                if (_document != null)
                    _document.body.innerHTML = _html;
            }
        }

        public void SetAsReadOnly()
        {
            _readOnly = true;
            toolBar.Visibility = Visibility.Collapsed;
            if (_document != null)
                _document.designMode = "Off";
        }

        private void webBrowser_LoadCompleted(object sender, NavigationEventArgs e)
        {
            _document = (DispHTMLDocument)webBrowser.Document;
            _document.designMode = _readOnly ? "Off" : "On";
            _document.body.innerHTML = _html;
            ComEventsHelper.Combine(_document, HTMLDocumentEvents2, DISPID_ONCLICK, new HTMLDocumentEvents2_onclickEventHandler(Document_onclick));
        }

        private bool Document_onclick(IHTMLEventObj pEvtObj)
        {
            if (clickDocumentHandler != null)
                clickDocumentHandler(this, EventArgs.Empty);
            return true;
        }

        private void CommandButton_Click(object sender, RoutedEventArgs e)
        {
            if (_document != null)
                _document.execCommand((string)((Button)sender).Tag, false, null);
        }

        private void SaveBUtton_Click(object sender, RoutedEventArgs e)
        {
            if (SaveHandler != null)
                SaveHandler(sender, e);
        }
    }
}

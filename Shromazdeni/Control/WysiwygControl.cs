/*
 * Hosts the WPF WebEditor in an ElementHost that fills this Windows Forms control. The editor is
 * created in the constructor, and the Html and SaveHandler properties read and write the editor
 * directly, so this control keeps no state of its own.
 */
using System.Windows;
using System.Windows.Forms.Integration;
using WPF_WYSIWYG_HTML_Editor;

namespace Shromazdeni.Control
{
    public class WysiwygControl : System.Windows.Forms.UserControl
    {
        public WebEditor Editor;
        public ElementHost ControlHost;
        private System.ComponentModel.IContainer components;

        public WysiwygControl()
        {
            InitializeComponent();

            // The editor is created after InitializeComponent, so the host is added after the
            // designer settings are applied.
            Editor = new WebEditor();
            ControlHost = new ElementHost()
            {
                Dock = System.Windows.Forms.DockStyle.Fill,
                Child = Editor
            };
            this.Controls.Add(ControlHost);
        }

        public string Html
        {
            get { return Editor.Html; }
            set { Editor.Html = value; }
        }

        public RoutedEventHandler SaveHandler
        {
            get { return Editor.SaveHandler; }
            set { Editor.SaveHandler = value; }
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
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "WysiwygControl";
            this.ResumeLayout(false);
        }
    }
}

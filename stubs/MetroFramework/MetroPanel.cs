// Stand-in for MetroFramework (MetroModernUI): MetroPanel, a panel with the light theme's back colour
// unless UseCustomBackColor. The scrollbar settings have no WinForms counterpart and are only kept.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public class MetroPanel : Panel
    {
        private bool _useCustomBackColor;

        public bool HorizontalScrollbarBarColor { get; set; }

        public bool HorizontalScrollbarHighlightOnWheel { get; set; }

        public int HorizontalScrollbarSize { get; set; }

        public bool VerticalScrollbarBarColor { get; set; }

        public bool VerticalScrollbarHighlightOnWheel { get; set; }

        public int VerticalScrollbarSize { get; set; }

        public bool UseCustomBackColor { get => _useCustomBackColor; set { _useCustomBackColor = value; OnBackColorChanged(EventArgs.Empty); } }

        public override Color BackColor { get => UseCustomBackColor ? base.BackColor : MetroColors.ThemeBack; set => base.BackColor = value; }
    }
}

// Stand-in for MetroFramework (MetroModernUI): MetroLabel, a label whose font follows FontSize and
// FontWeight and whose colours are the light theme's unless UseCustomBackColor/UseCustomForeColor
// keep the caller's (UseStyleColors writes in the accent colour).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public class MetroLabel : Label
    {
        private MetroLabelSize _fontSize = MetroLabelSize.Medium;
        private MetroLabelWeight _fontWeight;
        private bool _useCustomBackColor, _useCustomForeColor, _useStyleColors;

        public MetroLabel()
        {
            UpdateFont();
        }

        public MetroLabelSize FontSize { get => _fontSize; set { _fontSize = value; UpdateFont(); } }

        public MetroLabelWeight FontWeight { get => _fontWeight; set { _fontWeight = value; UpdateFont(); } }

        public bool UseCustomBackColor { get => _useCustomBackColor; set { _useCustomBackColor = value; OnBackColorChanged(EventArgs.Empty); } }

        public bool UseCustomForeColor { get => _useCustomForeColor; set { _useCustomForeColor = value; OnForeColorChanged(EventArgs.Empty); } }

        public bool UseStyleColors { get => _useStyleColors; set { _useStyleColors = value; OnForeColorChanged(EventArgs.Empty); } }

        public override Color BackColor { get => UseCustomBackColor ? base.BackColor : MetroColors.ThemeBack; set => base.BackColor = value; }

        public override Color ForeColor
        {
            get => UseCustomForeColor ? base.ForeColor : UseStyleColors ? MetroColors.Of(MetroColorStyle.Default) : MetroColors.ThemeFore;
            set => base.ForeColor = value;
        }

        /// <summary>
        /// Small, Medium and Tall come out as 8, 11 and 14 points in the generic sans-serif family,
        /// whereas MetroFramework sets labels in Segoe UI faces.
        /// </summary>
        private void UpdateFont() =>
            Font = new Font(FontFamily.GenericSansSerif, 8f + 3f * (int)_fontSize, _fontWeight == MetroLabelWeight.Bold ? FontStyle.Bold : FontStyle.Regular);
    }
}

// Stand-in for MetroFramework (MetroModernUI): MetroCheckBox, a check box with the light theme's
// colours unless UseCustomBackColor/UseCustomForeColor; UseSelectable decides whether it takes focus.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public class MetroCheckBox : CheckBox
    {
        private bool _useCustomBackColor, _useCustomForeColor;

        public bool UseCustomBackColor { get => _useCustomBackColor; set { _useCustomBackColor = value; OnBackColorChanged(EventArgs.Empty); } }

        public bool UseCustomForeColor { get => _useCustomForeColor; set { _useCustomForeColor = value; OnForeColorChanged(EventArgs.Empty); } }

        public bool UseSelectable { get => GetStyle(ControlStyles.Selectable); set => SetStyle(ControlStyles.Selectable, value); }

        public override Color BackColor { get => UseCustomBackColor ? base.BackColor : MetroColors.ThemeBack; set => base.BackColor = value; }

        public override Color ForeColor { get => UseCustomForeColor ? base.ForeColor : MetroColors.ThemeFore; set => base.ForeColor = value; }
    }
}

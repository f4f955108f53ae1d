// Stand-in for MetroFramework (MetroModernUI): MetroUserControl, a user control with the light
// theme's back colour unless UseCustomBackColor.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public class MetroUserControl : UserControl
    {
        private bool _useCustomBackColor;

        public bool UseCustomBackColor { get => _useCustomBackColor; set { _useCustomBackColor = value; OnBackColorChanged(EventArgs.Empty); } }

        public override Color BackColor { get => UseCustomBackColor ? base.BackColor : MetroColors.ThemeBack; set => base.BackColor = value; }
    }
}

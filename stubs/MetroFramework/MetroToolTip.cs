// Stand-in for MetroFramework (MetroModernUI): MetroToolTip, a tool tip framed in its Style colour,
// and MetroStyleManager, the type of its StyleManager (the program only clears it). Theme has no
// WinForms counterpart and is only kept.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework.Components
{
    public class MetroToolTip : ToolTip
    {
        public MetroToolTip()
        {
            OwnerDraw = true;
            Draw += (sender, e) =>
            {
                e.DrawBackground();
                e.DrawText();
                using (Pen pen = new Pen(MetroColors.Of(Style)))
                    e.Graphics.DrawRectangle(pen, e.Bounds.X, e.Bounds.Y, e.Bounds.Width - 1, e.Bounds.Height - 1);
            };
        }

        public MetroColorStyle Style { get; set; }

        public MetroStyleManager StyleManager { get; set; }

        public MetroThemeStyle Theme { get; set; }
    }

    public class MetroStyleManager : Component
    {
    }
}

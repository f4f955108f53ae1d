// Stand-in for MetroFramework (MetroModernUI): the colours behind MetroColorStyle and the
// drawing helpers the controls share.
using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework
{
    public static class MetroColors
    {
        public static Color Lime => Color.FromArgb(140, 191, 38);

        // Light theme.
        internal static readonly Color ThemeBack = Color.White;
        internal static readonly Color ThemeFore = Color.Black;

        internal static Color Of(MetroColorStyle style)
        {
            switch (style)
            {
                case MetroColorStyle.White: return Color.White;
                case MetroColorStyle.Silver: return Color.FromArgb(153, 153, 153);
                case MetroColorStyle.Green: return Color.FromArgb(92, 184, 92);
                case MetroColorStyle.Lime: return Lime;
                case MetroColorStyle.Orange: return Color.FromArgb(255, 110, 64);
                default: return Color.FromArgb(92, 119, 255);
            }
        }

        // ContentAlignment values are bit flags: 0x111 left, 0x222 centre, 0x444 right column;
        // 0x007 top, 0x070 middle, 0x700 bottom row.
        internal static StringAlignment Horizontal(ContentAlignment align) =>
            ((int)align & 0x222) != 0 ? StringAlignment.Center : ((int)align & 0x444) != 0 ? StringAlignment.Far : StringAlignment.Near;

        internal static StringAlignment Vertical(ContentAlignment align) =>
            ((int)align & 0x070) != 0 ? StringAlignment.Center : ((int)align & 0x700) != 0 ? StringAlignment.Far : StringAlignment.Near;

        internal static StringFormat Format(ContentAlignment align) =>
            new StringFormat { Alignment = Horizontal(align), LineAlignment = Vertical(align) };

        // Places a box of the given size inside bounds as the alignment says.
        internal static Rectangle Align(Size size, Rectangle bounds, ContentAlignment align) =>
            new Rectangle(bounds.X + Offset(bounds.Width - size.Width, Horizontal(align)),
                bounds.Y + Offset(bounds.Height - size.Height, Vertical(align)), size.Width, size.Height);

        private static int Offset(int free, StringAlignment alignment) =>
            alignment == StringAlignment.Near ? 0 : alignment == StringAlignment.Center ? free / 2 : free;
    }
}

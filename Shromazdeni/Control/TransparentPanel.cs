/*
 * A Panel created with the WS_EX_TRANSPARENT extended style that paints itself as a plain fill of
 * its BackColor over the client area.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Shromazdeni.Control
{
    public class TransparentPanel: Panel
    {
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x00000020; // WS_EX_TRANSPARENT
                return cp;
            }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            // A new brush is created and disposed on each paint.
            using (SolidBrush brush = new SolidBrush(BackColor))
            {
                e.Graphics.FillRectangle(
                                brush,
                                ClientRectangle
                            );
            }
        }
    }
}

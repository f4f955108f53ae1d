/*
 * Draws a white circular panel with a title, a percentage and a shares line.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Shromazdeni.Control
{
    public partial class pieChartInside : System.Windows.Forms.UserControl
    {
        public pieChartInside()
        {
            InitializeComponent();
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            using (GraphicsPath path = new GraphicsPath())
            using (SolidBrush brush = new SolidBrush(Color.White))
            {
                path.AddEllipse(ClientRectangle);
                // Each paint clips the control to an ellipse filling its client rectangle, so the
                // parent shows through the corners.
                Region = new Region(path);
                e.Graphics.FillEllipse(brush, ClientRectangle);
            }
        }
    }
}

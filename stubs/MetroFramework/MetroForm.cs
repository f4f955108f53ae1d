// Stand-in for MetroFramework (MetroModernUI): MetroForm, a borderless form that draws its own accent
// stripe (Style), header (Text, when DisplayHeader), border and window buttons; it moves when dragged
// by the header and, when Resizable, resizes by its bottom-right corner.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MetroFramework.Forms
{
    public enum MetroFormBorderStyle { None, FixedSingle }

    public class MetroForm : Form
    {
        private const int Grip = 12;

        private bool _displayHeader = true;
        private MetroColorStyle _style;
        private MetroFormBorderStyle _borderStyle;
        private bool _moving, _sizing;
        private Point _dragStart;
        private Rectangle _dragBounds;

        public MetroForm()
        {
            // No drop shadow is drawn around the window, unlike MetroFramework's form, which adds
            // one by default.
            FormBorderStyle = FormBorderStyle.None;
            BackColor = MetroColors.ThemeBack;
            Padding = new Padding(20, 60, 20, 20);
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public bool DisplayHeader { get => _displayHeader; set { _displayHeader = value; Invalidate(); } }

        public bool Resizable { get; set; } = true;

        public MetroFormBorderStyle BorderStyle { get => _borderStyle; set { _borderStyle = value; Invalidate(); } }

        public MetroColorStyle Style { get => _style; set { _style = value; Invalidate(); } }

        // Close, then maximise and minimise as the form allows, from the right edge leftwards.
        private string[] WindowButtons() => !ControlBox ? new string[0]
            : new[] { "×", MaximizeBox && Resizable ? "□" : null, MinimizeBox ? "_" : null }.Where(b => b != null).ToArray();

        private Rectangle WindowButton(int index) => new Rectangle(ClientSize.Width - 35 * (index + 1) - 5, 8, 35, 25);

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (SolidBrush stripe = new SolidBrush(MetroColors.Of(Style)))
                e.Graphics.FillRectangle(stripe, 0, 0, ClientSize.Width, 5);
            if (DisplayHeader)
                using (Font font = new Font(FontFamily.GenericSansSerif, 18f))
                using (SolidBrush brush = new SolidBrush(MetroColors.ThemeFore))
                    e.Graphics.DrawString(Text, font, brush, 20, 20);
            if (BorderStyle == MetroFormBorderStyle.FixedSingle)
                e.Graphics.DrawRectangle(Pens.Gray, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);

            // Window buttons are plain grey glyphs with no hover or pressed colours, unlike
            // MetroFramework's own window buttons.
            string[] buttons = WindowButtons();
            using (Font font = new Font(FontFamily.GenericSansSerif, 12f))
            using (StringFormat center = MetroColors.Format(ContentAlignment.MiddleCenter))
                for (int i = 0; i < buttons.Length; i++)
                    e.Graphics.DrawString(buttons[i], font, Brushes.DimGray, WindowButton(i), center);

            if (Resizable && WindowState == FormWindowState.Normal)
                for (int i = 3; i <= Grip; i += 4)
                    e.Graphics.DrawLine(Pens.DarkGray, ClientSize.Width - i, ClientSize.Height - 2, ClientSize.Width - 2, ClientSize.Height - i);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
                return;

            string[] buttons = WindowButtons();
            for (int i = 0; i < buttons.Length; i++)
            {
                if (!WindowButton(i).Contains(e.Location))
                    continue;
                if (buttons[i] == "×")
                    Close();
                else if (buttons[i] == "_")
                    WindowState = FormWindowState.Minimized;
                else
                    WindowState = WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
                return;
            }

            if (WindowState != FormWindowState.Normal)
                return;
            _sizing = Resizable && e.X >= ClientSize.Width - Grip && e.Y >= ClientSize.Height - Grip;
            _moving = !_sizing && e.Y < Padding.Top;
            _dragStart = Cursor.Position;
            _dragBounds = Bounds;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Size delta = new Size(Cursor.Position.X - _dragStart.X, Cursor.Position.Y - _dragStart.Y);
            if (_moving)
                Location = _dragBounds.Location + delta;
            else if (_sizing)
                Size = _dragBounds.Size + delta;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            _moving = _sizing = false;
        }
    }
}

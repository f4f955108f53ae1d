/*
 * Text box with a floating placeholder. A label lies over the input; when the control is clicked
 * or the input gets focus, the label shrinks and moves above the input. When focus leaves and the
 * text is blank, the label returns to the size and position recorded at Load. Key events from the
 * inner input are raised again on the control itself. An optional 16×16 icon sits at the right and
 * is exposed through GetPictureBox so hosts can attach behaviour to it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;

namespace Shromazdeni.Control
{
    /**
     * Just like <input> in HTML, it has a placeholder and customized layout.
     */
    public partial class MyTextBox : UserControl {
        /// <summary>
        /// Label font size, height and top, captured in MyTextBox_Load and restored by focusOut.
        /// </summary>
        private MetroLabelSize initialFontsize;
        private int initialHeight;
        private int initialTop;

        [System.ComponentModel.Category("Design")]
        [System.ComponentModel.Description("placeholder like in HTML")]
        public string Placeholder
        {
            get
            {
                return this.label.Text;
            }
            set
            {
                label.Text = value;
            }
        }
        
        public override string Text
        {
            get { return input.Text; }
            set
            {
                input.Text = value;
                // Non-empty text lifts the label without moving focus, so text set in code does
                // not overlap the placeholder.
                if (value != string.Empty) focusIn(false);
            }
        }

        [System.ComponentModel.Category("Design")]
        [System.ComponentModel.Description("must be same name of .png in resources")]
        public Image Icon {
            get
            {
                return iconBox.Image;
            }
            set
            {
                // A null image is ignored and any previous icon stays. Otherwise the image is
                // scaled to 16×16 and the input narrowed to the control width minus 50 to leave
                // room for it.
                if (value != null) {
                    iconBox.Image = value.GetThumbnailImage(16, 16, null, IntPtr.Zero);
                    iconBox.Visible = iconBox.Image != null;
                    input.Width = Width - 50;
                }
            }
        }
        
        public bool UseSystemPasswordChar
        {
            get => input.UseSystemPasswordChar;
            internal set => this.input.UseSystemPasswordChar = value;
        }

        public MyTextBox() {
            InitializeComponent();
            this.input.GotFocus += handleFocusIn;
            this.input.LostFocus += handleFocusOut;
            this.label.Cursor = this.iconBox.Cursor = Cursor = Cursors.IBeam;
        }

        public TextBox Input => input;

        public PictureBox GetPictureBox()
        {
            return iconBox;
        }

        /// <summary>
        /// The designer wires clicks on the control and on each of its children here. A click
        /// focuses the input and raises GotFocus for the whole control.
        /// </summary>
        private void MyTextBox_MouseClick(object sender, MouseEventArgs e)
        {
            focusIn();
            InvokeGotFocus(this, e);
        }

        private void handleFocusIn(object sender, EventArgs e)
        {
            focusIn();
            InvokeGotFocus(this, e);
        }

        private void handleFocusOut(object sender, EventArgs e)
        {
            focusOut();
        }

        private void focusIn(bool takeFocus = true)
        {
            this.label.FontSize = MetroLabelSize.Small;
            this.label.Height = 15;
            // The small label is 15 px high and sits just above the input: with the designer's
            // input top of 27, it lands at 12.
            this.label.Top = this.input.Top - 15;
            this.Invalidate();
            if(takeFocus) this.ActiveControl = input;
        }
        
        private void focusOut()
        {
            // Text that is only whitespace also counts as blank, so the placeholder comes back.
            if (string.IsNullOrWhiteSpace(input.Text))
            {
                label.FontSize = initialFontsize;
                this.label.Height = initialHeight;
                this.label.Top = initialTop;
            }
            this.Invalidate();
        }

        private void MyTextBox_Load(object sender, EventArgs e)
        {
            initialFontsize = label.FontSize;
            initialHeight = this.label.Height;
            initialTop = this.label.Top;
            MainForm.RoundedBorders(this, 4, true);
        }

        private void MyTextBox_Resize(object sender, EventArgs e)
        {
            underline.Width = Width;
            MainForm.RoundedBorders(this, 4, true);
        }

        private void input_KeyDown(object sender, KeyEventArgs e)
        {
            // Raising the inner input's keys again on the control lets handlers attached to the
            // control see them, such as the KeyPress handler that submits on Enter.
            OnKeyDown(e);
        }

        private void input_KeyPress(object sender, KeyPressEventArgs e)
        {
            OnKeyPress(e);
        }

        private void input_KeyUp(object sender, KeyEventArgs e)
        {
            OnKeyUp(e);
        }

        private void MyTextBox_DoubleClick(object sender, EventArgs e)
        {
            
        }
    }
}

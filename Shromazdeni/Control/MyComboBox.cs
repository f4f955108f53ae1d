/*
 * Shows a styled combo box: a hidden MetroComboBox holds the items, and a visible label shows the
 * selected text. Clicks on the label, icon, cover or control open the drop-down, and selection
 * changes update the label and are raised again to subscribers.
 */
using MetroFramework.Controls;
using System;
using System.Windows.Forms;

namespace Shromazdeni.Control
{
    public partial class MyComboBox : System.Windows.Forms.UserControl
    {
        public MyComboBox()
        {
            InitializeComponent();
            input.DrawMode = DrawMode.OwnerDrawFixed;
        }
        public void BeginUpdate() => input.BeginUpdate();
        public void EndUpdate() => input.EndUpdate();

        private void MyComboBox_Load(object sender, EventArgs e) => MainForm.RoundedBorders(this, 4, true);

        /// <summary>
        /// Rounded borders are applied on Load and again after every resize, and the underline
        /// stretches to the new width.
        /// </summary>
        private void MyComboBox_Resize(object sender, EventArgs e)
        {
            underline.Width = Width;
            MainForm.RoundedBorders(this, 4, true);
        }

        private void selectedLabel_MouseClick(object sender, MouseEventArgs e) => input.DroppedDown = true;

        private void input_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no selection (index -1) the label is cleared.
            selectedLabel.Text = input.SelectedItem != null ? input.SelectedItem.ToString() : "";
            // The inner combo box is passed on as sender, not this control.
            if (SelectedIndexChanged != null) SelectedIndexChanged(sender, e);
        }
    }
}

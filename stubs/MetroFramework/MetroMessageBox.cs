// Stand-in for MetroFramework (MetroModernUI): MetroMessageBox, a modal box with a coloured stripe,
// icon, title, message and the requested buttons; it returns the button pressed.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MetroFramework
{
    public static class MetroMessageBox
    {
        public static DialogResult Show(IWin32Window owner, string message) =>
            Show(owner, message, "", MessageBoxButtons.OK, MessageBoxIcon.None);

        public static DialogResult Show(IWin32Window owner, string message, string title, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            Form ownerForm = owner as Form ?? (owner as Control)?.FindForm();
            Icon image;
            Color stripe;
            switch (icon)
            {
                case MessageBoxIcon.Error: image = SystemIcons.Error; stripe = Color.FromArgb(210, 50, 50); break;
                case MessageBoxIcon.Warning: image = SystemIcons.Warning; stripe = MetroColors.Of(MetroColorStyle.Orange); break;
                case MessageBoxIcon.Question: image = SystemIcons.Question; stripe = MetroColors.Of(MetroColorStyle.Blue); break;
                case MessageBoxIcon.Information: image = SystemIcons.Information; stripe = MetroColors.Of(MetroColorStyle.Green); break;
                default: image = null; stripe = MetroColors.Of(MetroColorStyle.Silver); break;
            }

            // This box is an ordinary dialog, 440 pixels wide past the icon column and centred on
            // the owner or the screen. MetroFramework's message box instead stretches as a band
            // across the whole width of its owner form.
            using (Form box = new Form())
            using (Font titleFont = new Font(FontFamily.GenericSansSerif, 14f, FontStyle.Bold))
            using (Font font = new Font(FontFamily.GenericSansSerif, 10f))
            {
                box.Text = title;
                box.FormBorderStyle = FormBorderStyle.None;
                box.BackColor = MetroColors.ThemeBack;
                box.ShowInTaskbar = false;
                box.Padding = new Padding(1);
                box.StartPosition = ownerForm != null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;
                box.Paint += (sender, e) =>
                {
                    using (SolidBrush brush = new SolidBrush(stripe))
                        e.Graphics.FillRectangle(brush, 0, 0, box.ClientSize.Width, 6);
                    e.Graphics.DrawRectangle(Pens.Gray, 0, 0, box.ClientSize.Width - 1, box.ClientSize.Height - 1);
                };

                int left = image == null ? 20 : 72;
                Label titleLabel = new Label { Text = title, Font = titleFont, ForeColor = MetroColors.ThemeFore };
                titleLabel.Bounds = new Rectangle(left, 22, 420, TextRenderer.MeasureText(title, titleFont, new Size(420, 0), TextFormatFlags.WordBreak).Height);
                Label messageLabel = new Label { Text = message, Font = font, ForeColor = MetroColors.ThemeFore };
                messageLabel.Bounds = new Rectangle(left, titleLabel.Bottom + 8, 420, TextRenderer.MeasureText(message, font, new Size(420, 0), TextFormatFlags.WordBreak).Height);
                box.Controls.Add(titleLabel);
                box.Controls.Add(messageLabel);
                if (image != null)
                    box.Controls.Add(new PictureBox { Image = image.ToBitmap(), SizeMode = PictureBoxSizeMode.Zoom, Bounds = new Rectangle(20, 22, 36, 36) });

                FlowLayoutPanel buttonPanel = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 52, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(10) };
                DialogResult[] results = Results(buttons);
                foreach (DialogResult result in results.Reverse())
                {
                    Button button = new Button { Text = Caption(result), DialogResult = result, Size = new Size(100, 30), Font = font };
                    buttonPanel.Controls.Add(button);
                    if (result == results[0])
                        box.AcceptButton = button;
                    if (result == DialogResult.Cancel || results.Length == 1)
                        box.CancelButton = button;
                }
                box.Controls.Add(buttonPanel);
                box.ClientSize = new Size(left + 440, Math.Max(messageLabel.Bottom, 58) + 16 + buttonPanel.Height);

                return box.ShowDialog(ownerForm);
            }
        }

        private static DialogResult[] Results(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel: return new[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.YesNo: return new[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Retry, DialogResult.Cancel };
                default: return new[] { DialogResult.OK };
            }
        }

        /// <summary>
        /// Button captions here are Czech, whereas MetroFramework labels these buttons in English.
        /// </summary>
        private static string Caption(DialogResult result)
        {
            switch (result)
            {
                case DialogResult.Cancel: return "Zrušit";
                case DialogResult.Abort: return "Přerušit";
                case DialogResult.Retry: return "Opakovat";
                case DialogResult.Ignore: return "Ignorovat";
                case DialogResult.Yes: return "Ano";
                case DialogResult.No: return "Ne";
                default: return "OK";
            }
        }
    }
}

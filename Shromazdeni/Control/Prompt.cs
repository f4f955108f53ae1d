using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Forms;
using System.Windows.Forms;

namespace Shromazdeni.Control
{
    public class PromptResponse
    {
        public bool Ok;
        public string Text;
        public string Html;
    }

    /// <summary>
    /// Dialog with a name box and an HTML text editor; Ok is true only when saved.
    /// </summary>
    public static class Prompt
    {
        public static PromptResponse ShowDialog(string text, string caption, string secondLabel, string value, string html)
        {
            using (MetroForm form = new MetroForm { Text = caption, ClientSize = new System.Drawing.Size(900, 650), StartPosition = FormStartPosition.CenterParent })
            {
                TextBox nameTextBox = new TextBox { Text = value, Dock = DockStyle.Top };
                WysiwygControl textEditor = new WysiwygControl { Dock = DockStyle.Fill };
                MetroTile saveButton = new MetroTile { Text = "ULOŽIT", Dock = DockStyle.Bottom, Height = 50, TextAlign = System.Drawing.ContentAlignment.MiddleCenter, TileTextFontSize = MetroTileTextSize.Tall, UseSelectable = true };
                saveButton.Click += (sender, e) => form.DialogResult = DialogResult.OK;

                // Docked from the last added: the save tile at the bottom, then from the top the
                // name label, the name box, the text label, and the editor filling the rest.
                form.Controls.Add(textEditor);
                form.Controls.Add(new MetroLabel { Text = secondLabel, Dock = DockStyle.Top });
                form.Controls.Add(nameTextBox);
                form.Controls.Add(new MetroLabel { Text = text, Dock = DockStyle.Top });
                form.Controls.Add(saveButton);

                textEditor.Html = html;
                textEditor.Editor.SaveBUtton.Visibility = System.Windows.Visibility.Hidden;

                bool ok = form.ShowDialog() == DialogResult.OK;
                return new PromptResponse { Ok = ok, Text = nameTextBox.Text, Html = textEditor.Html };
            }
        }
    }
}

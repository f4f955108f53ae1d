using MetroFramework.Controls;
using System;
using System.IO;
using System.Windows.Forms;

namespace Shromazdeni.Control
{
    /// <summary>
    /// Tile of an agenda point's attachment; a click opens the file from the attachment folder.
    /// </summary>
    public class Attachment : MetroTile
    {
        private string _fileName;

        public Attachment(string fileName)
        {
            _fileName = fileName;
            Text = fileName;
            Width = 375;
            Height = 50;
            TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            Cursor = Cursors.Hand;
            UseSelectable = true;
            Click += Attachment_Click;
        }

        private void Attachment_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(Path.Combine(Program.GetAttachmentPath(), _fileName));
        }
    }
}

/*
 * Login panel. The button, or Enter in either field, sends the typed name and password to the web
 * API login and shows an error box when the response is not valid. OnLoginAction is called only
 * when a login response is also present. The password starts masked, and clicking its icon toggles
 * the masking.
 */
using System;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using Shromazdeni.Control.WebApiResponse;
using Shromazdeni.Properties;

namespace Shromazdeni.Control
{
    public partial class LoginUserControl : MetroUserControl
    {
        /// <summary>
        /// Set by the host and invoked only after a valid login with a non-null LoginResponse.
        /// </summary>
        public Action OnLoginAction;
        public LoginUserControl()
        {
            InitializeComponent();
            password.UseSystemPasswordChar = true;
            password.GetPictureBox().MouseClick += passwordIcon_MouseClick;
            password.GetPictureBox().Cursor = Cursors.Hand;
            MainForm.RoundedBorders(button, 4, false);
        }

        public void FocusFirstElement()
        {
            username.Focus();
        }

        private void passwordIcon_MouseClick(object sender, MouseEventArgs e)
        {
            // Each click flips the masking and swaps the icon: eye-slash while the text is shown,
            // eye while it is hidden.
            if(password.UseSystemPasswordChar) {
                password.UseSystemPasswordChar = false;
                password.GetPictureBox().Image = Resources.fa_eye_slash;
            } else {
                password.UseSystemPasswordChar = true;
                password.GetPictureBox().Image = Resources.fa_eye;
            }
        }

        private void button_Click(object sender, EventArgs e)
        {
            Response response = Program.WebApi.Login(username.Text, password.Text, this);
            if (response.IsValid() == false) {
                // Without a headline from the server, a generic wrong-credentials message is
                // shown; otherwise the server's own headline and message are used.
                if(response.headline == null) {
                    MetroMessageBox.Show(this, "Zadali jste špatné přihlašovací údaje.", "Přihlášení se nepodařilo.",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                } else {
                    MetroMessageBox.Show(this, response.message, response.headline,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }
            // A valid login can still leave LoginResponse null. That case shows a warning and does
            // not call OnLoginAction.
            if (Program.WebApi.LoginResponse == null) {
                MetroMessageBox.Show(this, "Bez SVJ ve správě účtu nemůžete zakládat shromáždění. V případě nejasností nás kontaktujte na info@podpora.example.",
                    "Tento uživatel nemá žádné SVJ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            } else {
                OnLoginAction?.Invoke();
            }
        }

        private void tableLayoutPanel1_Resize(object sender, EventArgs e)
        {
            MainForm.RoundedBorders(button, 4, false);
        }

        private void username_KeyPress(object sender, KeyPressEventArgs e)
        {
            Program.DisableBeep(e);
            // The designer wires both the name field and the password field to this handler, so
            // Enter in either one submits.
            if (e.KeyChar == '\r') button_Click(null, null);
        }
    }
}

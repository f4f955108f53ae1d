/*
 * Dialog that creates or edits one Usneseni. The constructor copies the entity's text, percents
 * and fraction into the controls, and Load selects the voting mode. The save click requires either
 * a percent or a complete fraction, writes the controls back, inserts or updates the row, sets
 * Changed and closes. The KeyUp handlers strip non-digits and keep percent and fraction mutually
 * exclusive by clearing one when the other is typed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MetroFramework;
using Shromazdeni.Control;
using Shromazdeni.Model.Database;
using Shromazdeni.Properties;

namespace Shromazdeni.Model
{
    public partial class UsneseniForm : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// The entity is edited in place, so the object passed in carries the saved values after a
        /// successful save.
        /// </summary>
        private Usneseni _usneseni;
        /// <summary>
        /// Becomes true only after a successful insert or update; a close by any other path leaves
        /// it false.
        /// </summary>
        public bool Changed;

        public UsneseniForm(Usneseni usneseni)
        {
            _usneseni = usneseni;
            InitializeComponent();

            // id_local 0 means the row has not been inserted yet; this picks the add captions here
            // and Insert in the save handler.
            if (_usneseni.id_local == 0)
            {
                Text = "Přidat usnesení";
                saveUsneseni.Text = "PŘIDAT USNESENÍ";
            }
            else
            {
                Text = "Upravit usnesení";
                saveUsneseni.Text = "ULOŽIT USNESENÍ";
            }

            _text.Html = usneseni.text;
            // The editor's own save button is hidden, leaving saveUsneseni as the only way to
            // store the text.
            _text.Editor.SaveBUtton.Visibility = System.Windows.Visibility.Hidden;

            percentTextBox.Icon = Resources.fa_percent;
            // A null percents, citatel or jmenovatel shows as an empty box, since a null nullable
            // int formats as an empty string.
            percentTextBox.Text = _usneseni.percents.ToString();

            citatelTextBox.Text = _usneseni.citatel.ToString();
            jmenovatelTextBox.Text = _usneseni.jmenovatel.ToString();

            // Item order matters: indexes 0 and 1 are stored directly as typ_hlasovani.
            zpusobHlasovani.Items.Clear();
            zpusobHlasovani.Items.AddRange(new object[]
            {
                "Z přítomných",
                "Ze všech"
            });

            MainForm.RoundedBorders(saveUsneseni, 4);
        }

        private void UsneseniForm_Load(object sender, EventArgs e)
        {
            // typ_hlasovani is used as the item index, so 0 and 1 select the two modes added in
            // the constructor.
            zpusobHlasovani.SelectedIndex = _usneseni.typ_hlasovani;
        }

        private void saveUsneseni_Click(object sender, EventArgs e)
        {
            var anyPercent = percentTextBox.Text.Trim() != String.Empty;
            // A fraction counts only when both boxes are filled; for example, numerator "1" with
            // an empty denominator and no percent fails validation.
            var anyFraction = citatelTextBox.Text.Trim() != String.Empty && jmenovatelTextBox.Text.Trim() != String.Empty;

            if (!anyPercent && !anyFraction)
            {
                MetroMessageBox.Show(this, "Prosím zkontrolujte nastavení a chybu opravte", "Není správně nastaven způsob schválení.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Nothing is written to the entity until validation passes, so a rejected save leaves
            // it unchanged.
            _usneseni.typ_hlasovani = zpusobHlasovani.SelectedIndex;
            _usneseni.text = _text.Html;

            // Empty boxes become null, so a percent-based resolution stores null citatel and
            // jmenovatel, and a fraction-based one stores null percents.
            if (percentTextBox.Text.Trim() == String.Empty)
            {
                _usneseni.percents = null;
            }
            else
            {
                _usneseni.percents = int.Parse(percentTextBox.Text.Trim());
            }

            if (citatelTextBox.Text.Trim() == String.Empty)
            {
                _usneseni.citatel = null;
            }
            else
            {
                _usneseni.citatel = int.Parse(citatelTextBox.Text.Trim());
            }

            if (jmenovatelTextBox.Text.Trim() == String.Empty)
            {
                _usneseni.jmenovatel = null;
            }
            else
            {
                _usneseni.jmenovatel = int.Parse(jmenovatelTextBox.Text.Trim());
            }


            // New rows get created and id_svj from the current meeting form before Insert;
            // existing rows are updated with the values set above.
            if (_usneseni.id_local == 0)
            {
                _usneseni.created = DateTime.Now;
                _usneseni.id_svj = Program.ShromazdeniForm.Shromazdeni.id_svj;
                Program.DatabaseConnection.Insert(_usneseni);
            }
            else
            {
                Program.DatabaseConnection.Update(_usneseni);
            }

            Changed = true;
            Close();
        }

        private void citatelTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            // Both fraction boxes share this handler, so each key press cleans both; text is
            // reassigned only when it changed, for example "1a2" becomes "12".
            var newText = new string(citatelTextBox.Text.Where(char.IsDigit).ToArray());
            if (newText != citatelTextBox.Text)
            {
                citatelTextBox.Text = newText;
            }

            newText = new string(jmenovatelTextBox.Text.Where(char.IsDigit).ToArray());
            if (newText != jmenovatelTextBox.Text)
            {
                jmenovatelTextBox.Text = newText;
            }

            // Any digit in either fraction box clears the percent, so only one approval rule is
            // entered at a time.
            if (citatelTextBox.Text.Trim() != String.Empty || jmenovatelTextBox.Text.Trim() != String.Empty)
            {
                percentTextBox.Text = String.Empty;
            }
        }

        private void percentTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            var newText = new string(percentTextBox.Text.Where(char.IsDigit).ToArray());
            // Unlike the fraction handler, the text is reassigned on every key press, even when
            // nothing was removed.
            percentTextBox.Text = newText;

            // A non-empty percent clears both fraction boxes, mirroring the fraction handler.
            if (percentTextBox.Text.Trim() != String.Empty)
            {
                jmenovatelTextBox.Text = String.Empty;
                citatelTextBox.Text = String.Empty;
            }
        }

        

        private void saveUsneseni_Resize(object sender, EventArgs e)
        {
            // Rounded borders are applied once in the constructor and again on every resize of the
            // tile.
            MainForm.RoundedBorders(saveUsneseni, 4);
        }
    }
}

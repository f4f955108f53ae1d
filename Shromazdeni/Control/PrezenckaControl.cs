using MetroFramework;
using Shromazdeni.Model;
using Shromazdeni.Model.Database;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WPF_WYSIWYG_HTML_Editor.XAML;

namespace Shromazdeni.Control
{
    /// <summary>
    /// Attendance list of the meeting: units are selected in the list, given a representative and a
    /// vote number and recorded as present together (one group); the right side shows the selected
    /// units and the present shares. The keypad test view replaces the list while it runs, and the
    /// vote about a joint unit's representative replaces the whole control.
    /// </summary>
    public partial class PrezenckaControl : MetroFramework.Controls.MetroUserControl, SignInSunvoteInterface
    {
        private ShromazdeniForm _shromazdeniForm;
        public List<PrezenckaModelDatatable> tableRows;
        public HlasovaniControl HlasovaniZastupce { get; private set; }

        private PrezenckaList prezenckaList;
        private PrezenckaSelectedList prezenckaSelectedList;
        private Dictionary<int, SunVoteButtonTestControl> _testButtons = new Dictionary<int, SunVoteButtonTestControl>();
        private SunVoteButtonTestControl _lastClickedTestButton;

        public PrezenckaControl(ShromazdeniForm shromazdeniForm)
        {
            InitializeComponent();
            _shromazdeniForm = shromazdeniForm;

            prezenckaList = new PrezenckaList(Program.LightVersion, Program.EnableZastupitele);
            prezenckaList.RowClickHandler = prezenckaList_RowClick;
            prezenckaList.OdhlasitClickHandler = odchod_Click;
            prezenckaList.HlasovatZastupceHandler = hlasovatZastupce_Click;
            listHost.Child = prezenckaList;

            prezenckaSelectedList = new PrezenckaSelectedList(Program.LightVersion, Program.EnableZastupitele);
            prezenckaSelectedList.RowClickHandler = prezenckaSelectedList_RowClick;
            selectedListHost.Child = prezenckaSelectedList;

            filters.KeyUpHandler = (sender, e) => prezenckaList.RefreshItems();
            filters.ResetFiltersHandler = (sender, e) => prezenckaList.ClearSearchTextBox();

            if (!Program.EnableZastupitele)
            {
                // Without representatives a group shows only its number, so their inputs are hidden.
                rightLayout.RowStyles[3].Height = rightLayout.RowStyles[4].Height = 0;
                zastupitelComboBox.Visible = zastupitelTextBox.Visible = false;
            }

            tableRows = NactiTableRows();
            prezenckaList.ListView.ItemsSource = tableRows;
            prezenckaList.SetFilter(filtr);
            this.Load += PrezenckaControl_Load;

            obnovitVybrane();
            obnovitSloucit();
            UpdateConnectVoteButton();
            ChangePrezenckaPocetJednotek();
        }

        private void PrezenckaControl_Load(object sender, EventArgs e)
        {
            // The joint units' share lists read tableRows through the meeting window, which holds
            // this control only once the constructor has returned.
            foreach (PrezenckaModelDatatable row in tableRows.Where(t => t.SepareteVoting()))
            {
                row.InitializePrezenckaPodilList();
            }
            prezenckaList.RefreshItems();
        }

        /// <summary>
        /// One row per unit with its owners, owner shares and attendance records in time order;
        /// also sets the total of shares that every row's podil is counted from.
        /// </summary>
        private static List<PrezenckaModelDatatable> NactiTableRows()
        {
            List<User> users = Program.DatabaseConnection.Table<User>().ToList();
            List<BytovaJednotkaUser> bytovaJednotkaUsers = Program.DatabaseConnection.Table<BytovaJednotkaUser>().ToList();
            List<ShromazdeniPrezence> prezence = Program.DatabaseConnection.Table<ShromazdeniPrezence>().OrderBy(t => t.created).ThenBy(t => t.id_local).ToList();

            List<PrezenckaModelDatatable> rows = new List<PrezenckaModelDatatable>();
            foreach (BytovaJednotka bj in Program.DatabaseConnection.Table<BytovaJednotka>().ToList())
            {
                List<BytovaJednotkaUser> bju = bytovaJednotkaUsers.Where(t => t.id_bytova_jednotka == bj.id).ToList();
                rows.Add(new PrezenckaModelDatatable(
                    bj,
                    users.Where(u => bju.Any(t => t.id_user == u.id)).ToList(),
                    prezence.Where(t => t.id_bytova_jednotka == bj.id).ToList(),
                    bju
                ));
            }
            PrezenckaModelDatatable.pocetJednotekCelkem = rows.Sum(t => t.Bj.pocet_jednotek);
            return rows;
        }

        #region filters

        private bool filtr(object x)
        {
            PrezenckaModelDatatable item = (PrezenckaModelDatatable)x;
            if ((filters.OnlyNepritomniCheckbox.Checked || prezenckaList.SkrytPritomne) && item.active)
            {
                return false;
            }

            // The boxes above the list and those in its column headers both filter; house and unit
            // numbers must match exactly, a number searched among representatives or vote numbers
            // matches the "(number)" in the text, anything else is found ignoring case and
            // diacritics.
            return odpovida(item.cp, filters.FilterCisloPopisneTextBox.Text, true) && odpovida(item.cp, getSearchText("searchCpTextBox"), true)
                && odpovida(item.cislo, filters.FilterCisloBytuTextBox.Text, true) && odpovida(item.cislo, getSearchText("searchCisloTextBox"), true)
                && odpovida(item.zpusob_vyuziti, filters.FilterZpusobVyuzitiBytuTextBox.Text) && odpovida(item.zpusob_vyuziti, getSearchText("searchZpusobVyuzitiTextBox"))
                && odpovida(item.vlastnici, filters.FilterVlastniciTextBox.Text) && odpovida(item.vlastnici, getSearchText("searchVlastniciTextBox"))
                && odpovida(item.zastupitel, filters.FilterZastupitelTextBox.Text, !Program.EnableZastupitele, true) && odpovida(item.zastupitel, getSearchText("searchZastupitelTextBox"), !Program.EnableZastupitele, true)
                && odpovida(item.vote, filters.FilterZpusobHlasovaniTextBox.Text, false, true) && odpovida(item.vote, getSearchText("searchZpusobHlasovaniTextBox"), false, true);
        }

        private string getSearchText(string key) => !prezenckaList.SearchTextBoxes.ContainsKey(key) ? string.Empty : prezenckaList.SearchTextBoxes[key].Text;

        private static bool odpovida(string hodnota, string hledanyText, bool presne = false, bool cisloVZavorce = false)
        {
            if (hledanyText == string.Empty)
            {
                return true;
            }
            if (presne)
            {
                return hodnota == hledanyText;
            }
            int cislo;
            if (cisloVZavorce && int.TryParse(hledanyText, out cislo))
            {
                return hodnota.Contains("(" + cislo + ")");
            }
            return Helper.RemoveDiacritism(hodnota.ToLower()).Contains(Helper.RemoveDiacritism(hledanyText.ToLower()));
        }

        #endregion

        #region selection

        private void prezenckaList_RowClick(object sender, EventArgs e)
        {
            PrezenckaModelDatatable row = (PrezenckaModelDatatable)sender;
            row.selected = !row.selected;
            obnovitVybrane();
        }

        private void prezenckaSelectedList_RowClick(object sender, EventArgs e)
        {
            ((PrezenckaModelDatatable)sender).selected = false;
            obnovitVybrane();
        }

        /// <summary>
        /// The selected units are listed on the right and their owners offered as representatives.
        /// </summary>
        private void obnovitVybrane()
        {
            List<PrezenckaModelDatatable> vybrane = tableRows.Where(t => t.selected).ToList();
            prezenckaSelectedList.ListViewInstance.ItemsSource = vybrane;
            prezenckaList.RefreshItems();

            zastupitelComboBox.Items.Clear();
            foreach (User vlastnik in vybrane.SelectMany(t => t.Vlastnici).Distinct())
            {
                zastupitelComboBox.Items.Add(vlastnik);
            }
        }

        /// <summary>
        /// One item per present group, so new units can join a group that is already present.
        /// </summary>
        private void obnovitSloucit()
        {
            sloucitComboBox.Items.Clear();
            sloucitComboBox.Items.Add("Nová skupina");
            foreach (PrezenckaModelDatatable skupina in tableRows.Where(t => t.active).Distinct(new PrezenckaModelDatatableComparer()))
            {
                sloucitComboBox.Items.Add(new SloucitComboboxItem() { prezenckaModel = skupina });
            }
            sloucitComboBox.SelectedIndex = 0;
        }

        #endregion

        #region arrivals and departures

        private void prichodButton_Click(object sender, EventArgs e)
        {
            if (_shromazdeniForm.IsShromazdeniExpired())
            {
                return;
            }

            List<int> bjs = tableRows.Where(t => t.selected).Select(t => t.Bj.id).ToList();
            if (bjs.Count == 0)
            {
                MetroMessageBox.Show(this, "Vyberte v seznamu přítomné bytové jednotky.", "Nelze zaznamenat příchod.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // An empty vote number means manual voting.
            int number;
            int.TryParse(cisloHlasovaniTextBox.Text, out number);
            int id_zastupitel = 0;
            string text_zastupitel = string.Empty;
            SloucitComboboxItem sloucit = sloucitComboBox.SelectedItem as SloucitComboboxItem;
            if (sloucit != null)
            {
                // Joining a group takes over its representative and vote number.
                ShromazdeniPrezence skupina = sloucit.prezenckaModel.Prezence.Last();
                number = skupina.phone_vote_number > 0 ? skupina.phone_vote_number : skupina.button_vote_id;
                id_zastupitel = skupina.id_user;
                text_zastupitel = skupina.zastupitel;
            }
            else if (Program.EnableZastupitele)
            {
                // A typed name takes precedence over the chosen owner.
                if (zastupitelTextBox.Text != string.Empty)
                {
                    text_zastupitel = zastupitelTextBox.Text;
                }
                else if (zastupitelComboBox.SelectedItem != null)
                {
                    id_zastupitel = ((User)zastupitelComboBox.SelectedItem).id;
                }
                else
                {
                    MetroMessageBox.Show(this, "Vyberte vlastníka nebo zadejte jméno zastupitele.", "Nelze zaznamenat příchod.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }

            if (SocketClientMode.IsConnected())
            {
                // A client station leaves the group id to the main station and records the group
                // when the main station sends it back (OnClientModeCreateEdit).
                SocketClientMode.ClientModeCreateEditGroup(number, bjs, id_zastupitel, text_zastupitel);
            }
            else
            {
                int group_id = sloucit != null ? sloucit.prezenckaModel.group_id : SocketClient.NextGroupId();
                ZaznamenatPrichod(number, bjs, id_zastupitel, text_zastupitel, group_id);
                SocketClient.ClientModeCreateEditGroupResponse(number, bjs, id_zastupitel, text_zastupitel, group_id);
            }

            zastupitelTextBox.Text = cisloHlasovaniTextBox.Text = string.Empty;
        }

        /// <summary>
        /// Stores an arrival of each unit in bjs. A vote number of a paired phone is stored as the
        /// phone's number, any other as a keypad id; 0 means manual voting.
        /// </summary>
        private void ZaznamenatPrichod(int number, List<int> bjs, int id_zastupitel, string text_zastupitel, int group_id)
        {
            bool telefon = SocketClient.IsMobileVoteNumber(number);
            foreach (PrezenckaModelDatatable row in tableRows.Where(t => bjs.Contains(t.Bj.id)))
            {
                ShromazdeniPrezence prezence = new ShromazdeniPrezence()
                {
                    id_svj = _shromazdeniForm.Shromazdeni.id_svj,
                    id_shromazdeni = _shromazdeniForm.Shromazdeni.id,
                    created = DateTime.Now,
                    id_bytova_jednotka = row.Bj.id,
                    id_user = id_zastupitel,
                    zastupitel = text_zastupitel,
                    prichod = 1,
                    phone_vote_number = telefon ? number : 0,
                    button_vote_id = telefon ? 0 : number,
                    group_id = group_id
                };
                Program.DatabaseConnection.Insert(prezence);
                row.AddPrezence(prezence);
                row.selected = false;
            }
            if (telefon)
            {
                SocketClient.SetMobileVoteNumber(number);
            }
            obnovitPrezencku();
        }

        private void odchod_Click(object sender, EventArgs e)
        {
            if (_shromazdeniForm.IsShromazdeniExpired())
            {
                return;
            }

            PrezenckaModelDatatable row = (PrezenckaModelDatatable)sender;
            if (SocketClientMode.IsConnected())
            {
                // Recorded when the main station sends the departure back (SetOdchodFromSocket).
                SocketClientMode.ClientModeSetOdchod(row.Bj.id);
            }
            else
            {
                ZaznamenatOdchod(row.Bj.id);
                SocketClient.ClientModeSetOdchodResponse(row.Bj.id);
            }
        }

        private void ZaznamenatOdchod(int bj_id)
        {
            PrezenckaModelDatatable row = tableRows.First(t => t.Bj.id == bj_id);
            ShromazdeniPrezence prezence = new ShromazdeniPrezence()
            {
                id_svj = _shromazdeniForm.Shromazdeni.id_svj,
                id_shromazdeni = _shromazdeniForm.Shromazdeni.id,
                created = DateTime.Now,
                id_bytova_jednotka = bj_id,
                prichod = 0
            };
            Program.DatabaseConnection.Insert(prezence);
            row.AddPrezence(prezence);
            obnovitPrezencku();
        }

        private void obnovitPrezencku()
        {
            obnovitVybrane();
            obnovitSloucit();
            ChangePrezenckaPocetJednotek();
        }

        /// <summary>
        /// A group made on the other station: on the main station one sent by a client station
        /// (SocketClient gives it the group id), on a client station one sent back by the main
        /// station. Called from the hub connection's thread.
        /// </summary>
        public void OnClientModeCreateEdit(int number, List<int> bjs, int id_zastupitel, string text_zastupitel, int group_id)
        {
            Invoke(new MethodInvoker(() => ZaznamenatPrichod(number, bjs, id_zastupitel, text_zastupitel, group_id)));
        }

        /// <summary>
        /// A departure made on the other station. Called from the hub connection's thread; the main
        /// station passes it on to every client station.
        /// </summary>
        public void SetOdchodFromSocket(int bj_id)
        {
            Invoke(new MethodInvoker(() => ZaznamenatOdchod(bj_id)));
            if (!SocketClientMode.IsEnabled())
            {
                SocketClient.ClientModeSetOdchodResponse(bj_id);
            }
        }

        /// <summary>
        /// Shows the present shares and sends them to the phones and the presentation; also called
        /// from the hub connection's thread.
        /// </summary>
        public void ChangePrezenckaPocetJednotek()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(ChangePrezenckaPocetJednotek));
                return;
            }

            int pritomno = pritomnoJednotek;
            int celkem = PrezenckaModelDatatable.pocetJednotekCelkem;
            pieChartInside1.Percents = ((double)pritomno * 100 / celkem).ToString("0.##") + "%";
            pieChartInside1.Shares = pritomno + " / " + celkem;
            pieChartInside1.PercentsLabel.ForeColor = AllowHlasovani() ? Color.FromArgb(92, 184, 92) : Color.FromArgb(255, 110, 64);
            SocketClient.ChangePrezenckaPocetJednotek(pritomno, celkem);
        }

        /// <summary>
        /// The meeting can vote while more than half of all shares is present.
        /// </summary>
        public bool AllowHlasovani()
        {
            return pritomnoJednotek * 2 > PrezenckaModelDatatable.pocetJednotekCelkem;
        }

        private int pritomnoJednotek => tableRows.Where(t => t.active).Sum(t => t.Bj.pocet_jednotek);

        #endregion

        #region joint unit representative

        /// <summary>
        /// The owner groups of a joint unit vote about its representative; the vote replaces the
        /// list until it is left with the action tile.
        /// </summary>
        private void hlasovatZastupce_Click(object sender, EventArgs e)
        {
            PrezenckaModelDatatable row = (PrezenckaModelDatatable)sender;
            row.InitializePrezenckaPodilList();

            HlasovaniZastupce = new HlasovaniControl(UsneseniBytovaJednotkaModelDatatable.GetInstance(row, _shromazdeniForm), _shromazdeniForm, row.Bj);
            HlasovaniZastupce.Dock = DockStyle.Fill;
            HlasovaniZastupce.OnFinishAction += HideHlasovaniZastupce;
            mainLayout.Visible = false;
            Controls.Add(HlasovaniZastupce);
        }

        public void HideHlasovaniZastupce()
        {
            Controls.Remove(HlasovaniZastupce);
            HlasovaniZastupce.Dispose();
            HlasovaniZastupce = null;
            mainLayout.Visible = true;
            SocketClient.State.SetUsneseniDatatable(null, true);
            _shromazdeniForm.RegenerateLeftMenu(true);
        }

        #endregion

        #region keypads

        private void connectVoteButton_Click(object sender, EventArgs e)
        {
            SunVoteClient.StartSignIn(this);
        }

        /// <summary>
        /// Without text the tile offers the sign-in again; it is shown only while keypads are on.
        /// </summary>
        public void UpdateConnectVoteButton(string text = null)
        {
            connectVoteButton.Visible = SunVoteClient.IsEnabled();
            connectVoteButton.Text = text ?? "Přiřadit tlačítko";
            connectVoteButton.Refresh();
        }

        /// <summary>
        /// The keypad that sent SEND during sign-in becomes the vote number. Called from the keypad
        /// SDK's thread.
        /// </summary>
        public void SetConnectVoteButtonId(int keyId)
        {
            Invoke(new MethodInvoker(() =>
            {
                cisloHlasovaniTextBox.Text = keyId.ToString();
                SunVoteClient.StopSignIn();
                UpdateConnectVoteButton();
            }));
        }

        /// <summary>
        /// One tile per keypad id in use, coloured by the key last pressed on it; a second click
        /// returns to the list.
        /// </summary>
        private void testButton_Click(object sender, EventArgs e)
        {
            if (testButtonsPanel.Visible)
            {
                SunVoteClient.StopChoices();
                testButtonsPanel.Visible = false;
                listHost.Visible = true;
                testButton.Text = "Test tlačítek";
                return;
            }

            testButtonsPanel.Controls.Clear();
            _testButtons.Clear();
            _lastClickedTestButton = null;
            foreach (var keypad in tableRows.Where(t => t.buttonVoteId > 0).GroupBy(t => t.buttonVoteId).OrderBy(t => t.Key))
            {
                SunVoteButtonTestControl tile = new SunVoteButtonTestControl(keypad.Key, keypad.ToList());
                _testButtons.Add(keypad.Key, tile);
                testButtonsPanel.Controls.Add(tile);
            }

            SunVoteClient.StopSignIn();
            if (!SunVoteClient.StartChoices(testButtons_KeyStatus))
            {
                MetroMessageBox.Show(this, "Hlasovací tlačítka nejsou připojena.", "Nelze testovat tlačítka.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            foreach (SunVoteButtonTestControl tile in _testButtons.Values)
            {
                tile.SetState("Waiting");
            }
            listHost.Visible = false;
            testButtonsPanel.Visible = true;
            testButton.Text = "Zpět na prezenci";
        }

        private void testButtons_KeyStatus(object sender, EventArgs e)
        {
            SunVoteChoiceKeyStatus status = (SunVoteChoiceKeyStatus)sender;
            if (!_testButtons.ContainsKey(status.KeyID))
            {
                return;
            }
            Invoke(new MethodInvoker(() =>
            {
                if (_lastClickedTestButton != null)
                {
                    _lastClickedTestButton.SetLastClicked(false);
                }
                _lastClickedTestButton = _testButtons[status.KeyID];
                _lastClickedTestButton.SetLastClicked(true);
            }));
            _testButtons[status.KeyID].SetButtonStatus(status);
        }

        #endregion
    }
}

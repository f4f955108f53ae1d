using MetroFramework;
using MetroFramework.Controls;
using Shromazdeni.Control;
using Shromazdeni.Forms;
using Shromazdeni.Model;
using Shromazdeni.Model.Database;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Shromazdeni
{
    /// <summary>
    /// Meeting window: the left menu holds the attendance list and the agenda points, the right
    /// panel the chosen part, the toolbar the keypads, base stations, client mode, presentation,
    /// finish and printing. The attendance part and the agenda point are created when first shown.
    /// </summary>
    public partial class ShromazdeniForm : MetroFramework.Forms.MetroForm
    {
        public static List<User> Users;
        public static string PrinterEnabledName;

        public PrezenckaControl Prezencka { get; private set; }
        public ShromazdeniTable Shromazdeni { get; private set; }
        public List<ShromazdeniProgramPoint> BodyProgramu { get; private set; }
        public bool continueAfterUsneseni;

        private BodProgramu _bodProgramu;
        private System.Windows.Forms.Control _shownPart;
        private PrezentationForm _prezentationForm;

        private System.ComponentModel.IContainer components;
        private Panel toolbarPanel;
        private PictureBox logoPictureBox;
        private FlowLayoutPanel iconsPanel;
        private PictureBox voteButtonsIcon;
        private MetroTile clientModeIcon;
        private Panel leftPanel;
        private FlowLayoutPanel leftMenu;
        private MetroTile completeButton;
        private Panel contentPanel;
        private ToolTip toolTip;

        public ShromazdeniForm()
        {
            InitializeComponent();

            Users = Program.DatabaseConnection.Table<User>().ToList();
            Shromazdeni = Program.DatabaseConnection.Table<ShromazdeniTable>().First();
            Text = "Shromáždění " + Shromazdeni.date.ToString(Program.DateTimeFormat);
            logoPictureBox.Image = Program.LogoShromazdeniForm;

            RegenerateLeftMenu(false);
        }

        private void ShromazdeniForm_Load(object sender, EventArgs e)
        {
            Program.ShromazdeniForm = this;
            SocketClient.State.Predseda = Shromazdeni.predseda;
            SocketClient.State.Mistopredseda = Shromazdeni.mistopredseda;
            SocketClient.State.SetShromazdeni(Shromazdeni, Program.DatabaseConnection.Table<SvjTable>().First());
            // The attendance rows exist before the hub connects, since phones are matched to them.
            ShowPrezencka();
            SocketClient.Connect();
        }

        private void ShromazdeniForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            closeHlasovani();
            // The vote left with the window must not be taken for an open one at the next opening.
            SocketClient.State.SetUsneseniDatatable(null, false);
            Program.ShromazdeniForm = null;
            SunVoteClient.Disconnect();
            SocketClientMode.Disconnect();
            SocketClient.Disconnect();
            if (_prezentationForm != null && !_prezentationForm.IsDisposed)
            {
                _prezentationForm.Close();
            }
        }

        /// <summary>
        /// The light version may change a meeting only up to its day: a meeting dated before today
        /// is refused with a message.
        /// </summary>
        public bool IsShromazdeniExpired()
        {
            if (Program.DateLimitationEnabled && Shromazdeni.date.Date < DateTime.Today)
            {
                MetroMessageBox.Show(this, "Shromáždění již proběhlo a nelze ho měnit.", "Shromáždění nelze upravit.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }
            return false;
        }

        /// <summary>
        /// With false the menu items are built again from the database (points or resolutions were
        /// added, deleted or voted); with true the same items only get their names and finished
        /// marks redrawn (a point renamed or reopened).
        /// </summary>
        public void RegenerateLeftMenu(bool onlyTexts)
        {
            BodyProgramu = Program.DatabaseConnection.Table<ShromazdeniProgramPoint>().OrderBy(t => t.position).ToList();
            SocketClient.State.PocetBodu = BodyProgramu.Count;

            if (!onlyTexts)
            {
                leftMenu.Controls.Clear();
                for (int i = 0; i <= BodyProgramu.Count; i++)
                {
                    MetroTile tile = new MetroTile { Width = 265, Height = 60, TextAlign = System.Drawing.ContentAlignment.MiddleLeft, Cursor = Cursors.Hand, UseSelectable = true };
                    tile.Click += menuTile_Click;
                    leftMenu.Controls.Add(tile);
                }
            }

            // The first item is the attendance list; a finished point is marked with a tick and
            // the shown part is blue.
            for (int i = 0; i < leftMenu.Controls.Count; i++)
            {
                MetroTile tile = (MetroTile)leftMenu.Controls[i];
                ShromazdeniProgramPoint bod = i == 0 ? null : BodyProgramu[i - 1];
                tile.Tag = bod;
                tile.Text = bod == null ? "Prezenční listina" : bod.position + ". " + bod.name + (bod.finished != null ? " ✓" : "");
                bool shown = bod == null ? _shownPart == Prezencka : _shownPart is BodProgramu && _bodProgramu.ProgramPoint.id_local == bod.id_local;
                tile.Style = shown ? MetroColorStyle.Blue : MetroColorStyle.Silver;
                tile.Refresh();
            }

            completeButton.Visible = _shownPart is BodProgramu || otevreneHlasovani() != null;
            if (otevreneHlasovani() == null)
            {
                completeButton.Text = "DOKONČIT BOD";
                completeButton.Style = MetroColorStyle.Default;
            }
        }

        /// <summary>
        /// The shown point is done (its last resolution was voted, or the action tile completed
        /// it): it is marked finished and the next unfinished point after it is opened.
        /// </summary>
        public void NextProgramPoint()
        {
            ShromazdeniProgramPoint bod = _bodProgramu.ProgramPoint;
            bod.finished = DateTime.Now;
            Program.DatabaseConnection.Update(bod);

            ShromazdeniProgramPoint next = BodyProgramu.FirstOrDefault(t => t.position > bod.position && t.finished == null);
            if (next != null)
            {
                showBodProgramu(next);
            }
            else
            {
                RegenerateLeftMenu(true);
                SocketClient.StateChanged();
            }
        }

        public void ShowPrezencka()
        {
            if (Prezencka == null)
            {
                Prezencka = new PrezenckaControl(this) { Dock = DockStyle.Fill };
            }
            showPart(Prezencka);
            SocketClient.State.SetShromazdeniProgramPoint(null);
            RegenerateLeftMenu(true);
        }

        private void showBodProgramu(ShromazdeniProgramPoint bod)
        {
            if (_bodProgramu == null)
            {
                _bodProgramu = new BodProgramu { Dock = DockStyle.Fill };
            }
            showPart(_bodProgramu);
            _bodProgramu.Init(this, bod);
            RegenerateLeftMenu(true);
        }

        private void showPart(System.Windows.Forms.Control part)
        {
            closeHlasovani();
            SocketClient.State.Finished = false;
            contentPanel.Controls.Clear();
            contentPanel.Controls.Add(part);
            _shownPart = part;
        }

        /// <summary>
        /// An open vote is left when its part is: its keypads and polling stop and it is removed.
        /// </summary>
        private void closeHlasovani()
        {
            HlasovaniControl hlasovani = otevreneHlasovani();
            if (hlasovani != null)
            {
                hlasovani.BeforeClose();
                if (_shownPart is BodProgramu)
                {
                    _bodProgramu.HideUsneseni();
                }
                else
                {
                    Prezencka.HideHlasovaniZastupce();
                }
            }
        }

        private void menuTile_Click(object sender, EventArgs e)
        {
            ShromazdeniProgramPoint bod = (ShromazdeniProgramPoint)((MetroTile)sender).Tag;
            if (bod == null)
            {
                ShowPrezencka();
            }
            else
            {
                showBodProgramu(bod);
            }
        }

        public MetroTile GetCompleteButton()
        {
            completeButton.Visible = true;
            return completeButton;
        }

        /// <summary>
        /// The vote shown on the right: a resolution of the agenda point, or on the attendance list
        /// the vote about a joint unit's representative, which is the resolution the phones show.
        /// </summary>
        private HlasovaniControl otevreneHlasovani()
        {
            if (_shownPart is BodProgramu)
            {
                return BodProgramu.Hlasovani;
            }
            return SocketClient.State.GetUsneseniDatatable()?.HlasovaniForm;
        }

        /// <summary>
        /// With a vote open the tile starts, ends or leaves it; on an agenda point it completes
        /// the point.
        /// </summary>
        private void completeButton_Click(object sender, EventArgs e)
        {
            if (IsShromazdeniExpired())
            {
                return;
            }

            if (otevreneHlasovani() != null)
            {
                otevreneHlasovani().ActionButton_Click();
            }
            else
            {
                NextProgramPoint();
            }
        }

        public PictureBox GetVoteButtonsIcon()
        {
            return voteButtonsIcon;
        }

        private void voteButtonsIcon_Click(object sender, EventArgs e)
        {
            if (SunVoteClient.Enabled)
            {
                SunVoteClient.Disconnect();
            }
            else
            {
                using (var form = new SunVoteSettingsForm(this))
                {
                    Program.ShowForm(this, form);
                }
            }
        }

        private void voteButtonsIcon_MouseEnter(object sender, EventArgs e)
        {
            toolTip.SetToolTip(voteButtonsIcon, SunVoteClient.Title ?? "Zapnout hlasování přes tlačítka.");
        }

        public void ConnectToSunVote()
        {
            SunVoteClient.Connect(this);
        }

        /// <summary>
        /// One tile per base station, green while it is connected; called from the keypad SDK's
        /// threads.
        /// </summary>
        public void SetBaseIconState(string baseId, bool connected, string stateText)
        {
            Invoke(new MethodInvoker(() =>
            {
                MetroTile icon = iconsPanel.Controls.OfType<MetroTile>().FirstOrDefault(t => t.Name == "base" + baseId);
                if (icon == null)
                {
                    icon = new MetroTile { Name = "base" + baseId, Text = "Stanice " + baseId, Width = 110, Height = 40, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };
                    iconsPanel.Controls.Add(icon);
                }
                icon.Style = connected ? MetroColorStyle.Green : MetroColorStyle.Orange;
                toolTip.SetToolTip(icon, stateText);
                icon.Refresh();
            }));
        }

        /// <summary>
        /// Called from the hub connection's threads.
        /// </summary>
        public void RefreshClientModeIcon()
        {
            Invoke(new MethodInvoker(() =>
            {
                if (!SocketClientMode.IsEnabled())
                {
                    clientModeIcon.Text = "Klient: vypnuto";
                    clientModeIcon.Style = MetroColorStyle.Silver;
                }
                else if (SocketClientMode.IsConnected())
                {
                    clientModeIcon.Text = "Klient: připojeno";
                    clientModeIcon.Style = MetroColorStyle.Green;
                }
                else
                {
                    clientModeIcon.Text = "Klient: připojuji";
                    clientModeIcon.Style = MetroColorStyle.Orange;
                }
                clientModeIcon.Refresh();
            }));
        }

        /// <summary>
        /// Client mode joins the hub of the main station found in the local network.
        /// </summary>
        private void clientModeIcon_Click(object sender, EventArgs e)
        {
            if (SocketClientMode.IsEnabled())
            {
                SocketClientMode.Disconnect();
                return;
            }

            string ip = SocketClientMode.DetectServerIp();
            if (ip == null)
            {
                MetroMessageBox.Show(this, "Hlavní stanice nebyla v síti nalezena.", "Nelze se připojit.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                SocketClientMode.Connect(ip);
            }
        }

        /// <summary>
        /// The presentation opens on the first screen that is not the primary one, if any.
        /// </summary>
        private void prezentationIcon_Click(object sender, EventArgs e)
        {
            if (_prezentationForm != null && !_prezentationForm.IsDisposed)
            {
                _prezentationForm.Close();
            }
            _prezentationForm = new PrezentationForm(Screen.AllScreens.FirstOrDefault(s => !s.Primary) ?? Screen.PrimaryScreen);
            _prezentationForm.Show();
        }

        private void finishIcon_Click(object sender, EventArgs e)
        {
            SocketClient.State.SetFinishPage();
            using (var form = new FinishForm())
            {
                Program.ShowForm(this, form);
            }
        }

        /// <summary>
        /// The printer is chosen first; the agenda point shown is then printed on it.
        /// </summary>
        private void printIcon_Click(object sender, EventArgs e)
        {
            using (var form = new SelectPrinterForm())
            {
                Program.ShowForm(this, form);
            }
            if (PrinterEnabledName != null && _shownPart is BodProgramu)
            {
                _bodProgramu.Print();
            }
        }

        private MetroTile toolbarTile(string text, EventHandler click)
        {
            MetroTile tile = new MetroTile { Text = text, Width = 130, Height = 40, TextAlign = System.Drawing.ContentAlignment.MiddleCenter, Cursor = Cursors.Hand, UseSelectable = true };
            tile.Click += click;
            return tile;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip = new ToolTip(this.components);
            this.contentPanel = new Panel { Dock = DockStyle.Fill };
            this.leftMenu = new FlowLayoutPanel { Name = "leftMenu", Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
            this.completeButton = new MetroTile { Dock = DockStyle.Bottom, Height = 80, TileTextFontSize = MetroTileTextSize.Tall, TextAlign = System.Drawing.ContentAlignment.MiddleCenter, Cursor = Cursors.Hand, UseSelectable = true };
            this.completeButton.Click += new EventHandler(this.completeButton_Click);
            this.leftPanel = new Panel { Dock = DockStyle.Left, Width = 300 };
            this.leftPanel.Controls.Add(this.leftMenu);
            this.leftPanel.Controls.Add(this.completeButton);

            this.voteButtonsIcon = new PictureBox { Image = global::Shromazdeni.Properties.Resources.voting_disabled, SizeMode = PictureBoxSizeMode.Zoom, Width = 40, Height = 40, Cursor = Cursors.Hand };
            this.voteButtonsIcon.Click += new EventHandler(this.voteButtonsIcon_Click);
            this.voteButtonsIcon.MouseEnter += new EventHandler(this.voteButtonsIcon_MouseEnter);
            this.clientModeIcon = toolbarTile("Klient: vypnuto", this.clientModeIcon_Click);
            this.clientModeIcon.Style = MetroColorStyle.Silver;
            this.iconsPanel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft };
            this.iconsPanel.Controls.Add(toolbarTile("Tisk bodu", this.printIcon_Click));
            this.iconsPanel.Controls.Add(toolbarTile("Dokončit", this.finishIcon_Click));
            this.iconsPanel.Controls.Add(toolbarTile("Prezentace", this.prezentationIcon_Click));
            this.iconsPanel.Controls.Add(this.clientModeIcon);
            this.iconsPanel.Controls.Add(this.voteButtonsIcon);
            this.logoPictureBox = new PictureBox { Dock = DockStyle.Left, Width = 200, SizeMode = PictureBoxSizeMode.Zoom };
            this.toolbarPanel = new Panel { Dock = DockStyle.Top, Height = 50 };
            this.toolbarPanel.Controls.Add(this.iconsPanel);
            this.toolbarPanel.Controls.Add(this.logoPictureBox);

            this.ClientSize = new System.Drawing.Size(1280, 800);
            this.Controls.Add(this.contentPanel);
            this.Controls.Add(this.leftPanel);
            this.Controls.Add(this.toolbarPanel);
            this.Name = "ShromazdeniForm";
            this.Style = MetroColorStyle.Default;
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.ShromazdeniForm_Load);
            this.FormClosed += new FormClosedEventHandler(this.ShromazdeniForm_FormClosed);
        }
    }
}

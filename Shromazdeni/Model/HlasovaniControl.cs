/*
 * Runs the vote on one resolution: it shows the resolution text read-only, lists the attendance
 * rows with their votes, and draws a pie chart of votes weighted by each unit's pocet_jednotek.
 * The resolution model's State moves from Usneseni to Hlasovani to Vysledek through
 * ActionButton_Click, and checkHlasovaniState reconfigures the screen, the borrowed action button,
 * SunVoteClient and a polling thread for each state. Every method here uses the same vote
 * integers: 0 against, 1 for, 2 abstain, 3 not yet voted. HlasovaniForm_Load must run before
 * anything reads listViewObjects, and ReloadPocetJednotek must refresh the static
 * HlasovaniModelDatatable.PocetJednotekCelkem before updateChart uses it.
 */
using LiveCharts.Wpf;
using LiveCharts;
using Shromazdeni.Control;
using Shromazdeni.Controls.Other;
using Shromazdeni.Model.Database;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Shromazdeni.Forms;
using MetroFramework;

namespace Shromazdeni.Model
{
    public partial class HlasovaniControl : MetroFramework.Controls.MetroUserControl
    {
        /// <summary>
        /// Resolution being voted on; its State decides which branch almost every method takes, and
        /// Initialize points its HlasovaniForm back at this control.
        /// </summary>
        UsneseniModelDatatable _usneseniModelDatatable;

        /// <summary>
        /// One row per attendance entry, rebuilt in HlasovaniForm_Load and bound as the WPF list's
        /// ItemsSource; every vote count and bulk action reads from it.
        /// </summary>
        public List<HlasovaniModelDatatable> listViewObjects = new List<HlasovaniModelDatatable>();

        /// <summary>
        /// Set only by the program-point constructor; when null, a reset leaves no program point to
        /// reopen.
        /// </summary>
        private Database.ShromazdeniProgramPoint _programPoint;

        /// <summary>
        /// Each of these four collections holds exactly one value that a pie slice is bound to;
        /// updateChart overwrites index 0, so the initial single 0 must stay.
        /// </summary>
        public ChartValues<double> zdrzeliSeChartValues = new ChartValues<double> { 0 };
        public ChartValues<double> proChartValues = new ChartValues<double> { 0 };
        public ChartValues<double> protiChartValues = new ChartValues<double> { 0 };
        public ChartValues<double> nehlasovalChartValues = new ChartValues<double> { 0 };

        /// <summary>
        /// Shows the resolution HTML; Initialize makes it read-only and routes clicks on it to
        /// htmlEditorClick.
        /// </summary>
        private Control.WysiwygControl wysiwygEditor = new WysiwygControl();

        private System.Windows.Controls.ListView _hlasovaniListView;

        /// <summary>
        /// The completion button owned by the parent form; checkHlasovaniState rewrites its text
        /// and colour for each state.
        /// </summary>
        private MetroFramework.Controls.MetroTile actionButton;

        private ShromazdeniForm _shromazdeniForm;

        /// <summary>
        /// Called when the action button is pressed after the result is shown, letting the host
        /// move on.
        /// </summary>
        public System.Action OnFinishAction;

        /// <summary>
        /// Background poller that flushes vote changes while State is Hlasovani;
        /// checkHlasovaniState starts it only if none is alive.
        /// </summary>
        private Thread _checkChangeHlasovaniThread;
        /// <summary>
        /// Holds the simulated keypad threads started by HlasovaniThreadTest.
        /// </summary>
        private List<Thread> _threads = new List<Thread>();

        /// <summary>
        /// Used when the resolution belongs to a program point, so a reset can clear that point's
        /// finished time.
        /// </summary>
        public HlasovaniControl(UsneseniModelDatatable usneseniModelDatatable, ShromazdeniForm shromazdeniForm, Database.ShromazdeniProgramPoint programPoint)
        {
            _programPoint = programPoint;
            Initialize(usneseniModelDatatable, shromazdeniForm);
        }

        /// <summary>
        /// Builds the same screen without a program point, so _programPoint stays null.
        /// </summary>
        public HlasovaniControl(UsneseniModelDatatable usneseniModelDatatable, ShromazdeniForm shromazdeniForm, Database.BytovaJednotka bytovaJednotka)
        {
            Initialize(usneseniModelDatatable, shromazdeniForm);
        }

        /// <summary>
        /// InitializeComponent has to run first, because every later line touches designer
        /// controls. The borders on the seven vote and reset tiles are rounded here, while the two
        /// header tiles are rounded on every resize.
        /// </summary>
        private void Initialize(UsneseniModelDatatable usneseniModelDatatable, ShromazdeniForm shromazdeniForm)
        {
            InitializeComponent();

            wysiwygEditor.Dock = DockStyle.Fill;

            // Headline reads as the position name followed by the evaluation text in parentheses.
            usneseniHeadline.Text = usneseniModelDatatable.GetUsneseniPositionName() + " (" + usneseniModelDatatable.GetUsneseni().GetHodnoceniText() + ")";
            _usneseniModelDatatable = usneseniModelDatatable;
            usneseniModelDatatable.HlasovaniForm = this;
            this._shromazdeniForm = shromazdeniForm;

            actionButton = shromazdeniForm.GetCompleteButton();
            pieChart1.Visible = true;

            MainForm.RoundedBorders(chosenAbstain, 4, false);
            MainForm.RoundedBorders(chosenAgainst, 4, false);
            MainForm.RoundedBorders(chosenFor, 4, false);
            MainForm.RoundedBorders(chosenAbstainAll, 4, false);
            MainForm.RoundedBorders(chosenAgainstAll, 4, false);
            MainForm.RoundedBorders(chosenForAll, 4, false);
            MainForm.RoundedBorders(resetUsneseniButton, 4, false);
            wysiwygEditor.Editor.SetAsReadOnly();
            // A click on the read-only text opens the same editor as a click on the headline tile.
            wysiwygEditor.Editor.clickDocumentHandler += htmlEditorClick;
            wysiwygEditor.Html = _usneseniModelDatatable.GetUsneseni().text;
            textPanel.Controls.Add(wysiwygEditor);

            _hlasovaniListView = hlasovaniListControl.ListView;
            // Clicks on a row's vote buttons in the list arrive in HlasovatButtonClick.
            hlasovaniListControl.ButtonClickHander = HlasovatButtonClick;
        }

        /// <summary>
        /// Opens the resolution editor unless the meeting has expired. After Program.ShowForm
        /// returns, it reloads the text and headline from the same usneseni object, which lets
        /// edits made in the form appear. It then recomputes unit totals and the chart, because the
        /// edit may change the voting type or threshold, and pushes state and vote data to
        /// SocketClient.
        /// </summary>
        void htmlEditorClick(object sender, EventArgs e)
        {
            if(Program.ShromazdeniForm.IsShromazdeniExpired())
            {
                return;
            }

            var usneseni = _usneseniModelDatatable.GetUsneseni();
            using (var form = new UsneseniForm(usneseni))
            {
                Program.ShowForm(_shromazdeniForm, form, false);
                wysiwygEditor.Html = usneseni.text;
                usneseniHeadline.Text = _usneseniModelDatatable.GetUsneseniPositionName() + " (" + usneseni.GetHodnoceniText() + ")";
                ReloadPocetJednotek();
                updateChart();
                SocketClient.StateChanged();
                SocketClient.UpdateHlasovaniData();
            }
        }

        /// <summary>
        /// Passes the resolution's own rule through, so callers such as ActionButton_Click can test
        /// it.
        /// </summary>
        public bool IsAllowHlasovani()
        {
            return _usneseniModelDatatable.IsAllowHlasovani();
        }

        /// <summary>
        /// Puts the layout in line with State. When voting is not allowed or has not started, the
        /// text row fills the left column and all vote tiles are hidden. While voting, the text row
        /// shrinks to 300 px, the vote and reset tiles show, SunVoteClient starts and the poller
        /// thread is ensured. In any later state, only the result labels and reset stay visible and
        /// SunVoteClient stops.
        /// </summary>
        private void checkHlasovaniState()
        {
            if (!IsAllowHlasovani())
            {
                tableLayoutLeft.RowStyles[1].SizeType = SizeType.Percent;
                tableLayoutLeft.RowStyles[1].Height = 100;
                // Row index 3 is the fourth row style the designer adds; its height is switched
                // between 0 and 100 together with the text row.
                tableLayoutLeft.RowStyles[3].Height = 0;
                resultsFlow.Visible = resetUsneseniButton.Visible = chosenAgainstAll.Visible = chosenAbstainAll.Visible = chosenForAll.Visible = chosenAgainst.Visible = chosenAbstain.Visible = chosenFor.Visible = false;
                actionButton.Text = "NELZE HLASOVAT";
                actionButton.Style = MetroFramework.MetroColorStyle.Silver;
            }
            else if (_usneseniModelDatatable.State == UsneseniModelData.UsneseniModelDataState.Usneseni)
            {
                tableLayoutLeft.RowStyles[1].SizeType = SizeType.Percent;
                tableLayoutLeft.RowStyles[1].Height = 100;
                tableLayoutLeft.RowStyles[3].Height = 0;
                resultsFlow.Visible = resetUsneseniButton.Visible = chosenAgainstAll.Visible = chosenAbstainAll.Visible = chosenForAll.Visible = chosenAgainst.Visible = chosenAbstain.Visible = chosenFor.Visible = false;
                actionButton.Text = "ZAČÍT HLASOVAT";
                actionButton.Style = MetroFramework.MetroColorStyle.Default;
            }
            else if (_usneseniModelDatatable.State == UsneseniModelData.UsneseniModelDataState.Hlasovani)
            {
                tableLayoutLeft.RowStyles[1].SizeType = SizeType.Absolute;
                tableLayoutLeft.RowStyles[1].Height = 300;
                tableLayoutLeft.RowStyles[3].Height = 100;
                actionButton.Text = "UKONČIT HLASOVÁNÍ";
                actionButton.Style = MetroFramework.MetroColorStyle.Orange;
                resultsFlow.Visible = false;
                chosenForAll.Visible = chosenAbstainAll.Visible = chosenAgainstAll.Visible = resetUsneseniButton.Visible  = chosenAbstain.Visible = chosenFor.Visible = chosenAgainst.Visible = true;
                // Starts the keypad session for this control each time this branch runs, including
                // after a reset and restart.
                SunVoteClient.StartVote(this);

                // Prevents a second poller. If voting restarts within 500 ms of a reset, the old
                // thread may still be sleeping; it then sees Hlasovani again and continues in
                // place of a new one.
                if (_checkChangeHlasovaniThread == null || !_checkChangeHlasovaniThread.IsAlive)
                {
                    _checkChangeHlasovaniThread = new Thread(() => { SaveChangedHlasovaniThread(); });
                    _checkChangeHlasovaniThread.Name = "CheckAndSaveHlasovani";
                    _checkChangeHlasovaniThread.Start();
                }
            }
            else
            {
                actionButton.Text = "POKRAČOVAT";
                actionButton.Style = MetroFramework.MetroColorStyle.Green;
                resultsFlow.Visible = resetUsneseniButton.Visible = true;
                chosenAgainstAll.Visible = chosenAbstainAll.Visible = chosenForAll.Visible = chosenAgainst.Visible = chosenAbstain.Visible = chosenFor.Visible = false;
                SunVoteClient.StopVote();
            }

            actionButton.Update();
        }

        /// <summary>
        /// Returns a two-element list of row count and unit sum for one vote state, counting only
        /// rows present at the start. Example: two rows with 3 and 5 units give {2, 8}. Callers use
        /// index 1.
        /// </summary>
        private List<int> GetJednotkyForState(int state)
        {
            var pocetJednotek = 0;
            var pocetZastupitelu = 0;
            var listForState = GetHlasovaniListForState(state);
            foreach (var hlasovaniObj in listForState)
            {
                pocetJednotek += hlasovaniObj.PrezenckaModel.Bj.pocet_jednotek;
                pocetZastupitelu++;
            }

            return new List<int> { pocetZastupitelu, pocetJednotek };
        }

        /// <summary>
        /// Selects the rows whose State equals the given vote and then drops those that
        /// jePritomenPoStartu rejects. Both branches of the condition build the list the same way.
        /// </summary>
        private List<HlasovaniModelDatatable> GetHlasovaniListForState(int state)
        {
            List<HlasovaniModelDatatable> originalList;
            List<HlasovaniModelDatatable> returnList = new List<HlasovaniModelDatatable>();
            if (state == 3 && _usneseniModelDatatable.GetUsneseni().typ_hlasovani == 1)
            {
                originalList = listViewObjects.Where(t => t.State == state).ToList();
            }
            else
            {
                originalList = listViewObjects.Where(t => t.State == state).ToList();
            }

            foreach (var item in originalList)
            {
                if (jePritomenPoStartu(item))
                {
                    returnList.Add(item);
                }
            }
            return returnList;
        }

        /// <summary>
        /// Stores the total that updateChart divides by into a static shared with every
        /// HlasovaniModelDatatable. For TypHlasovani 0 it is the units of rows present at the
        /// start, summed across all four states. For other types it is the units of every
        /// attendance object, present or not, so absent units end up in the not-voted slice.
        /// </summary>
        private void ReloadPocetJednotek()
        {
            if (_usneseniModelDatatable.TypHlasovani == 0)
            {
                HlasovaniModelDatatable.PocetJednotekCelkem = GetJednotkyForState(0)[1] + GetJednotkyForState(1)[1] + GetJednotkyForState(2)[1] + GetJednotkyForState(3)[1];
            }
            else
            {
                var zasupitele = _usneseniModelDatatable.GetHlasovaniObjects();
                int jednotky = 0;

                foreach (var zastupitel in zasupitele)
                {
                    jednotky += zastupitel.Bj.pocet_jednotek;
                }

                HlasovaniModelDatatable.PocetJednotekCelkem = jednotky;
            }
        }

        /// <summary>
        /// Decides whether a row takes part. Once the resolution is past Usneseni and has a start
        /// time, the attendance log decides: the last arrival at or before the start must exist,
        /// and the first departure after it must not come before the start. Example: arrival at
        /// 9:00, departure at 9:30, start at 10:00 gives false. Arrival at 9:00, departure at 10:30
        /// gives true. Otherwise the row's current active flag decides.
        /// </summary>
        private bool jePritomenPoStartu(HlasovaniModelDatatable o)
        {
            var us = _usneseniModelDatatable.GetUsneseni();
            if(_usneseniModelDatatable.State > UsneseniModelData.UsneseniModelDataState.Usneseni && us.started != null)
            {
                // Takes the last matching entry in the order that Prezence holds its entries.
                var lastPrichod = o.PrezenckaModel.Prezence.LastOrDefault(t => t.prichod == 1 && t.created <= us.started);
                if(lastPrichod == null)
                {
                    return false;
                }

                var firstOdchod = o.PrezenckaModel.Prezence.FirstOrDefault(t => t.prichod == 0 && t.created > lastPrichod.created);
                if(firstOdchod != null && firstOdchod.created < us.started)
                {
                    return false;
                }
            }
            else if(!o.active)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Joins each attendance object with its stored vote for this resolution by unit id; a row
        /// without a stored vote gets null. It then installs the list filter, computes totals,
        /// builds the chart series and sizes their fonts. Totals must come before the first
        /// updateChart. checkHlasovaniState runs last because it may start SunVoteClient and the
        /// poller.
        /// </summary>
        private void HlasovaniForm_Load(object sender, EventArgs e)
        {
            List<PrezenckaModelDatatable> prezencka = _usneseniModelDatatable.GetHlasovaniObjects();

            var usneseni = _usneseniModelDatatable.GetUsneseni();
            // Matches both the server id and the local id, so only votes tied to this exact
            // resolution record are loaded.
            var hlasovani = Program.DatabaseConnection.Table<Database.Hlasovani>().Where(t => t.id_usneseni == usneseni.id && t.id_usneseni_local == usneseni.id_local).ToList();
            listViewObjects = new List<HlasovaniModelDatatable>();
            foreach (PrezenckaModelDatatable prezenckaItem in prezencka)
            {
                var h = hlasovani.Where(t => t.id_bytova_jednotka == prezenckaItem.Bj.id).FirstOrDefault();
                listViewObjects.Add(new HlasovaniModelDatatable(prezenckaItem, h, _shromazdeniForm.Shromazdeni, _usneseniModelDatatable, this));
            }

            _hlasovaniListView.ItemsSource = listViewObjects;

            // Row filter for the list. A row first has to pass the presence check, then every
            // non-empty search box. With representatives enabled, a number such as 12 must appear
            // as "(12)" in the representative text; other input is matched as a lowercase
            // substring with diacritics removed. With representatives disabled, the text must
            // match exactly. The voting-method box follows the number-or-substring rule, cp and
            // cislo must match exactly, and owners match as a substring.
            hlasovaniListControl.SetFilter(x =>
            {
                HlasovaniModelDatatable item = (HlasovaniModelDatatable)x;

                //zastupitel je nejdrive odchoden a pak prichodil
                if (!jePritomenPoStartu(item))
                {
                    return false;
                }

                if (hlasovaniListControl.GetSearchText("searchZastupitelTextBox") != string.Empty)
                {
                    if (Program.EnableZastupitele)
                    {
                        int zastupitelId = 0;
                        if (int.TryParse(hlasovaniListControl.GetSearchText("searchZastupitelTextBox"), out zastupitelId))
                        {
                            if (!Helper.RemoveDiacritism(item.zastupitel.ToLower()).Contains("(" + zastupitelId + ")"))
                            {
                                return false;
                            }
                        }
                        else
                        {
                            var hledanyText = Helper.RemoveDiacritism(hlasovaniListControl.GetSearchText("searchZastupitelTextBox").ToLower());
                            if (!Helper.RemoveDiacritism(item.zastupitel.ToLower()).Contains(hledanyText))
                            {
                                return false;
                            }
                        }
                    }
                    else
                    {
                        if (item.zastupitel != hlasovaniListControl.GetSearchText("searchZastupitelTextBox"))
                        {
                            return false;
                        }
                    }
                }

                if (hlasovaniListControl.GetSearchText("searchZpusobHlasovaniTextBox") != string.Empty)
                {
                    var voteNumber = 0;
                    if (int.TryParse(hlasovaniListControl.GetSearchText("searchZpusobHlasovaniTextBox"), out voteNumber))
                    {
                        if (!Helper.RemoveDiacritism(item.zpusob_hlasovani.ToLower()).Contains("(" + voteNumber + ")"))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        var hledanyText = Helper.RemoveDiacritism(hlasovaniListControl.GetSearchText("searchZpusobHlasovaniTextBox").ToLower());
                        if (!Helper.RemoveDiacritism(item.zpusob_hlasovani.ToLower()).Contains(hledanyText))
                        {
                            return false;
                        }
                    }
                }

                string vlastnik = Helper.RemoveDiacritism(hlasovaniListControl.GetSearchText("searchVlastniciTextBox").ToLower());
                return (hlasovaniListControl.GetSearchText("searchCpTextBox") == string.Empty || hlasovaniListControl.GetSearchText("searchCpTextBox") == item.cp)
                    && (hlasovaniListControl.GetSearchText("searchCisloTextBox") == string.Empty || hlasovaniListControl.GetSearchText("searchCisloTextBox") == item.cislo)
                    && (vlastnik == string.Empty || Helper.RemoveDiacritism(item.vlastnici.ToLower()).Contains(vlastnik));
            });
            ReloadPocetJednotek();

            // Formats a point as its Y value followed by " -", so 5 becomes "5 -"; only the {0}
            // placeholder is used.
            Func<ChartPoint, string> labelPoint = chartPoint =>
            string.Format("{0} -", chartPoint.Y, chartPoint.Participation);

            pieChart1.Series = new SeriesCollection
            {
                new PieSeries
                {
                    Title = "Pro",
                    Values = proChartValues,
                    DataLabels = false,
                    LabelPoint = labelPoint,
                    Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(92, 184, 92)),
                },
                new PieSeries
                {
                    Title = "Proti",
                    Values = protiChartValues,
                    DataLabels = false,
                    LabelPoint = labelPoint,
                    Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 110, 64)),
                },
                new PieSeries
                {
                    Title = "Zdrželi se",
                    Values = zdrzeliSeChartValues,
                    DataLabels = false,
                    LabelPoint = labelPoint,
                    Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(254, 192, 7)),
                },
                new PieSeries
                {
                    Title = "Zatím nehlasovali",
                    Values = nehlasovalChartValues,
                    DataLabels = false,
                    LabelPoint = labelPoint,
                    Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(195, 195, 195)),
                },
            };

            pieChart1.LegendLocation = LiveCharts.LegendLocation.Bottom;
            // Scales chart text by 96 divided by the larger DPI. At 144 DPI this gives 0.667,
            // which shrinks the font and the legend and tooltip bullets; at 96 DPI nothing
            // changes.
            float textScale;
            using (Graphics g = this.CreateGraphics())
            {
                textScale = 96 / Math.Max(g.DpiX, g.DpiY);
            }

            pieChart1.Font = new Font(pieChart1.Font.FontFamily, pieChart1.Font.Size * textScale);

            DefaultLegend pieChartLegend1 = (DefaultLegend)pieChart1.DefaultLegend;
            DefaultTooltip pieChartTooltip1 = (DefaultTooltip)pieChart1.DataTooltip;

            pieChartLegend1.BulletSize *= textScale;
            pieChartTooltip1.BulletSize *= textScale;

            updateChart();

            ApplyFilter();
            HlasovaniControl_Resize(null, null);

            SocketClient.State.SetUsneseniDatatable(_usneseniModelDatatable, true);

            checkHlasovaniState();
        }

        /// <summary>
        /// Reapplies the list filter after a key is released in a search box.
        /// </summary>
        private void SearchTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            ApplyFilter();

        }

        /// <summary>
        /// Does nothing unless voting is in progress. Otherwise it sets every given row's State
        /// inside one database transaction, so the per-row setters commit together, and then
        /// refreshes the list once.
        /// </summary>
        private void SetObjectsFromList(List<HlasovaniModelDatatable> items, int vote)
        {
            if (_usneseniModelDatatable.State != UsneseniModelData.UsneseniModelDataState.Hlasovani)
            {
                return;
            }
            Program.DatabaseConnection.BeginTransaction();
            foreach (var item in items)
            {
                item.State = vote;
            }
            Program.DatabaseConnection.Commit();
            hlasovaniListControl.RefreshItems();
        }

        /// <summary>
        /// Refiltering comes from refreshing the list, which runs the predicate installed in
        /// HlasovaniForm_Load again.
        /// </summary>
        private void ApplyFilter()
        {
            hlasovaniListControl.RefreshItems();
        }

        /// <summary>
        /// Not-voted units are the stored total minus the for, against and abstain units. The pass
        /// percentage is for-units divided by the sum of all four slices over 100, which equals the
        /// total. Example: total 200 with 120 for, 30 against and 10 abstain gives 40 not voted and
        /// 60 %. A value strictly above GetPercents shows the passed label in green, so exactly 50
        /// against a threshold of 50 fails.
        /// </summary>
        private void updateChart()
        {
            var zdrzelSeData = GetJednotkyForState(2);
            var proData = GetJednotkyForState(1);
            var protiData = GetJednotkyForState(0);
            var nehlasovalData = HlasovaniModelDatatable.PocetJednotekCelkem - proData[1] - protiData[1] - zdrzelSeData[1];
            var procenta = 0f;

            if(HlasovaniModelDatatable.PocetJednotekCelkem > 0)
            {
                procenta = ((float)proData[1] / ((zdrzelSeData[1] + protiData[1] + proData[1] + nehlasovalData) / 100f));
            }
            else
            {
                // With a total of 0 the percentage stays 0, and not-voted is set to 1 so the pie
                // still draws a grey slice; the share label then reads "0 / 1".
                nehlasovalData = 1;
            }

            zdrzeliSeChartValues[0] = zdrzelSeData[1];
            proChartValues[0] = proData[1];
            protiChartValues[0] = protiData[1];
            nehlasovalChartValues[0] = nehlasovalData;

            if (procenta > _usneseniModelDatatable.GetUsneseni().GetPercents())
            {
                metroLabel4.Visible = false;
                metroLabel2.Visible = true;
            }
            else
            {
                metroLabel4.Visible = true;
                metroLabel2.Visible = false;
            }

            pieChartInside1.Percents = procenta.ToString("0.##") + "%";
            // Shows for-units over the slice sum, for example "120 / 200".
            pieChartInside1.Shares = proData[1].ToString() + " / " + (proData[1] + zdrzelSeData[1] + protiData[1] + nehlasovalData).ToString();

            if (procenta > _usneseniModelDatatable.GetUsneseni().GetPercents())
            {
                pieChartInside1.PercentsLabel.ForeColor = Color.FromArgb(92, 184, 92);
            }
            else
            {
                pieChartInside1.PercentsLabel.ForeColor = Color.FromArgb(255, 110, 64);
            }
        }

        /// <summary>
        /// Records one vote from a list row. It refuses when the meeting has expired, before voting
        /// starts (with a different message when the present shares are below half) and after the
        /// result. The row comes in as sender and the vote integer as the routed event's Source.
        /// When the row's representative group holds several rows, Yes applies the vote to the
        /// whole group, No to this row only, and Cancel does nothing.
        /// </summary>
        private void HlasovatButtonClick(object sender, EventArgs e)
        {
            if(Program.ShromazdeniForm.IsShromazdeniExpired())
            {
                return;
            }

            if (_usneseniModelDatatable.State == UsneseniModelData.UsneseniModelDataState.Usneseni)
            {
                if (!Program.ShromazdeniForm.Prezencka.AllowHlasovani())
                {
                    MetroMessageBox.Show(this, "Není přítomna nutná polovina podílů bytových jednotek, vraťte se na prezenční listinu.", "Nejste usnášeníschopní", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                else
                {
                    MetroMessageBox.Show(this, "Hlasováni ještě nezačalo. Musíte nejdříve kliknout na tlačítko 'ZAČÍT HLASOVAT'.", "Nelze hlasovat.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                return;
            }
            else if (_usneseniModelDatatable.State > UsneseniModelData.UsneseniModelDataState.Hlasovani)
            {
                MetroMessageBox.Show(this, "Usnesení již bylo odhlasováno. Můžete resetovat hlasování a odhlasovat znovu.", "Nelze hlasovat.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            System.Windows.RoutedEventArgs routedEvent = e as System.Windows.RoutedEventArgs;

            var o = (HlasovaniModelDatatable)sender;
            int vote = (int)routedEvent.Source;

            // Checks the row's current active flag, not its presence at the start.
            if (!o.PrezenckaModel.active)
            {
                MetroMessageBox.Show(this, "Vlastník již není přítomen.", "Nelze hlasovat.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // The group is taken from every row in listViewObjects, without the presence filter.
            var zastupitelsObjects = listViewObjects.Where(t => t.PrezenckaModel.group_id == o.PrezenckaModel.group_id);
            if (zastupitelsObjects.Count() > 1)
            {
                DialogResult result = MetroMessageBox.Show(this, " ", "Zastupitel má přiřazeno více bytových jednotek.", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (DialogResult.Cancel == result)
                {
                    return;
                }

                if (DialogResult.No == result)
                {
                    UpdateObject(o, vote);
                }
                else
                {
                    SetObjectsFromList(zastupitelsObjects.ToList(), vote);
                }
            }
            else
            {
                UpdateObject(o, vote);
            }

            updateChart();
            SocketClient.UpdateHlasovaniData();
        }

        /// <summary>
        /// Sets a single row through its State setter and redraws the list; the callers update the
        /// chart themselves.
        /// </summary>
        private void UpdateObject(HlasovaniModelDatatable o, int state)
        {
            o.State = state;
            hlasovaniListControl.RefreshItems();
        }

        /// <summary>
        /// Meant to be called from other threads: Invoke runs the loop on the UI thread and blocks
        /// the caller until it finishes. It uses OnlySetState and does not refresh the list or the
        /// chart; the poller's next pass handles that.
        /// </summary>
        public void UpdateObjectsAsync(IEnumerable<HlasovaniModelDatatable> objs, int state)
        {
            Invoke(new MethodInvoker(delegate
            {
                Console.WriteLine("Set state to " + objs.Count().ToString() + " objects");
                foreach (var o in objs)
                {
                    o.OnlySetState(state);
                }
            }));
        }

        /// <summary>
        /// Asks HlasovaniModelDatatable to persist pending changes and refreshes the list, chart
        /// and socket data only when that returned at least one item.
        /// </summary>
        private void SaveChangedHlasovani()
        {
            if (HlasovaniModelDatatable.SaveChangedHlasovani().Count > 0)
            {
                hlasovaniListControl.RefreshItems();
                updateChart();
                SocketClient.UpdateHlasovaniData();
            }
        }

        /// <summary>
        /// Runs on the poller thread while State stays Hlasovani. It marshals each flush to the UI
        /// thread with Invoke and waits 500 ms between passes. Any exception, for example from
        /// Invoke after the control is gone, ends the thread silently.
        /// </summary>
        private void SaveChangedHlasovaniThread()
        {
            try
            {
                while (_usneseniModelDatatable.State == UsneseniModelData.UsneseniModelDataState.Hlasovani)
                {
                    Invoke(new MethodInvoker(delegate
                    {
                        SaveChangedHlasovani();
                    }));
                    Thread.Sleep(500);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Bulk vote from the six tiles, chosen by the tile's Name. The "zbylí" tiles touch only
        /// not-voted rows that pass the presence check, and refuse when none remain. The "všichni"
        /// tiles overwrite every row in listViewObjects, whatever its presence or current vote. An
        /// unknown name falls through with state 0 and acts on the remaining rows.
        /// </summary>
        private void allButton_Click(object sender, EventArgs e)
        {
            string description = "";
            string name = "";
            int stateToSet = 0;
            bool allObjects = false;

            switch (((MetroFramework.Controls.MetroTile)sender).Name)
            {
                case "chosenFor":
                    description = "\"pro\"";
                    name = "zbylí";
                    stateToSet = 1;
                    break;
                case "chosenAgainst":
                    description = "\"proti\"";
                    name = "zbylí";
                    stateToSet = 0;
                    break;
                case "chosenAbstain":
                    description = "\"zdržel se\"";
                    name = "zbylí";
                    stateToSet = 2;
                    break;
                case "chosenForAll":
                    description = "\"pro\"";
                    name = "všichni";
                    stateToSet = 1;
                    allObjects = true;
                    break;
                case "chosenAgainstAll":
                    description = "\"proti\"";
                    name = "všichni";
                    stateToSet = 0;
                    allObjects = true;
                    break;
                case "chosenAbstainAll":
                    description = "\"zdržel se\"";
                    name = "všichni";
                    stateToSet = 2;
                    allObjects = true;
                    break;
                default:
                    break;
            }

            List<HlasovaniModelDatatable> hlasovaniNotSelected = new List<HlasovaniModelDatatable>();

            if (!allObjects)
            {
                hlasovaniNotSelected = GetHlasovaniListForState(3);
                if (hlasovaniNotSelected.Count == 0)
                {
                    MetroMessageBox.Show(this, "Za zbylí již nelze hlasovat, všichni již hlasovali.", "Všichni již hlasovali.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }

            if (DialogResult.No == MetroMessageBox.Show(this, "Chcete opravdu nastavit, že " + name + " hlasují " + description + "?", "Opravdu chcete pokračovat?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                return;
            }

            if (allObjects)
            {
                // SetObjectsFromList applies nothing outside the voting state, but the chart,
                // filter and socket notification below still run.
                SetObjectsFromList(listViewObjects, stateToSet);
            }
            else
            {
                SetObjectsFromList(hlasovaniNotSelected, stateToSet);
            }

            updateChart();
            ApplyFilter();
            SocketClient.StateChanged();
        }

        /// <summary>
        /// Stops the keypad session before the control is left.
        /// </summary>
        public void BeforeClose()
        {
            SunVoteClient.StopVote();
        }

        /// <summary>
        /// Simulates keypad votes. It takes one attendance row per distinct buttonVoteId and skips
        /// ids of 0 or less. For each, a thread waits a random 0 to 5000 ms and sends key A, B or C
        /// for random choice 0, 1 or 2, with status "3" and a key time derived from the current
        /// millisecond plus one.
        /// </summary>
        public void HlasovaniThreadTest()
        {
            foreach (PrezenckaModelDatatable p in Program.ShromazdeniForm.Prezencka.tableRows.GroupBy(p => p.buttonVoteId).Select(t => t.First()).ToList())
            {
                // Seeded apart: instances made in one tick would otherwise share a seed.
                Random rand = new System.Random(Guid.NewGuid().GetHashCode());
                double keytime = DateTime.Now.Millisecond;
                if (p.buttonVoteId > 0)
                {
                    _threads.Add(new Thread(() =>
                    {
                        keytime++;
                        var choice = rand.Next(0, 3);
                        Thread.Sleep(rand.Next(0, 5000));
                        string status = "3";
                        int buttonId = p.buttonVoteId;
                        string key;
                        switch (choice)
                        {
                            case 1:
                                key = "B";
                                break;
                            case 0:
                                key = "A";
                                break;
                            default:
                                key = "C";
                                break;
                        };

                        SunVoteClient.Choices_KeyStatus(status, buttonId, key, keytime);
                    }));
                    _threads.Last().Start();
                }
            }
        }

        /// <summary>
        /// True when the resolution is tied to no program point, by either local or server id; such
        /// votes do not stamp the meeting's start time.
        /// </summary>
        public bool IsSeparateVoting()
        {
            return (_usneseniModelDatatable.GetUsneseni().id_local_shromazdeni_program_point == 0 && _usneseniModelDatatable.GetUsneseni().id_shromazdeni_program_point == 0);
        }

        /// <summary>
        /// Advances the state. From Usneseni it starts voting, saves the resolution's start time
        /// and stamps the meeting start once. From Hlasovani it confirms, optionally shows a
        /// countdown, sets the rows that have not voted to abstain and shows the result. From any
        /// later state it closes the screen through OnFinishAction. It does nothing when voting is
        /// not allowed.
        /// </summary>
        public void ActionButton_Click()
        {
            if(!IsAllowHlasovani())
            {
                return;
            }

            if (_usneseniModelDatatable.State == UsneseniModelData.UsneseniModelDataState.Usneseni)
            {
                // State has to change before checkHlasovaniState, because that method and the
                // poller it starts both test for Hlasovani.
                _usneseniModelDatatable.State = UsneseniModelData.UsneseniModelDataState.Hlasovani;
                checkHlasovaniState();
                SocketClient.StateChanged();

                var usneseni = _usneseniModelDatatable.GetUsneseni();
                // jePritomenPoStartu switches to the attendance log from here on, measured against
                // this start time.
                usneseni.started = DateTime.Now;
                Program.DatabaseConnection.Update(usneseni);

                if(!IsSeparateVoting() && !Program.ShromazdeniForm.Shromazdeni.started.HasValue)
                {
                    Program.ShromazdeniForm.Shromazdeni.started = DateTime.Now;
                    Program.DatabaseConnection.Update(Program.ShromazdeniForm.Shromazdeni);
                }
            }
            else if (_usneseniModelDatatable.State == UsneseniModelData.UsneseniModelDataState.Hlasovani)
            {
                // Taken before the countdown, so only rows that had not voted at this moment are
                // set to abstain later.
                var notVoted = GetHlasovaniListForState(3);
                if (notVoted.Count > 0)
                {
                    if (DialogResult.No == MetroMessageBox.Show(this, "Neodhlasovalo jednotek: " + notVoted.Count.ToString() + "." + Environment.NewLine + "Budou nastaveni na 'zdržel se'.", "Chcete opravdu pokračovat?", MessageBoxButtons.YesNo, MessageBoxIcon.Hand))
                    {
                        return;
                    }
                }

                DialogResult countdownResult = DialogResult.Yes;
                // The countdown dialog appears only when both the keypads and the socket are
                // enabled; otherwise the result counts as Yes.
                if (SunVoteClient.Enabled && SocketClient.IsEnabled())
                {
                    using (DownCounterForm down = new DownCounterForm())
                    {
                        countdownResult = down.ShowDialog();
                    }
                }

                if(countdownResult == DialogResult.Yes)
                {
                    Program.DatabaseConnection.BeginTransaction();
                    foreach (var o in notVoted)
                    {
                        o.SetState(2);
                    }
                    Program.DatabaseConnection.Commit();
                    hlasovaniListControl.RefreshItems();

                    _usneseniModelDatatable.State = UsneseniModelData.UsneseniModelDataState.Vysledek;
                    checkHlasovaniState();
                    updateChart();
                    SocketClient.StateChanged();
                    SunVoteClient.StopChoices();

                    // The poller stops once State leaves Hlasovani, so this final flush saves the
                    // forced abstentions and any last changes.
                    SaveChangedHlasovani();
                }
                else
                {
                    // Cancelling the countdown leaves voting open and tells socket clients that
                    // the countdown stopped.
                    SocketClient.CancelCountDown();
                }
            }
            else
            {
                _shromazdeniForm.continueAfterUsneseni = true;
                BeforeClose();
                OnFinishAction?.Invoke();
            }
        }

        /// <summary>
        /// Fixes both header tiles to their column width plus one pixel and rounds their corners
        /// again for the new size; HlasovaniForm_Load also calls it with null arguments.
        /// </summary>
        private void HlasovaniControl_Resize(object sender, EventArgs e)
        {
            resultsTileHeader.MinimumSize = new Size(tableLayoutRight.Width + 1, resultsTileHeader.Height);
            resultsTileHeader.MaximumSize = resultsTileHeader.MinimumSize;

            usneseniHeadline.MinimumSize = new Size(tableLayoutLeft.Width + 1, usneseniHeadline.Height);
            usneseniHeadline.MaximumSize = usneseniHeadline.MinimumSize;

            MainForm.RoundedBorders(resultsTileHeader, 4,true);
            MainForm.RoundedBorders(usneseniHeadline, 4,true);
        }

        /// <summary>
        /// Erases every vote on this resolution after a confirmation. Setting State to Usneseni
        /// first makes the poller loop end; pending changes are then flushed. In one transaction it
        /// clears the program point's finished time, deletes stored votes that have a local id
        /// above 0 and detaches all vote records from the rows. It then recomputes totals, layout
        /// and chart and rebuilds the parent's left menu.
        /// </summary>
        private void resetUsneseniButton_Click(object sender, EventArgs e)
        {
            if (DialogResult.No == MetroMessageBox.Show(this, "Chcete opravdu smazat hlasy k tomuto usnesení?", "Opravdu chcete pokračovat?", MessageBoxButtons.YesNo, MessageBoxIcon.Hand))
            {
                return;
            }

            _usneseniModelDatatable.State = UsneseniModelData.UsneseniModelDataState.Usneseni;

            SaveChangedHlasovani();

            Program.DatabaseConnection.BeginTransaction();

            if (_programPoint != null)
            {
                _programPoint.finished = null;
                Program.DatabaseConnection.Update(_programPoint);
            }

            foreach (var o in listViewObjects.ToList())
            {
                if(o.Hlasovani != null && o.Hlasovani.id_local > 0)
                {
                    Program.DatabaseConnection.Delete(o.Hlasovani);
                }
                // Rows whose vote has no positive local id are only detached, not deleted.
                o.Hlasovani = null;
            }
            Program.DatabaseConnection.Commit();
            
            hlasovaniListControl.RefreshItems();
            SocketClient.StateChanged();
            SunVoteClient.StopChoices();
            ReloadPocetJednotek();
            ApplyFilter();
            checkHlasovaniState();
            updateChart();
            _shromazdeniForm.RegenerateLeftMenu(true);
        }
    }
}

/*
 * Drives SunVote keypads through static state. Connect builds the SunVote objects, wires their
 * events and opens each base station listed in settings. baseConn_BaseOnLine records each
 * station's state, and for an online station it requests the config and features that
 * BaseManage_BaseConfig and baseManage_BasicFeature answer by setting channels and commit mode.
 * Voting keys reach Choices_KeyStatus, which passes them to a handler given to StartChoices or,
 * lacking one, maps A/B/C onto the HlasovaniControl rows bound to the keypad. Start and stop
 * methods check Enabled and IsConnected, and Disconnect closes the connection on a background
 * thread and resets the flags.
 */
using Shromazdeni.Model;
using Shromazdeni.Model.Database;
using Shromazdeni.Properties;
using SunVote;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Shromazdeni.Control
{
    class SunVoteClient
    {
        /// <summary>
        /// Created together in Connect. baseConn stays null until then, which makes IsConnected
        /// false and so stops the start methods early.
        /// </summary>
        private static SunVote.BaseConnection baseConn = null;
        private static SunVote.BaseManage baseManage;
        private static SunVote.HardwareMonitor hardwareMonitor;
        private static SunVote.SignIn signIn;

        /// <summary>
        /// Custom receiver of voting keys set by StartChoices. While it is null, keys are applied
        /// directly to _hlasovaniForm.
        /// </summary>
        private static EventHandler _choicesHandler = null;

        private static SunVote.Choices choices;

        /// <summary>
        /// Key letters accepted as votes in the default path; any other key value is ignored there.
        /// </summary>
        public static readonly Dictionary<string, int> Choices = new Dictionary<string, int>
        {
            { "A", (int)SunVoteItems.PRO},
            { "B", (int)SunVoteItems.PROTI},
            { "C", (int)SunVoteItems.ZDRZEL}
        };

        /// <summary>
        /// Stored connection mode: 1 opens stations with a null address, and any other value uses
        /// the matching entry of BASE_IPS.
        /// </summary>
        public static int ZPUSOB_PRIPOJENI
        {
            get
            {
                return Model.Database.Settings.GetIntValue("SUNVOTE_ZPUSOB_PRIPOJENI");
            }
            set
            {
                Model.Database.Settings.SetValue("SUNVOTE_ZPUSOB_PRIPOJENI", value.ToString());
            }
        }

        /// <summary>
        /// Comma-separated station ids; a station's position in this list selects its IP in
        /// BASE_IPS and its channel block in BaseManage_BaseConfig.
        /// </summary>
        public static string BASE_IDS
        {
            get
            {
                return Model.Database.Settings.GetValue("SUNVOTE_BASE_IDS");
            }
            set
            {
                Model.Database.Settings.SetValue("SUNVOTE_BASE_IDS", value);
            }
        }
        public static string BASE_IPS
        {
            get
            {
                return Model.Database.Settings.GetValue("SUNVOTE_BASE_IPS");
            }
            set
            {
                Model.Database.Settings.SetValue("SUNVOTE_BASE_IPS", value);
            }
        }

        private static ShromazdeniForm _shromazdeniForm;
        private static SignInSunvoteInterface _prezencka;
        private static HlasovaniControl _hlasovaniForm;
        /// <summary>
        /// Checked by every key handler and by the start and stop methods; Disconnect clears it.
        /// </summary>
        public static bool Enabled = false;
        public static bool ChoicesStarted = false;
        public static bool IsSignInStarted = false;
        /// <summary>
        /// Base time for key timestamps, reset by each StartChoices.
        /// </summary>
        private static DateTime _lastChoiceTime = DateTime.Now;
        /// <summary>
        /// Last BaseState per station id as text. Connect seeds listed stations with 0, and only
        /// these entries are updated later, so unlisted stations never count as connected.
        /// </summary>
        private static Dictionary<string, int> BaseStationStatus = new Dictionary<string, int>();
        public static string Title;
        /// <summary>
        /// Stations that came online and whose config reply is still awaited; each reply is acted
        /// on once and then removed.
        /// </summary>
        private static List<int> pendingConfigIds = new List<int>();
        /// <summary>
        /// Only logs keypad status to the console.
        /// </summary>
        private static void HardwareMonitor_KeyStatus(string BaseTag, int KeyID, int InputStatus, int ChargeStatus, double BatteryVoltage, int RfIntensity)
        {
            Console.WriteLine(string.Format("BaseTag:{0}, KeyID:{1}, InputStatus:{2}, ChargeStatus:{3}, BatteryVoltage:{4}, RfIntensity:{5}",
                                         BaseTag, KeyID, InputStatus, ChargeStatus, BatteryVoltage, RfIntensity));

        }
        /// <summary>
        /// The id leaves the pending list before matching, so a station missing from BASE_IDS is
        /// dropped unconfigured. Example with BASE_IDS "3, 7": station 3 at index 0 gets 2, 9, 17,
        /// 25 and false as second argument, station 7 at index 1 gets 7, 14, 22, 30 and true, since
        /// only the first listed station gets false.
        /// </summary>
        private static void BaseManage_BaseConfig(int BaseID, int BaseChannel, int KeyIDMin, int KeyIDMax, int RFPower)
        {
            if (pendingConfigIds.Contains(BaseID))
            {
                pendingConfigIds.Remove(BaseID);
                Console.WriteLine("Station :" + BaseID.ToString() + ". Channel:" + BaseChannel.ToString());
                var baseIds = BASE_IDS.Split(',');
                for (int i = 0; i < baseIds.Length; i++)
                {
                    if (BaseID.ToString() == baseIds[i].Trim())
                    {
                        baseManage.SetMultichannel(BaseID,
                            BaseID.ToString() != baseIds[0].Trim(),
                            true,
                            4,
                            2 + 5 * i, 9 + 5 * i, 17 + 5 * i, 25 + 5 * i);


                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Writes back the station's reported features unchanged except CommitMode, which is forced
        /// to 1.
        /// </summary>
        private static void baseManage_BasicFeature(int BaseID, int KeyReportMode, int KeyOffTime,
            int BackLightMode, int BuzzerMode, int CommitMode)
        {
            CommitMode = 1;
            baseManage.SetBasicFeature(BaseID, KeyReportMode, KeyOffTime, BackLightMode, BuzzerMode, CommitMode);
        }

        public static bool IsEnabled()
        {
            return IsConnected() && Enabled;
        }

        /// <summary>
        /// With a handler set, every key is passed on raw, KeyTime included, for GetChoiceTime.
        /// Without one, only A/B/C count, and the vote goes to every row whose assigned keypad id
        /// equals KeyID, so rows sharing a keypad vote together.
        /// </summary>
        public static void Choices_KeyStatus(string BaseTag, int KeyID, string KeyValue, double KeyTime)
        {
            if (!Enabled)
                return;
            Console.WriteLine(String.Format("BaseTag:{0},KeyID:{1},KeyValue:{2}", BaseTag, KeyID, KeyValue));
            if (_choicesHandler != null)
            {
                _choicesHandler(new SunVoteChoiceKeyStatus(BaseTag, KeyID, KeyValue, KeyTime), new EventArgs());
            }
            else
            {
                if (Choices.ContainsKey(KeyValue))
                {
                    var objects = _hlasovaniForm.listViewObjects.Where(t => t.PrezenckaModel.buttonVoteId == KeyID);
                    _hlasovaniForm.UpdateObjectsAsync(objects, Choices[KeyValue]);
                }
            }
        }

        /// <summary>
        /// Opens every base station of BASE_IDS over USB or, for TCP/IP, at the IP in the same place
        /// of BASE_IPS; each listed station counts toward IsConnected once it reports online.
        /// </summary>
        public static void Connect(ShromazdeniForm shromazdeniForm)
        {
            // Each call creates fresh SunVote objects and subscribes the handlers to them,
            // replacing the ones from any earlier Connect.
            _shromazdeniForm = shromazdeniForm;
            baseConn = new BaseConnection();
            baseManage = new BaseManage(baseConn);
            hardwareMonitor = new HardwareMonitor();
            signIn = new SignIn(baseConn);
            choices = new SunVote.Choices(baseConn);
            baseConn.BaseOnLine += baseConn_BaseOnLine;
            baseManage.BaseConfig += BaseManage_BaseConfig;
            baseManage.BasicFeature += baseManage_BasicFeature;
            hardwareMonitor.KeyStatus += HardwareMonitor_KeyStatus;
            signIn.KeyStatus += signIn_KeyStatus;
            choices.KeyStatus += Choices_KeyStatus;

            // Cleared so that only stations in the current BASE_IDS can make IsConnected true.
            BaseStationStatus.Clear();
            var ids = BASE_IDS.Split(',');
            var ips = BASE_IPS.Split(',');
            // Ids that fail to parse are skipped, but their index still counts, so IPs stay paired
            // by position.
            for (int i = 0; i < ids.Length; i++)
            {
                if (int.TryParse(ids[i], out int id))
                {
                    BaseStationStatus[id.ToString()] = 0;
                    // When BASE_IPS has fewer entries than BASE_IDS, the extra stations get an
                    // empty address, e.g. ids "3,7" with one IP gives station 7 "".
                    baseConn.Open(id, ZPUSOB_PRIPOJENI == 1 ? null : (i < ips.Length ? ips[i] : "").Trim());
                }
            }
            RefreshIconState();
        }

        /// <summary>
        /// Does nothing unless Enabled. Close runs on its own thread so the caller does not wait;
        /// the local copy keeps the connection reachable after the field is nulled, and the null
        /// field makes IsConnected false at once.
        /// </summary>
        public static void Disconnect()
        {
            if (Enabled)
            {
                BaseConnection bCon = baseConn;
                new Thread(() =>
                {
                    bCon.Close();
                })
                { Name = "Disconnect SunVote" }.Start();
                baseConn = null;
                Enabled = false;
                ChoicesStarted = false;
                RefreshIconState();
            }
        }

        /// <summary>
        /// True once any listed station has reported state 1.
        /// </summary>
        public static bool IsConnected()
        {
            if (baseConn != null)
            {
                return BaseStationStatus.Count(t => t.Value == 1) > 0;
            }
            return false;
        }

        /// <summary>
        /// Remembers the attendance interface so signIn_KeyStatus can pass keypad ids to it, and
        /// shows the prompt on its button.
        /// </summary>
        public static void StartSignIn(SignInSunvoteInterface prezencka)
        {
            if (!IsConnected())
                return;
            if (!Enabled)
                return;
            _prezencka = prezencka;
            signIn.Start();
            IsSignInStarted = true;
            prezencka.UpdateConnectVoteButton("Stiskněte tlačítko SEND");
        }
        public static void StopSignIn()
        {
            if (!Enabled)
                return;

            if (!IsConnected() || signIn == null)
                return;
            signIn.Stop();
            IsSignInStarted = false;
        }

        /// <summary>
        /// Sign-in is stopped first so keys are read as votes, and no handler is passed, so votes
        /// take the default path onto hlasovaniForm.
        /// </summary>
        public static void StartVote(HlasovaniControl hlasovaniForm)
        {
            if (!Enabled)
                return;
            if (!IsConnected())
                return;

            _hlasovaniForm = hlasovaniForm;
            StopSignIn();
            StartChoices(options: (int)SunVoteItemsMask.ALL);
        }
        public static void StopVote()
        {
            StopChoices();
        }

        /// <summary>
        /// Returns false and leaves the previous handler in place when disabled or offline;
        /// otherwise it replaces any earlier handler, including with null.
        /// </summary>
        public static bool StartChoices(EventHandler choicesEvenetHandler = null, int options = (int)SunVoteItemsMask.ALL)
        {
            if (!Enabled)
                return false;
            if (!IsConnected())
                return false;
            _choicesHandler = choicesEvenetHandler;
            choices.Options = options;
            // Key times come in seconds from this start; GetChoiceTime adds them to it.
            _lastChoiceTime = DateTime.Now;
            choices.Start();
            ChoicesStarted = true;
            return true;
        }

        /// <summary>
        /// Example: start time T and a key time of 2.5 give T plus 2.5 seconds.
        /// </summary>
        public static DateTime GetChoiceTime(double seconds)
        {
            return _lastChoiceTime.AddSeconds(seconds);
        }

        /// <summary>
        /// The ChoicesStarted guard keeps a second stop from reaching the device. Clearing the
        /// handler sends later sessions to the default path unless a new one is given.
        /// </summary>
        public static void StopChoices()
        {
            if (!Enabled)
                return;
            if (!IsConnected())
                return;
            if (!ChoicesStarted)
                return;
            ChoicesStarted = false;
            choices.Stop();
            _choicesHandler = null;
        }

        /// <summary>
        /// Passes the pressed keypad's id to the attendance interface remembered by StartSignIn.
        /// </summary>
        private static void signIn_KeyStatus(string BaseTag, int KeyID, int ValueType, string KeyValue)
        {
            if (!Enabled)
                return;
            _prezencka.SetConnectVoteButtonId(KeyID);
        }

        /// <summary>
        /// Invoke runs the update on the form's UI thread and waits for it, so event handlers on
        /// other threads can call this; a closed form skips it.
        /// </summary>
        private static void RefreshIconState()
        {
            if (_shromazdeniForm != null && !_shromazdeniForm.IsDisposed)
            {
                _shromazdeniForm.Invoke(new MethodInvoker(() =>
                {
                    Image icon;
                    Cursor cursor = Cursors.Hand;
                    if (Enabled)
                    {
                        icon = Resources.voting_enabled;
                        Title = "Hlasování přes tlačítka je zapnuto.\nVypnout hlasování přes tlačítka.";
                    }
                    else
                    {
                        icon = Resources.voting_disabled;
                        Title = "Hlasování přes tlačítka je vypnuto.\nZapnout hlasování přes tlačítka.";
                    }
                    _shromazdeniForm.GetVoteButtonsIcon().Image = icon;
                    _shromazdeniForm.GetVoteButtonsIcon().Cursor = cursor;
                    _shromazdeniForm.Prezencka.UpdateConnectVoteButton();
                }));
            }
        }

        /// <summary>
        /// BaseState values outside the switch leave the status text empty.
        /// </summary>
        private static void baseConn_BaseOnLine(int BaseID, int BaseState)
        {
            string state = "";

            // Exceptions are caught and logged so that a failure does not leave the handler.
            try
            {
                switch (BaseState)
                {
                    case 0:
                        state = "Connect Base Failure or BaseConnection Close!";
                        break;
                    case 1:
                        state = "Connect Base Success!";
                        break;
                    case -1:
                        state = "Can Not Support The ConnectType!";
                        break;
                    case -2:
                        state = "Can not find Base!";
                        break;
                    case -3:
                        state = "Port Error!";
                        break;
                    case -4:
                        state = "The Baseconnection has been closed!";
                        break;
                }

                string id = BaseID.ToString();
                if (BaseStationStatus.ContainsKey(id))
                {
                    BaseStationStatus[id] = BaseState;
                }
                _shromazdeniForm.SetBaseIconState(id, (BaseState == 1), state);
                if (BaseState == 1)
                {
                    // Marked pending before asking for the config so BaseManage_BaseConfig accepts
                    // the reply.
                    pendingConfigIds.Add(BaseID);
                    baseManage.GetConfig(BaseID);
                    baseManage.GetBasicFeature(BaseID);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }
    }
}

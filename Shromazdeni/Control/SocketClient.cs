/*
 * Keeps one SignalR hub connection alive from a background thread and mirrors the meeting's
 * current screen to paired phones and the presentation display. Connect starts tryConnection,
 * which builds the connection once, registers the incoming handlers and retries StartAsync and
 * LoginShromazdeni every 5 seconds until the hub answers LoginShromazdeniSuccess. Incoming
 * handlers pair phones by cookie (RegisterMobileUser), record votes (SetHlasovani) and forward
 * group and departure edits to the form. Outgoing calls mostly go through StateChanged, which
 * reads the shared State object and picks one screen to send. All members are static, and two
 * cached phone lists share a single lock.
 */
using Microsoft.AspNetCore.SignalR.Client;
using Shromazdeni.Controls;
using Shromazdeni.Controls.Other;
using Shromazdeni.Model.Database;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Shromazdeni.Control
{
    /// <summary>
    /// Every member the code uses is static, so all instances share one connection, one thread and
    /// one set of caches; the constructor does nothing.
    /// </summary>
    class SocketClient
    {
        /// <summary>
        /// Built once by tryConnection and kept for every later restart; it stays null until the
        /// thread's first pass.
        /// </summary>
        private static HubConnection connection = null;
        /// <summary>
        /// Null marks this cache as stale; the next read of LoggedUsersInstances rebuilds it from
        /// the database.
        /// </summary>
        private static List<PhoneVoteNumber> _loggedUsersList = null;
        /// <summary>
        /// Phones with a non-empty connection id, whether or not they appear in the attendance
        /// table; null means rebuild on next read.
        /// </summary>
        private static List<PhoneVoteNumber> _mobileUsersList = null;
        /// <summary>
        /// One lock guards both caches, covering their rebuilds and the resets in
        /// RegisterMobileUser and SetMobileVoteNumber.
        /// </summary>
        private static object _loggedUsersListLock = new object();
        /// <summary>
        /// Connection ids of the cached logged phones; StateChanged uses this as its audience when
        /// given null.
        /// </summary>
        private static List<string> LoggedUsers { get { return LoggedUsersInstances.Select(t => t.connectionId).ToList(); } }
        /// <summary>
        /// Lazily cached list of paired phones that are also present: their vote number appears in
        /// the attendance table and they have a connection id. The cache is rebuilt only after
        /// RegisterMobileUser or SetMobileVoteNumber sets it to null, so pairing changes made
        /// elsewhere are not seen until then.
        /// </summary>
        private static List<PhoneVoteNumber> LoggedUsersInstances
        {
            get
            {
                lock (_loggedUsersListLock)
                {
                    if (_loggedUsersList == null) {
                        // Rows with phoneVoteNumber 0 have no phone assigned and are left out.
                        var loggedNumbers = Program.ShromazdeniForm.Prezencka.tableRows.Where(t => t.phoneVoteNumber != 0).Select(t => t.phoneVoteNumber).ToList();
                        _loggedUsersList = Program.DatabaseConnection.Table<PhoneVoteNumber>().Where(t => t.connectionId != string.Empty && loggedNumbers.Contains(t.number)).ToList();
                    }
                    return _loggedUsersList;
                }
            }
        }

        /// <summary>
        /// Same lazy pattern as LoggedUsersInstances but without the attendance filter; only
        /// RegisterMobileUser resets it.
        /// </summary>
        private static List<PhoneVoteNumber> MobileUsersInstances
        {
            get
            {
                lock (_loggedUsersListLock)
                {
                    if (_mobileUsersList == null)
                    {
                        _mobileUsersList = Program.DatabaseConnection.Table<PhoneVoteNumber>().Where(t => t.connectionId != string.Empty).ToList();
                    }
                    return _mobileUsersList;
                }
            }
        }

        private static Thread connectionThread = null;
        /// <summary>
        /// Cleared by Disconnect; tryConnection's loop runs only while this is true.
        /// </summary>
        private static bool enabled = false;
        /// <summary>
        /// Set by LoginShromazdeniSuccess and cleared whenever the loop restarts the connection, so
        /// each reconnect logs in again.
        /// </summary>
        private static bool logged = false;
        /// <summary>
        /// Holds the current screen (finish flag, open resolution model, program point, attendance
        /// counts) that every outgoing message is built from.
        /// </summary>
        public static readonly SocketClientShowState State = new SocketClientShowState();
        /// <summary>
        /// Run after each successful hub login, before the full state is pushed.
        /// </summary>
        public static Action OnConnect = null;
        public SocketClient()
        {
        }

        /// <summary>
        /// A new thread is started only when none is alive, so repeated calls never run two
        /// connection loops.
        /// </summary>
        public static void Connect()
        {
            enabled = true;
            if (connectionThread == null || !connectionThread.IsAlive)
            {
                connectionThread = new Thread(tryConnection);
                connectionThread.Start();
            }
        }

        /// <summary>
        /// True only when connection is both wanted and actually connected.
        /// </summary>
        public static bool IsEnabled()
        {
            return enabled && IsConnected();
        }

        public static bool IsConnected()
        {
            return connection != null && connection.State == HubConnectionState.Connected;
        }

        public static void StateChanged(string user)
        {
            StateChanged(new List<string>() { user });
        }

        public static void ChangePrezenckaPocetJednotek(int pritomno, int celkem)
        {
            // Counts are stored in State before the connection check, so they are kept for later
            // screens even while nothing can be sent.
            State.SetPrezencka(pritomno, celkem);
            if (!IsEnabled()) return;
            if (connection.State != HubConnectionState.Connected) return;
            connection.InvokeAsync("ChangePrezenckaPocetJednotek", pritomno, celkem, LoggedUsers);
        }

        // Reads the vote form's chart values apart from StateChanged, so that StateChanged compiles
        // under Mono, where the form's WPF parts cannot load.
        private static string ChartValue(UsneseniModelDatatable model, int i)
        {
            var f = model.HlasovaniForm;
            return new[] { f.zdrzeliSeChartValues, f.proChartValues, f.protiChartValues, f.nehlasovalChartValues }[i][0].ToString();
        }

        /// <summary>
        /// Chooses exactly one screen in priority order: finish page, open resolution model,
        /// program point, otherwise the presentation. Null users means every logged phone; an empty
        /// list stays empty, which still sends the audience-free SetUsneseniPrezentation and
        /// presentation messages but no per-phone screens.
        /// </summary>
        public static void StateChanged(List<string> users = null)
        {
            if (!IsEnabled()) return;
            if (users == null) users = LoggedUsers;
            if (connection.State != HubConnectionState.Connected) return;
            
            
            if (State.Finished)
            {
                var shromazdeni = State.GetShromazdeni();
                Dictionary<string, string> args = new Dictionary<string, string>()
                {
                    { "svjName", State.GetSvj().name },
                    { "shromazdeniDate", shromazdeni.date.ToString("d.M.yyyy HH:mm") },
                    { "predseda", State.Predseda == null ? "" : State.Predseda},
                    { "mistopredseda", State.Mistopredseda == null ? "" : State.Mistopredseda},
                };
                connection.InvokeAsync("SetFinishPage", args, users);
            }
            else if (State.GetUsneseniDatatable() != null)
            {
                // Phones that receive their own result screen further down.
                List<string> show_result_users = new List<string>();
                UsneseniModelDatatable model = State.GetUsneseniDatatable();
                if (model.State == UsneseniModelData.UsneseniModelDataState.Usneseni)
                {
                    ShromazdeniProgramPoint bodProgramu = State.GetShromazdeniProgramPoint();
                    Dictionary<string, string> args = new Dictionary<string, string>()
                    {
                        {"svjName", State.GetSvj().name},
                        { "position", model.GetUsneseniPositionName() },
                        { "text", model.GetUsneseni().text },
                        { "success_rate_text", model.GetUsneseni().GetHodnoceniText() },
                        { "pointPosition", (bodProgramu.position != 0 ? bodProgramu.position + "." : "") },
                        { "pointName", bodProgramu.name },
                    };
                    connection.InvokeAsync("SetUsneseni", args, users);
                }
                else if (model.State == UsneseniModelData.UsneseniModelDataState.Hlasovani)
                {
                    var usneseni = model.GetUsneseni();
                    // A vote row belongs to this resolution only when both id and id_local match.
                    List<Hlasovani> items = Program.DatabaseConnection.Table<Hlasovani>().Where(t => t.id_usneseni == usneseni.id && t.id_usneseni_local == usneseni.id_local).ToList();
                    
                    List<string> users_waiting_hlasovani = new List<string>();
                    foreach (string user in users)
                    {
                        List<int> bjIds = model.GetBytovaJednotkaIds(user);
                        
                        // A phone has finished when the number of vote rows for its units equals
                        // its unit count; with units 5 and 7 and a row only for 5, 1 differs from
                        // 2 and the phone keeps waiting.
                        if (items.Count(h => bjIds.Contains(h.id_bytova_jednotka)) != bjIds.Count)
                        {
                            users_waiting_hlasovani.Add(user);
                        }
                        else
                        {
                            show_result_users.Add(user);
                        }

                    }

                    // Waiting phones get the voting screen; finished ones were moved to
                    // show_result_users and get their result below.
                    if (users_waiting_hlasovani.Count() > 0)
                    {
                        Dictionary<string, string> args = new Dictionary<string, string>()
                        {
                            { "position", model.GetUsneseniPositionName() },
                            { "success_rate_text", model.GetUsneseni().GetHodnoceniText() },
                            { "id_usneseni", model.GetUsneseni().id_local.ToString() },
                        };
                        connection.InvokeAsync("SetUsneseniHlasovani", args, users_waiting_hlasovani);
                    }
                }
                else if (model.State == UsneseniModelData.UsneseniModelDataState.Vysledek)
                {
                    // In the result state every phone in the audience gets its result.
                    show_result_users = users;
                }


                // Relies on the enum's declared order: any state declared after Usneseni,
                // including Hlasovani and Vysledek, also sends the presentation and result data.
                if (model.State > UsneseniModelData.UsneseniModelDataState.Usneseni)
                {
                    var usneseni = model.GetUsneseni();
                    var bodProgramu = State.GetShromazdeniProgramPoint();
                    // Reads the vote rows again because the earlier list exists only inside the
                    // Hlasovani branch.
                    List<Hlasovani> items = Program.DatabaseConnection.Table<Hlasovani>().Where(t => t.id_usneseni == usneseni.id && t.id_usneseni_local == usneseni.id_local).ToList();
                    // The "choice" entry starts as "2", the same value a phone without a vote row
                    // gets below.
                    Dictionary<string, string> args = new Dictionary<string, string>()
                    {
                        {"svjName", State.GetSvj().name},
                        { "position", model.GetUsneseniPositionName() },
                        { "text", model.GetUsneseni().text },
                        { "id_usneseni", model.GetUsneseni().id_local.ToString() },
                        { "zdrzelse", ChartValue(model, 0) },
                        { "pro", ChartValue(model, 1) },
                        { "proti", ChartValue(model, 2) },
                        { "nehlasoval", ChartValue(model, 3) },
                        { "state", model.State.ToString() },
                        { "choice", "2" },
                        { "pointPosition", (bodProgramu.position != 0 ? bodProgramu.position + "." : "") },
                        { "success_rate_text", model.GetUsneseni().GetHodnoceniText() },
                        { "pointName", bodProgramu.name },
                    };
                    // Sent without a connection list, together with the resolution's percentages.
                    connection.InvokeAsync("SetUsneseniPrezentation", args, usneseni.GetPercents());

                    if (show_result_users.Count > 0)
                    {
                        List<string> result_connection = new List<string>();
                        foreach (string user in show_result_users)
                        {
                            List<int> bjIds = model.GetBytovaJednotkaIds(user);

                            // When a phone holds several units, the first matching vote row
                            // supplies its choice.
                            Hlasovani hlasovani = items.Where(t => bjIds.Contains(t.id_bytova_jednotka)).FirstOrDefault();
                            // Each send gets its own args and list, as InvokeAsync may serialize
                            // them only after the next user's pass has run.
                            args = new Dictionary<string, string>(args);
                            args["choice"] = hlasovani == null ? "2" : hlasovani.pro.ToString();

                            result_connection = new List<string>();
                            result_connection.Add(user);
                            // Each phone gets a list holding only its own connection id, so
                            // results are delivered one phone at a time.
                            connection.InvokeAsync("SetUsneseniResult", args, usneseni.GetPercents(), result_connection);
                        }
                    }
                }
            } 
            else if (State.GetShromazdeniProgramPoint() != null)
            {
                var model = State.GetShromazdeniProgramPoint();
                Dictionary<string, string> args = new Dictionary<string, string>()
                {
                    {"svjName", State.GetSvj().name},
                    { "id", model.id.ToString() },
                    { "position", model.position.ToString() },
                    { "name", model.name },
                    { "text", model.text },
                    { "text2", model.text2 },
                    { "pointsCount", State.PocetBodu.ToString() },
                };
                // pointsCount tells the phone how many program points there are in total.
                connection.InvokeAsync("SetProgramPoint", args, users);
            }
            else
            {
                // No finish, resolution or program point is open, so the presentation screen is
                // sent.
                ShowPrezentation();
            }       
        }

        public static void StartCountDown()
        {
            if (!IsEnabled()) return;
            // Sent with no arguments and no audience; does nothing unless enabled and connected.
            connection.InvokeAsync("StartCountDownTimer");
        }

        public static void CancelCountDown()
        {
            if (!IsEnabled()) return;
            connection.InvokeAsync("CancelCountDownTimer");
        }

        public static bool IsMobileVoteNumber(int number)
        {
            // Reads the cached list, so a number paired since the last RegisterMobileUser reset is
            // not seen.
            return MobileUsersInstances.Where(t => t.number == number).Count() > 0;
        }

        /// <summary>
        /// Re-sends the login and the current screen to a phone when its vote number is assigned to
        /// units in the attendance table. The cached logged list is rebuilt first, so it holds the
        /// newly assigned number.
        /// </summary>
        public static void SetMobileVoteNumber(int number)
        {
            if (!IsEnabled()) return;
            lock (_loggedUsersListLock)
            {
                _loggedUsersList = null;
            }
            var userInstance = LoggedUsersInstances.Where(t => t.number == number).FirstOrDefault();
            if (userInstance != null)
            {
                // Every attendance row carrying this number is sent in one login, so a phone may
                // represent several units.
                var items = Program.ShromazdeniForm.Prezencka.tableRows.Where(t => t.phoneVoteNumber == userInstance.number);
                if (items.Count() > 0)
                {
                    // firstLogin is true, so the phone shows the success message.
                    LoginMobile(items, userInstance.connectionId, true);
                }
            }
        }

        public static void Disconnect() 
        {
            // Cleared first so the loop stops even if StopAsync or Abort has no effect.
            enabled = false;
            if (connection != null && connection.State != HubConnectionState.Disconnected)
            {
                // StopAsync is not awaited; Disconnect returns at once.
                connection.StopAsync();
            }
            if (connectionThread != null)
            {
                try
                {
                    // Any exception thrown by Abort is swallowed, so Disconnect does not throw
                    // from this step.
                    if (connectionThread.IsAlive) connectionThread.Abort();
                }
                catch { }
            }
        }

        private static void tryConnection()
        {
            while (enabled)
            {
                // Handlers are registered only when the connection is built, so a reconnect does
                // not register them twice.
                if (connection == null)
                {
                    connection = new HubConnectionBuilder().WithUrl("http://127.0.0.1:5453/main-hub").Build();
                    connection.On<string>("LoginOut", Logout);
                    connection.On("LoginShromazdeniSuccess", LoginShromazdeniSuccess);
                    connection.On<string, string>("RegisterMobileUser", RegisterMobileUser);
                    connection.On<int, string>("SetHlasovani", SetHlasovani);
                    connection.On("LoginPrezentation", LoginPrezentation);
                    connection.On<int, List<int>, int, string, string>("ClientModeCreateEditGroup", ClientModeCreateEditGroup);
                    connection.On<int>("ClientModeSetOdchod", ClientModeSetOdchod);
                }

                if (connection.State == HubConnectionState.Disconnected)
                {
                    // StartAsync is not awaited; the state usually shows Connecting right after,
                    // so login is attempted on a later pass.
                    connection.StartAsync();
                    logged = false;
                }
                if (!logged && connection.State == HubConnectionState.Connected)
                {
                    // Repeated on every pass until the hub's LoginShromazdeniSuccess sets logged.
                    connection.InvokeAsync("LoginShromazdeni");
                }

                // Skipping the sleep once disabled lets the loop end without a 5-second delay.
                if(enabled) Thread.Sleep(5000);
            }
        }

        private static void ClientModeCreateEditGroup(int number, List<int> bjs, int id_zastupitel, string text_zastupitel, string connectionId)
        {
            if(Program.ShromazdeniForm.Prezencka != null)
            {
                // The group id is computed once, then the same value goes to the form and back to
                // the hub.
                var group_id = NextGroupId();
                Program.ShromazdeniForm.Prezencka.OnClientModeCreateEdit(number, bjs, id_zastupitel, text_zastupitel, group_id);
                // Passes on the requesting phone's connection id with the result.
                ClientModeCreateEditGroupResponse(number, bjs, id_zastupitel, text_zastupitel, group_id, connectionId);
            }
        }

        /// <summary>
        /// A new voting group gets the largest stored group id plus 1, or 1 when nothing is stored.
        /// </summary>
        public static int NextGroupId()
        {
            return Program.DatabaseConnection.Table<ShromazdeniPrezence>().Count() == 0 ? 1 : Program.DatabaseConnection.Table<ShromazdeniPrezence>().Max(t => t.group_id) + 1;
        }

        /// <summary>
        /// Sent only while connected; otherwise the response is dropped without retry.
        /// </summary>
        public static void ClientModeCreateEditGroupResponse(int number, List<int> bjs, int id_zastupitel, string text_zastupitel, int group_id, string connectionId = "")
        {
            if (IsConnected())
            {
                connection.InvokeAsync("ClientModeCreateEditGroupResponse", number, bjs, id_zastupitel, text_zastupitel, group_id, connectionId);
            }
        }

        /// <summary>
        /// Ignored while the form has no Prezencka.
        /// </summary>
        private static void ClientModeSetOdchod(int bj_id)
        {
            if (Program.ShromazdeniForm.Prezencka != null)
            {
                Program.ShromazdeniForm.Prezencka.SetOdchodFromSocket(bj_id);
            }
        }
        
        public static void ClientModeSetOdchodResponse(int bj_id)
        {
            if (IsConnected())
            {
                connection.InvokeAsync("ClientModeSetOdchodResponse", bj_id);
            }
        }

        private static void ShowPrezentation()
        {
            // Null chair names are sent as empty strings; the message carries attendance counts
            // but no connection list.
            var model = State.GetShromazdeni();
            Dictionary<string, string> args = new Dictionary<string, string>()
            {
                {"svjName", State.GetSvj().name},
                { "shromazdeniDate", model.date.ToString("d.M.yyyy HH:mm") },
                { "predseda", State.Predseda == null ? "" : State.Predseda},
                { "mistopredseda", State.Mistopredseda == null ? "" : State.Mistopredseda},
            };
            connection.InvokeAsync("ReceiveLoginPrezentation", State.PritomnoJednotek, State.CelkemJednotek, args);
        }
        
        private static void LoginPrezentation()
        {
            // Sends the header first, lets the form refresh its counts, then pushes the current
            // screen with an empty audience so only audience-free messages go out.
            ShowPrezentation();
            if (Program.ShromazdeniForm != null && Program.ShromazdeniForm.Prezencka != null)
            {
                Program.ShromazdeniForm.Prezencka.ChangePrezenckaPocetJednotek();
            }
            StateChanged(new List<string>());
        }

        private static void SetHlasovani(int pro, string connectionId)
        {
            // A vote arriving while no resolution model is open is dropped.
            UsneseniModelDatatable usneseni = State.GetUsneseniDatatable();
            if (usneseni != null)
            {
                usneseni.SetStateForMobileConnection(connectionId, pro);
            }
        }
        
        /// <summary>
        /// Finds every phone whose units all have vote rows and re-runs StateChanged for exactly
        /// those phones, so only finished voters get their result screen.
        /// </summary>
        public static void UpdateHlasovaniData()
        {
            if (!IsEnabled()) return;
            UsneseniModelDatatable usneseni = State.GetUsneseniDatatable();
            var usneseniData = usneseni.GetUsneseni();
            List<Hlasovani> items = Program.DatabaseConnection.Table<Hlasovani>().Where(t => t.id_usneseni == usneseniData.id && t.id_usneseni_local == usneseniData.id_local).ToList();
            List<PrezenckaModelDatatable> presenceTable = usneseni.ShromazdeniForm.Prezencka.tableRows;
            List<string> result_connection_ids = new List<string>();
            List<string> activeConnections = new List<string>();
            foreach (PrezenckaModelDatatable presenceITem in presenceTable)
            {
                // Connection ids come from attendance rows stamped by LoginMobile; each id is kept
                // once, however many units it holds.
                if (!string.IsNullOrEmpty(presenceITem.connectionId) && !activeConnections.Contains((presenceITem.connectionId)))
                {
                    activeConnections.Add(presenceITem.connectionId);
                }
            }
            foreach (string connectionId in activeConnections)
            {
                var bjIds = usneseni.GetBytovaJednotkaIds(connectionId);
                // Uses the same all-units-voted test as StateChanged's Hlasovani branch.
                if (!result_connection_ids.Contains(connectionId) && items.Count(h => bjIds.Contains(h.id_bytova_jednotka)) == bjIds.Count)
                {
                    result_connection_ids.Add(connectionId);
                }
            }
            StateChanged(result_connection_ids);
        }
        /// <summary>
        /// Looks up the phone by its cookie; an empty or unknown cookie creates a new pairing, and
        /// a known cookie from a new connection updates the stored connection id. Either change
        /// resets both caches.
        /// </summary>
        private static void RegisterMobileUser(string connectionId, string coockieHash)
        {
            var registredVoteNumber = null as PhoneVoteNumber;
            bool registrationFinished = false;
            if (coockieHash != string.Empty)
            {
                registredVoteNumber = Program.DatabaseConnection.Table<PhoneVoteNumber>().FirstOrDefault(t => t.cookie == coockieHash);
            }
            if (registredVoteNumber == null)
            {
                // The new number is the stored row count plus 101; with 3 stored rows the phone
                // gets 104.
                var newVoteNumberValue = Program.DatabaseConnection.Table<PhoneVoteNumber>().Count() + 101;
                // A fresh cookie is issued so the phone can identify itself on later connections.
                coockieHash = Guid.NewGuid().ToString();
                registredVoteNumber = new PhoneVoteNumber()
                {
                    cookie = coockieHash,
                    number = newVoteNumberValue,
                    connectionId = connectionId,
                };
                Program.DatabaseConnection.Insert(registredVoteNumber);
                registrationFinished = true;
                lock (_loggedUsersListLock)
                {
                    _mobileUsersList = null;
                    _loggedUsersList = null;
                }
            }
            else if(registredVoteNumber.connectionId != connectionId){
                registredVoteNumber.connectionId = connectionId;
                Program.DatabaseConnection.Update(registredVoteNumber);
                lock (_loggedUsersListLock)
                {
                    _mobileUsersList = null;
                    _loggedUsersList = null;
                }
            }

            // Nothing is sent back while the form or its attendance table does not exist.
            if(Program.ShromazdeniForm != null && Program.ShromazdeniForm.Prezencka != null)
            {
                var items = Program.ShromazdeniForm.Prezencka.tableRows.Where(t => t.phoneVoteNumber == registredVoteNumber.number);
                if (items.Count() > 0)
                {
                    // registrationFinished is true only for a newly created pairing, which
                    // controls the welcome message.
                    LoginMobile(items, registredVoteNumber.connectionId, registrationFinished);
                }
                else
                {
                    // The number is not yet assigned to any unit, so the phone only receives its
                    // cookie and number for pairing.
                    connection.InvokeAsync("SetPairNumber", registredVoteNumber.cookie, registredVoteNumber.number, registredVoteNumber.connectionId);
                }
            }
        }

        /// <summary>
        /// Stamps the connection id onto each attendance row, sends the unit list with current
        /// counts, then sends this phone its current screen. An empty sequence sends nothing.
        /// </summary>
        private static void LoginMobile(IEnumerable<PrezenckaModelDatatable> items, string connectionId, bool firstLogin)
        {
            
            if(items.Count() > 0){
                List<Dictionary<string, string>> bytoveJednotky = new List<Dictionary<string, string>>();
                foreach (var item in items)
                {
                    // UpdateHlasovaniData later finds voters through this stamped id.
                    item.connectionId = connectionId;
                    Dictionary<string, string> bj = new Dictionary<string, string>()
                    {
                        { "cislo", item.Bj.cislo },
                        { "cp", item.Bj.cp },
                        { "id", item.Bj.id.ToString() },
                        { "pocet_jednotek", item.Bj.pocet_jednotek.ToString() },
                    };
                    bytoveJednotky.Add(bj);
                }
                Dictionary<string, string> args = new Dictionary<string, string>()
                {
                    { "pritomnychJednotek", State.PritomnoJednotek.ToString() },
                    { "celkemJednotek", State.CelkemJednotek.ToString() },
                };
                // The welcome text appears only on the first login; later logins send an empty
                // message.
                string message = firstLogin ? "Byl jste úspěšně přihlášen" : "";
                connection.InvokeAsync("ReceiveLoginUser", connectionId, true, message, args, bytoveJednotky);
                StateChanged(connectionId);
            }
        }

        private static void LoginShromazdeniSuccess()
        {
            // Setting logged stops tryConnection from repeating LoginShromazdeni.
            logged = true;
            OnConnect?.Invoke();
            // Null audience, so every logged phone receives the current screen.
            StateChanged();
        }

        public static void Logout(string connectionId)
        {
            // The stored connection id is cleared even when the client is disabled; the hub is
            // told only when enabled and connected.
            var item = Program.DatabaseConnection.Table<PhoneVoteNumber>().FirstOrDefault(t => t.connectionId == connectionId);
            if(item != null)
            {
                item.connectionId = string.Empty;
                Program.DatabaseConnection.Update(item);
            }
            if (!IsEnabled()) return;
            connection.InvokeAsync("Logout", connectionId);
        }
    }
}

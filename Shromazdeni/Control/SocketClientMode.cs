/*
 * Keeps one process-wide SignalR connection to a server on port 5453, looked after by a background
 * thread, and passes two kinds of requests to it and their responses to the main form. Connect
 * stores the address and starts tryConnection, which builds the hub, registers three handlers,
 * restarts it when disconnected and asks to register until the server's login message sets logged.
 * IsConnected needs that flag as well as a connected hub, so the send methods drop calls made
 * before login. DetectServerIp finds a server address by UDP broadcast. All state is static and is
 * touched by the caller's thread, the loop thread and SignalR callbacks.
 */
using Microsoft.AspNetCore.SignalR.Client;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Shromazdeni.Control
{
    class SocketClientMode
    {
        /// <summary>
        /// Set to null by Connect and Disconnect, which makes the loop build a fresh hub on its
        /// next pass.
        /// </summary>
        private static HubConnection connection = null;
        private static Thread connectionThread = null;
        /// <summary>
        /// Loop condition of tryConnection; clearing it ends the loop after the current pass.
        /// </summary>
        private static bool enabled = false;
        /// <summary>
        /// Set only by LoginClientModeSuccess and cleared on every restart and on Disconnect, so a
        /// reconnect needs a new login.
        /// </summary>
        private static bool logged = false;
        public static readonly SocketClientShowState State = new SocketClientShowState();
        /// <summary>
        /// Runs after every successful login, so it runs again after each reconnect.
        /// </summary>
        public static Action OnConnect=null;
        public static string ip = "";
        /// <summary>
        /// Starts a new loop thread only when none is running, so repeated calls just update the
        /// address; a connection to another address is dropped for the loop to rebuild.
        /// </summary>
        public static void Connect(string ipOrDomain) {
            // Compared before ip is overwritten; the same address keeps the existing connection.
            if (connection != null && ip != ipOrDomain)
            {
                connection.StopAsync();
                connection = null;
            }
            ip = ipOrDomain;
            enabled = true;
            if (connectionThread == null || !connectionThread.IsAlive)
            {
                connectionThread = new Thread(new ThreadStart(tryConnection));
                connectionThread.Start();
            }

            // update ikonu
            if(!(Program.ShromazdeniForm is null)) Program.ShromazdeniForm.RefreshClientModeIcon();
        }
        public static bool IsEnabled() {
            return enabled;
        }
        public static bool IsConnected()
        {
            return connection != null && connection.State == HubConnectionState.Connected && logged;
        }
        public static void Disconnect() {
            enabled = false;
            logged = false;
            // The stop is started but not awaited before the field is cleared.
            if (connection != null && connection.State != HubConnectionState.Disconnected)
            {
                connection.StopAsync();
            }
            connection = null;
            if (connectionThread != null)
            {
                try
                {
                    // Any exception from ending the thread is ignored; enabled is already false,
                    // so the loop exits on its next check in any case.
                    if (connectionThread.IsAlive)
                    {
                        connectionThread.Abort();
                    }
                }
                catch { }
            }
            
            if (!(Program.ShromazdeniForm is null)) Program.ShromazdeniForm.RefreshClientModeIcon();
        }

        /// <summary>
        /// Broadcasts a probe on port 5453 and reads datagrams (its own probe among them) until the
        /// server's reply; 10 seconds without one, or a socket error, give null.
        /// </summary>
        public static string DetectServerIp() {
            UdpClient udpClient = null;
            Byte[] sendBytes = Encoding.ASCII.GetBytes("ShromazdeniClientRazDva");
            IPEndPoint groupEP = new IPEndPoint(IPAddress.Any, 5453);
            try
            {
                udpClient = new UdpClient(5453);
                // The timeout applies to each Receive, so every unrelated datagram restarts the
                // 10-second wait.
                udpClient.Client.ReceiveTimeout = 10000;
                udpClient.EnableBroadcast = true;
                udpClient.Send(sendBytes, sendBytes.Length, new IPEndPoint(IPAddress.Broadcast, 5453));
                string message;
                do
                {
                    byte[] receivedData = udpClient.Receive(ref groupEP);
                    message = Encoding.ASCII.GetString(receivedData);

                    Console.WriteLine("Recived {0} from {1}", message, groupEP.Address.ToString());
                } while (message != "ShromazdeniServerRazDva");

                udpClient.Close();
                // Receive overwrites groupEP with each sender, so this is the address of the
                // datagram that ended the loop.
                return groupEP.Address.ToString();
            }
            catch
            {
                udpClient?.Close();
                return null;
            }
        }

        /// <summary>
        /// Runs one pass every 5 seconds while enabled.
        /// </summary>
        private static void tryConnection() {
            while (enabled) {
                // Read once per pass, as Connect and Disconnect may replace the field meanwhile.
                HubConnection hub = connection;
                if (hub == null)
                {
                    // Handlers are registered once for each new hub object.
                    hub = connection = new HubConnectionBuilder().WithUrl("http://" + ip + ":5453/main-hub").Build();
                    hub.On("LoginClientModeSuccess", LoginClientModeSuccess);
                    hub.On<int, List<int>, int, string, int>("ClientModeCreateEditGroupResponse", ClientModeCreateEditGroupResponse);
                    hub.On<int>("ClientModeSetOdchodResponse", ClientModeSetOdchodResponse);
                    
                }
                if (hub.State == HubConnectionState.Disconnected)
                {
                    // StartAsync is not awaited, so the hub is usually still connecting in this
                    // pass. For a start at t=0, RegisterClientMode is sent on the pass at about
                    // t=5 s.
                    hub.StartAsync();
                    logged = false;
                    if (Program.ShromazdeniForm != null) Program.ShromazdeniForm.RefreshClientModeIcon();
                    
                }
                if (logged == false && hub.State == HubConnectionState.Connected)
                {
                    // Sent on every pass until the login reply sets logged.
                    hub.InvokeAsync("RegisterClientMode");

                }
                // Skipping the sleep lets the loop exit as soon as enabled is cleared.
                if (enabled)
                {
                    Thread.Sleep(5000);
                }
            }
        }
        public static void ClientModeSetOdchod(int bj_id)
        {
            if (IsConnected())
            {
                // Calls made while not connected or not logged in are dropped without notice.
                connection.InvokeAsync("ClientModeSetOdchod", bj_id);
            }
        }
        private static void ClientModeSetOdchodResponse(int bj_id) {
            if (Program.ShromazdeniForm.Prezencka != null)
            {
                Program.ShromazdeniForm.Prezencka.SetOdchodFromSocket(bj_id);
            }
        }
        private static void LoginClientModeSuccess()
        {
            // Runs on a SignalR callback thread, not on the loop thread.
            logged = true;
            OnConnect?.Invoke();
            if (Program.ShromazdeniForm != null) Program.ShromazdeniForm.RefreshClientModeIcon();
        }
        public static void ClientModeCreateEditGroup(int number, List<int> bjs, int id_zastupitel, string text_zastupitel) {
            if (IsConnected()) {
                connection.InvokeAsync("ClientModeCreateEditGroup", number, bjs, id_zastupitel, text_zastupitel);
            }
        }
        /// <summary>
        /// Receives the request's arguments back, plus id_group.
        /// </summary>
        private static void ClientModeCreateEditGroupResponse(int number, List<int> bjs, int id_zastupitel, string text_zastupitel, int id_group)
        {
            if (Program.ShromazdeniForm.Prezencka != null)
            {
                Program.ShromazdeniForm.Prezencka.OnClientModeCreateEdit(number, bjs, id_zastupitel, text_zastupitel, id_group);
            }
        }
    }
}

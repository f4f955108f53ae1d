using Microsoft.AspNetCore.SignalR.Client;
using Shromazdeni.Control;
using Shromazdeni.Model.Database;
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Xunit;

namespace Shromazdeni.Tests
{
    /// <summary>
    /// Runs the hub stand-in (stubs/MainHub) on 127.0.0.1:5453 for the tests of this class.
    /// </summary>
    public class MainHubHost : IDisposable
    {
        private readonly Process hub;

        public MainHubHost()
        {
            hub = Fixtures.StartStandIn("MainHub", 5453, "", 30);
        }

        public void Dispose()
        {
            if (!hub.HasExited)
            {
                hub.Kill();
                hub.WaitForExit();
            }
        }
    }

    public class HubTests : IClassFixture<MainHubHost>
    {
        internal static bool Wait(Func<bool> condition, int seconds = 30)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Thread.Sleep(100);
            }
            return true;
        }

        /// <summary>
        /// Connects the main station and waits for the hub's login answer; no meeting is set in
        /// SocketClient.State, only the login is checked.
        /// </summary>
        private static void ConnectMainStation()
        {
            Fixtures.FreshDatabase();
            var logged = new ManualResetEventSlim();
            SocketClient.OnConnect = () => logged.Set();
            SocketClient.Connect();
            Assert.True(logged.Wait(TimeSpan.FromSeconds(30)), "LoginShromazdeniSuccess not handled");
        }

        private static void DisconnectMainStation()
        {
            SocketClient.OnConnect = null;
            SocketClient.Disconnect();
            Wait(() => !SocketClient.IsConnected());
        }

        private static HubConnection Phone(string cookie)
        {
            var phone = new HubConnectionBuilder().WithUrl("http://127.0.0.1:5453/main-hub").Build();
            phone.StartAsync().Wait();
            phone.InvokeAsync("RegisterMobileUser", cookie).Wait();
            return phone;
        }

        private static PhoneVoteNumber Row(string connectionId)
        {
            return Program.DatabaseConnection.Table<PhoneVoteNumber>().FirstOrDefault(t => t.connectionId == connectionId);
        }

        [Fact]
        public void MainStationLogsIn()
        {
            try
            {
                ConnectMainStation();
                Assert.True(SocketClient.IsEnabled());
            }
            finally
            {
                DisconnectMainStation();
            }
        }

        [Fact]
        public void ClientStationConnects()
        {
            try
            {
                // The loop first builds its connection to a wrong address, then the address is
                // corrected while it runs.
                SocketClientMode.Connect("shromazdeni.invalid");
                Thread.Sleep(1000);
                SocketClientMode.Connect("127.0.0.1");
                Assert.True(Wait(SocketClientMode.IsConnected), "LoginClientModeSuccess not handled");
            }
            finally
            {
                SocketClientMode.Disconnect();
            }
        }

        /// <summary>
        /// The phone's row is inserted here, standing in for the pairing: under Mono the desktop's
        /// RegisterMobileUser cannot be compiled (it reaches PrezenckaControl.tableRows, and
        /// PrezenckaControl's WPF fields do not load), so the hub's RegisterMobileUser relay is not
        /// seen on the desktop side.
        /// </summary>
        [Fact]
        public void PhoneDisconnectClearsItsConnection()
        {
            try
            {
                ConnectMainStation();
                var phone = Phone("");
                var connectionId = phone.ConnectionId;
                Program.DatabaseConnection.Insert(new PhoneVoteNumber() { number = 101, cookie = "cookie-1", connectionId = connectionId });

                phone.StopAsync().Wait();
                Assert.True(Wait(() => Row(connectionId) == null), "LoginOut did not reach the main station");
                Assert.Equal(string.Empty, Program.DatabaseConnection.Table<PhoneVoteNumber>().First(t => t.cookie == "cookie-1").connectionId);
            }
            finally
            {
                DisconnectMainStation();
            }
        }
    }
}

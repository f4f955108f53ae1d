using Shromazdeni.Control;
using Shromazdeni.Control.WebApiResponse;
using Shromazdeni.Model;
using Shromazdeni.Model.Database;
using SQLite;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Shromazdeni.Tests
{
    internal static class Fixtures
    {
        // Accounts of stubs/VotingService/data/data.json.
        public const string MainAccount = "spravce@svj.example";
        public const string MainPassword = "Heslo123";

        private static readonly string DataHome = Path.Combine(Path.GetTempPath(), "shromazdeni-tests-" + Process.GetCurrentProcess().Id);
        private static System.Windows.Forms.Control _invoker;

        static Fixtures()
        {
            // Program.GetDataPath (Application.LocalUserAppDataPath) then lies in a temp folder,
            // so Program.ClearDatabase and the attachment folder never touch the user's data.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", DataHome);
        }

        public static string RepoRoot
        {
            get
            {
                var dir = new DirectoryInfo(Path.GetDirectoryName(typeof(Fixtures).Assembly.Location));
                while (!File.Exists(Path.Combine(dir.FullName, "Shromazdeni.sln")))
                {
                    dir = dir.Parent;
                }
                return dir.FullName;
            }
        }

        /// <summary>
        /// A control with a window handle for WebApi.Login's BeginInvoke (needs a display, e.g. Xvfb).
        /// Nothing pumps its messages, so the posted call never runs.
        /// </summary>
        public static System.Windows.Forms.Control Invoker
        {
            get
            {
                if (_invoker == null)
                {
                    _invoker = new System.Windows.Forms.Control();
                    _invoker.CreateControl();
                }
                return _invoker;
            }
        }

        /// <summary>
        /// Runs the check while a timer closes every message box it opens, noting their titles.
        /// </summary>
        public static bool ClosingMessageBoxes(List<string> shown, Func<bool> check)
        {
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().ToList())
                    {
                        shown.Add(box.Text);
                        box.Close();
                    }
                };
                timer.Start();
                return check();
            }
        }

        public static void FreshDatabase()
        {
            Program.DatabaseConnection?.Close();
            Directory.CreateDirectory(Program.GetDataPath());
            var filePath = Path.Combine(Program.GetDataPath(), "Shromazdeni.res");
            File.Delete(filePath);
            Program.DatabaseConnection = new SQLiteConnection(new SQLiteConnectionString(filePath, true, null));
            typeof(Program).GetMethod("RegenerateDatabase", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { false });

            if (Directory.Exists(Program.GetAttachmentPath()))
            {
                Directory.Delete(Program.GetAttachmentPath(), true);
            }
            Directory.CreateDirectory(Program.GetAttachmentPath());
        }

        public static VotingServiceHost StartVotingService()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            return new VotingServiceHost
            {
                Process = StartStandIn("VotingService", port, "--port " + port, 15),
                Url = "http://127.0.0.1:" + port,
                DataDir = Path.Combine(RepoRoot, "stubs", "VotingService", "bin", "Debug", "net10.0", "data", "sent"),
            };
        }

        /// <summary>
        /// Starts the built stand-in stubs/name and waits up to the given seconds until it accepts
        /// connections on 127.0.0.1:port.
        /// </summary>
        public static Process StartStandIn(string name, int port, string arguments, int seconds)
        {
            string dll = Path.Combine(RepoRoot, "stubs", name, "bin", "Debug", "net10.0", name + ".dll");
            var process = Process.Start(new ProcessStartInfo("dotnet", "\"" + dll + "\" " + arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            });
            process.OutputDataReceived += (s, e) => { };
            process.ErrorDataReceived += (s, e) => { };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();

            for (int i = 0; i < seconds * 10; i++)
            {
                try
                {
                    using (var client = new TcpClient())
                    {
                        client.Connect(IPAddress.Loopback, port);
                        return process;
                    }
                }
                catch (SocketException)
                {
                    if (process.HasExited)
                    {
                        break;
                    }
                    Thread.Sleep(100);
                }
            }
            if (!process.HasExited)
            {
                process.Kill();
            }
            throw new InvalidOperationException(name + " did not start on port " + port);
        }

        /// <summary>
        /// Program.WebApi pointed at the stand-in and logged in as the given account.
        /// </summary>
        public static Response Login(VotingServiceHost host, string username, string password)
        {
            Program.DefaultApiUrl = host.Url;
            Program.WebApi = new WebApi();
            return Program.WebApi.Login(username, password, Invoker);
        }

        public static void DownloadedMeeting(VotingServiceHost host)
        {
            FreshDatabase();
            Login(host, MainAccount, MainPassword);

            ShromazdeniTable shromazdeni = Program.WebApi.ListShromazdeni().GetResponse<ListShromazdeniResponse>().data[0];
            var data = Program.WebApi.ShromazdeniProgramPointList(shromazdeni.id).GetResponse<ShromazdeniProgramPointListResponse>();
            Svj svj = Program.WebApi.LoginResponse.svjs.First(s => s.id == Program.WebApi.LoginResponse.id_svj);

            DownloadShromazdeniControl.DownloadShromazdeniData(
                new DownloadShromazdeniModelDatatable { shromazdeni = shromazdeni },
                new SvjTable { id = svj.id, name = svj.name },
                data
            );
        }
    }

    internal class VotingServiceHost : IDisposable
    {
        public Process Process;
        public string Url;
        /// <summary>
        /// Folder where the stand-in stores each send-data message as a file.
        /// </summary>
        public string DataDir;

        public void Dispose()
        {
            if (!Process.HasExited)
            {
                Process.Kill();
                Process.WaitForExit();
            }
            Process.Dispose();
        }
    }
}

/*
 * Exercises login, meeting download, upload and association selection against a local voting
 * service that each test starts, then checks what lands in the shared Program.DatabaseConnection,
 * Program.WebApi and the download control. Each host sits in a using block so the service stops
 * when the test ends. Most tests begin from Fixtures.FreshDatabase or Fixtures.DownloadedMeeting,
 * after which Program.WebApi is logged in and later calls reuse it. The static
 * Program.LightVersion is reset in finally because every later test reads the same static.
 * Fixtures.ClosingMessageBoxes records the text of message boxes into a list, so tests can assert
 * on what the user would see.
 */
using Newtonsoft.Json.Linq;
using Shromazdeni.Control;
using Shromazdeni.Control.WebApiResponse;
using Shromazdeni.Model.Database;
using MetroFramework;
using MetroFramework.Controls;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Shromazdeni.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void DownloadStoresMeetingWithLocalIdsAndAttachment()
        {
            using (var host = Fixtures.StartVotingService())
            {
                Fixtures.DownloadedMeeting(host);

                var db = Program.DatabaseConnection;
                // The stored rows keep the server ids in id; the links between rows are also
                // tracked by local ids, which the checks below compare.
                Assert.Equal(501, db.Table<ShromazdeniTable>().Single().id);
                Assert.Equal(101, db.Table<SvjTable>().Single().id);
                Assert.Equal(3, db.Table<ShromazdeniProgramPoint>().Count());
                Assert.Equal(3, db.Table<BytovaJednotka>().Count());
                Assert.Equal(4, db.Table<User>().Count());
                Assert.Equal(4, db.Table<BytovaJednotkaUser>().Count());

                // Each resolution must point to its program point twice: by server id, and by the
                // id_local that the download gave the point. Otherwise local edits would lose
                // their parent.
                foreach (Usneseni usneseni in db.Table<Usneseni>().ToList())
                {
                    var point = db.Table<ShromazdeniProgramPoint>().Where(p => p.id == usneseni.id_shromazdeni_program_point).First();
                    Assert.Equal(point.id_local, usneseni.id_local_shromazdeni_program_point);
                }
                Usneseni roof = db.Table<Usneseni>().Where(u => u.id == 702).First();
                // The single stored vote refers to resolution 702 through its local id, not
                // through the server id.
                Assert.Equal(roof.id_local, db.Table<Hlasovani>().Single().id_usneseni_local);

                Files file = db.Table<Files>().Single();
                Assert.Equal(602, file.id_program_point);
                // The attachment is written under Program.GetAttachmentPath() with the stored file
                // name, and its content is read back to prove the bytes were saved.
                Assert.StartsWith("SVJ Lipová 12", File.ReadAllText(Path.Combine(Program.GetAttachmentPath(), file.name)));

                // The login is kept without its password in plain text.
                Credentionals credentionals = db.Table<Credentionals>().Single();
                Assert.Equal(Fixtures.MainAccount, credentionals.email);
                Assert.NotEqual(Fixtures.MainPassword, credentionals.password);
            }
        }

        [Fact]
        public void LightVersionKeepsTheSuperAdminsSavedUrl()
        {
            using (var host = Fixtures.StartVotingService())
            {
                Fixtures.FreshDatabase();
                // The login stores isSuperAdmin; the settings screen stores the url.
                Assert.True(Fixtures.Login(host, "admin@svj.example", "Admin123").IsValid());
                Settings.SetValue("url", host.Url);

                Program.LightVersion = true;
                // The default url can never resolve, so the assertion can only pass if the saved
                // url wins over it.
                Program.DefaultApiUrl = "http://default.invalid";
                try
                {
                    // As at the next start of the program.
                    Program.WebApi = new WebApi();
                    // The module path is appended to the saved base url.
                    Assert.Equal(host.Url + "/admin/module-admin/api/", Program.WebApi.Url);
                }
                finally
                {
                    Program.LightVersion = false;
                }
            }
        }

        [Fact]
        public void FailedDownloadLeavesTheTileUsable()
        {
            // The control is created before the service starts and is still used after the service
            // stops, so the later download hits a service that is gone.
            var control = new DownloadShromazdeniControl();
            control.CreateControl();
            var shown = new List<string>();
            var comboBoxSvj = (MyComboBox)control.Controls.Find("comboBoxSvj", true).Single();
            var tile = (MetroTile)control.Controls.Find("metroTileDownload", true).Single();
            // The spinner inside the tile shows a running download; the wait below ends only once
            // it is hidden again.
            var spinner = tile.Controls.OfType<MetroProgressSpinner>().Single();
            using (var host = Fixtures.StartVotingService())
            {
                Fixtures.FreshDatabase();
                Fixtures.Login(host, Fixtures.MainAccount, Fixtures.MainPassword);
                // An association id not among the account's, as SendShromazdeniDataToServer may
                // leave it: the first association is chosen, as at login.
                Program.WebApi.LoginResponse.id_svj = 999;
                // Init must raise no message box even though id 999 is unknown.
                Fixtures.ClosingMessageBoxes(shown, () => { control.Init(); return true; });
                Assert.Empty(shown);
                // 101 is the main account's first association, chosen in place of 999.
                Assert.Equal(101, ((Svj)comboBoxSvj.SelectedItem).id);
            }

            // The server is gone when the download starts: the error is shown, and the tile can
            // be used again.
            Fixtures.ClosingMessageBoxes(shown, () =>
            {
                // The click handler is private, so it is invoked by reflection with a null sender.
                typeof(DownloadShromazdeniControl).GetMethod("DownloadButton_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { null, EventArgs.Empty });
                // The download finishes outside this call; DoEvents pumps the UI queue so its
                // callbacks can run, and HubTests.Wait gives up at its limit of 15.
                return HubTests.Wait(() => { Application.DoEvents(); return shown.Count > 0 && !spinner.Visible; }, 15);
            });
            Assert.Equal(new[] { "Došlo k neočekávané chybě" }, shown);
            // After the failure the association box is enabled again and the tile is back in its
            // Blue style.
            Assert.True(comboBoxSvj.Enabled);
            Assert.Equal(MetroColorStyle.Blue, tile.Style);
        }

        [Fact]
        public void ListShromazdeniFollowsSelectedSvj()
        {
            using (var host = Fixtures.StartVotingService())
            {
                Fixtures.FreshDatabase();
                Fixtures.Login(host, Fixtures.MainAccount, Fixtures.MainPassword);
                // Changing id_svj without a new login must change which meetings are listed:
                // association 102 holds only meeting 502.
                Program.WebApi.LoginResponse.id_svj = 102;

                var list = Program.WebApi.ListShromazdeni().GetResponse<ListShromazdeniResponse>();

                Assert.Equal(502, list.data.Single().id);
            }
        }

        [Fact]
        public void SendDeliversResolutionsAndVotes()
        {
            using (var host = Fixtures.StartVotingService())
            {
                Fixtures.DownloadedMeeting(host);
                // The host writes each received message as a file in DataDir. Counting first keeps
                // the check independent of earlier sends, and the folder may not exist yet.
                int sentBefore = Directory.Exists(host.DataDir) ? Directory.GetFiles(host.DataDir).Length : 0;

                Response response = Program.WebApi.SendShromazdeniDataToServer();

                Assert.True(response.IsValid());
                // Sorting by write time makes the last file the message just sent.
                var sent = Directory.GetFiles(host.DataDir).OrderBy(f => File.GetLastWriteTimeUtc(f)).ToList();
                Assert.Equal(sentBefore + 1, sent.Count);
                JObject message = JObject.Parse(File.ReadAllText(sent.Last()));
                Assert.Equal(501, (int)message["shromazdeni"]["id"]);
                // The order of resolutions in the message is not fixed, so the ids are sorted
                // before comparing.
                Assert.Equal(new[] { 701, 702 }, message["usneseni"].Select(u => (int)u["id"]).OrderBy(i => i));
                Assert.Equal(801, (int)message["hlasovani"].Single()["id"]);
            }
        }

        [Fact]
        public void WrongPasswordIsRefusedWithoutHeadline()
        {
            using (var host = Fixtures.StartVotingService())
            {
                Fixtures.FreshDatabase();

                Response response = Fixtures.Login(host, Fixtures.MainAccount, "spatne-heslo");

                Assert.False(response.IsValid());
                // A refused login gives an invalid response with no headline, and the WebApi keeps
                // no login state.
                Assert.Null(response.headline);
                Assert.False(Program.WebApi.Logged);
                Assert.Null(Program.WebApi.LoginResponse);
            }
        }

        [Fact]
        public void AccountWithoutSvjIsNotLoggedIn()
        {
            using (var host = Fixtures.StartVotingService())
            {
                Fixtures.FreshDatabase();

                Response response = Fixtures.Login(host, "bezsvj@svj.example", "Heslo123");

                // The service accepts these credentials, yet an account with no association is not
                // treated as logged in and no LoginResponse is kept.
                Assert.True(response.IsValid());
                Assert.False(Program.WebApi.Logged);
                Assert.Null(Program.WebApi.LoginResponse);
            }
        }
    }
}

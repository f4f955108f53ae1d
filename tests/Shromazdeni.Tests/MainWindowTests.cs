using Newtonsoft.Json.Linq;
using Shromazdeni.Control.WebApiResponse;
using Shromazdeni.Model.Database;
using System.IO;
using System.Linq;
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
                Assert.Equal(501, db.Table<ShromazdeniTable>().Single().id);
                Assert.Equal(101, db.Table<SvjTable>().Single().id);
                Assert.Equal(3, db.Table<ShromazdeniProgramPoint>().Count());
                Assert.Equal(3, db.Table<BytovaJednotka>().Count());
                Assert.Equal(4, db.Table<User>().Count());
                Assert.Equal(4, db.Table<BytovaJednotkaUser>().Count());

                foreach (Usneseni usneseni in db.Table<Usneseni>().ToList())
                {
                    var point = db.Table<ShromazdeniProgramPoint>().Where(p => p.id == usneseni.id_shromazdeni_program_point).First();
                    Assert.Equal(point.id_local, usneseni.id_local_shromazdeni_program_point);
                }
                Usneseni roof = db.Table<Usneseni>().Where(u => u.id == 702).First();
                Assert.Equal(roof.id_local, db.Table<Hlasovani>().Single().id_usneseni_local);

                Files file = db.Table<Files>().Single();
                Assert.Equal(602, file.id_program_point);
                Assert.StartsWith("SVJ Lipová 12", File.ReadAllText(Path.Combine(Program.GetAttachmentPath(), file.name)));
            }
        }

        [Fact]
        public void ListShromazdeniFollowsSelectedSvj()
        {
            using (var host = Fixtures.StartVotingService())
            {
                Fixtures.FreshDatabase();
                Fixtures.Login(host, Fixtures.MainAccount, Fixtures.MainPassword);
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
                int sentBefore = Directory.Exists(host.DataDir) ? Directory.GetFiles(host.DataDir).Length : 0;

                Response response = Program.WebApi.SendShromazdeniDataToServer();

                Assert.True(response.IsValid());
                var sent = Directory.GetFiles(host.DataDir).OrderBy(f => File.GetLastWriteTimeUtc(f)).ToList();
                Assert.Equal(sentBefore + 1, sent.Count);
                JObject message = JObject.Parse(File.ReadAllText(sent.Last()));
                Assert.Equal(501, (int)message["shromazdeni"]["id"]);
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

                Assert.True(response.IsValid());
                Assert.False(Program.WebApi.Logged);
                Assert.Null(Program.WebApi.LoginResponse);
            }
        }
    }
}

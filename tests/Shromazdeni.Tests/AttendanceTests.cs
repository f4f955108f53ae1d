using Shromazdeni.Control;
using Shromazdeni.Model.Database;
using System;
using System.Linq;
using System.Reflection;
using Xunit;

namespace Shromazdeni.Tests
{
    /// <summary>
    /// PrezenckaControl hosts WPF lists in ElementHosts, which Mono cannot load, so its own code
    /// (building tableRows, counting present shares, filters, the joint unit vote) is not reachable
    /// here; these tests check the attendance rows it stores records through and the keypad sign-in
    /// it is the interface of.
    /// </summary>
    public class AttendanceTests
    {
        /// <summary>
        /// A unit's row as PrezenckaControl builds it from the downloaded meeting.
        /// </summary>
        private static PrezenckaModelDatatable Row(int bjId)
        {
            var bju = Program.DatabaseConnection.Table<BytovaJednotkaUser>().Where(t => t.id_bytova_jednotka == bjId).ToList();
            return new PrezenckaModelDatatable(
                Program.DatabaseConnection.Table<BytovaJednotka>().First(t => t.id == bjId),
                Program.DatabaseConnection.Table<User>().ToList().Where(u => bju.Any(t => t.id_user == u.id)).ToList(),
                Program.DatabaseConnection.Table<ShromazdeniPrezence>().Where(t => t.id_bytova_jednotka == bjId).ToList(),
                bju);
        }

        private static void Record(PrezenckaModelDatatable row, ShromazdeniPrezence prezence)
        {
            prezence.id_bytova_jednotka = row.Bj.id;
            prezence.created = DateTime.Now;
            Program.DatabaseConnection.Insert(prezence);
            row.AddPrezence(prezence);
        }

        [Fact]
        public void ArrivalAndDepartureChangeTheRow()
        {
            using (var host = Fixtures.StartVotingService())
            {
                Fixtures.DownloadedMeeting(host);
            }
            ShromazdeniForm.Users = Program.DatabaseConnection.Table<User>().ToList();
            PrezenckaModelDatatable row = Row(11);
            Assert.False(row.active);

            // Arrival of unit 11 represented by its owner Jan Novák with keypad 7 in group 1.
            Record(row, new ShromazdeniPrezence { id_user = 21, prichod = 1, button_vote_id = 7, group_id = 1 });
            Assert.True(row.active);
            Assert.Equal("Jan Novák (1)", row.zastupitel);
            Assert.Equal("Tlačítko (7)", row.vote);

            Record(row, new ShromazdeniPrezence { prichod = 0 });
            Assert.False(row.active);
            Assert.Equal("", row.zastupitel);
            Assert.Equal(" ", row.vote);

            // The stored records read back in time order give the same state.
            Assert.False(Row(11).active);
            Assert.Equal(2, Program.DatabaseConnection.Table<ShromazdeniPrezence>().Count(t => t.id_bytova_jednotka == 11));
        }

        private class SignInReceiver : SignInSunvoteInterface
        {
            public string Text;
            public int KeyId;
            public void UpdateConnectVoteButton(string text) => Text = text;
            public void SetConnectVoteButtonId(int keyId) => KeyId = keyId;
        }

        [Fact]
        public void KeypadSignInAssignsTheKeypadId()
        {
            Fixtures.FreshDatabase();
            SunVoteClient.BASE_IDS = "1";
            SunVoteClient.ZPUSOB_PRIPOJENI = 1;
            SunVoteClient.Connect(null);
            SunVoteClient.Enabled = true;
            try
            {
                var receiver = new SignInReceiver();
                SunVoteClient.StartSignIn(receiver);
                Assert.Equal("Stiskněte tlačítko SEND", receiver.Text);

                var signIn = (SunVote.SignIn)typeof(SunVoteClient).GetField("signIn", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                signIn.PressKey(1, 42, 0, "SEND");
                Assert.Equal(42, receiver.KeyId);
            }
            finally
            {
                SunVoteClient.Disconnect();
            }
        }
    }
}

/*
 * Checks behaviour during a meeting: the form's left menu, the light version's edit lock, vote
 * counting, queued keypad votes and resolution numbering. xUnit builds a new MeetingTests for
 * every test, so the constructor downloads the meeting into Program.DatabaseConnection and stops
 * the service each time. Each test then works offline on a fresh copy of the same data. Vote and
 * DownloadedUnitsUsneseni take the place of the voting screen: they build voting rows from the
 * stored units and pass votes through HlasovaniModelDatatable the way the program does.
 */
using MetroFramework.Controls;
using Shromazdeni.Control;
using Shromazdeni.Model.Database;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Shromazdeni.Tests
{
    public class MeetingTests
    {
        public MeetingTests()
        {
            using (var host = Fixtures.StartVotingService())
            {
                Fixtures.DownloadedMeeting(host);
            }
        }

        [Fact]
        public void MenuListsAttendanceThenPointsWithFinishedMarked()
        {
            ShromazdeniProgramPoint ucetniZaverka = Program.DatabaseConnection.Table<ShromazdeniProgramPoint>().Where(p => p.id == 602).First();
            // Marking point 602 as finished should add a check mark to its menu title.
            ucetniZaverka.finished = DateTime.Now;
            Program.DatabaseConnection.Update(ucetniZaverka);

            using (var form = new ShromazdeniForm())
            {
                var menu = (FlowLayoutPanel)form.Controls.Find("leftMenu", true).Single();
                // Attendance comes first, then the points in position order with number prefixes.
                Assert.Equal(new[] {
                    "Prezenční listina",
                    "1. Zahájení a volba orgánů shromáždění",
                    "2. Schválení účetní závěrky za rok 2026 ✓",
                    "3. Oprava střechy",
                }, menu.Controls.Cast<MetroTile>().Select(t => t.Text));
            }
        }

        [Fact]
        public void LightVersionRefusesChangesOnlyAfterTheMeetingDay()
        {
            Program.LightVersion = true;
            try
            {
                using (var form = new ShromazdeniForm())
                {
                    var shown = new List<string>();
                    // One minute before today falls on a past day, so the form refuses edits and
                    // shows one message.
                    form.Shromazdeni.date = DateTime.Today.AddMinutes(-1);
                    Assert.True(Fixtures.ClosingMessageBoxes(shown, form.IsShromazdeniExpired));
                    Assert.Equal(new[] { "Shromáždění nelze upravit." }, shown);

                    // Midnight today is still the meeting day, so editing is allowed and no new
                    // message is added.
                    form.Shromazdeni.date = DateTime.Today;
                    Assert.False(Fixtures.ClosingMessageBoxes(shown, form.IsShromazdeniExpired));

                    Program.LightVersion = false;
                    // Without the light version, even a date 30 days back is not expired; shown
                    // still holds only the first message.
                    form.Shromazdeni.date = DateTime.Today.AddDays(-30);
                    Assert.False(Fixtures.ClosingMessageBoxes(shown, form.IsShromazdeniExpired));
                    Assert.Single(shown);
                }
            }
            finally
            {
                Program.LightVersion = false;
            }
        }

        [Fact]
        public void FromPresentCountsVotersOnlyFromAllCountsEveryUnit()
        {
            // Unit 12 (7310 shares) votes for, unit 13 (5890) against, unit 11 (6520) does not vote.
            var usneseni = Vote(701, new Dictionary<int, int> { { 12, 1 }, { 13, 0 } });

            // TypHlasovani 0 counts only the units that voted: 7310 of 7310 + 5890 = 13200 is
            // 55.38%. The number is interpolated, so it uses the current culture's decimal
            // separator.
            Assert.Equal(0, usneseni.TypHlasovani);
            Assert.Equal($"Bylo přijato ({55.38}%)", usneseni.stavUsneseni);

            // typ_hlasovani 1 counts every unit: 7310 of 7310 + 5890 + 6520 = 19720 is 37.07%.
            usneseni.GetUsneseni().typ_hlasovani = 1;
            Assert.Equal($"Nebylo přijato ({37.07}%)", usneseni.stavUsneseni);
        }

        [Fact]
        public void ResultEqualToThresholdIsNotPassed()
        {
            var usneseni = Vote(701, new Dictionary<int, int> { { 12, 1 }, { 13, 1 } });
            // Both voters are for, which gives 100%. With percents also at 100, a result equal to
            // the required share is not enough; passing needs strictly more.
            usneseni.GetUsneseni().percents = 100;

            Assert.Equal(100f, usneseni.GetHlasovaniResultPercent());
            Assert.Equal("Nebylo přijato (100%)", usneseni.stavUsneseni);
        }

        [Fact]
        public void KeypadVotesOfOneUnitOnTwoResolutionsAreBothSaved()
        {
            // Votes that come in from keypads and phones are queued (OnlySetState) and written
            // later (SaveChangedHlasovani), as HlasovaniControl does.
            var shromazdeni = Program.DatabaseConnection.Table<ShromazdeniTable>().First();
            // Unit 11 votes for on both resolutions. Each vote is only queued here; nothing is
            // written yet.
            foreach (int idUsneseni in new[] { 701, 702 })
            {
                var usneseni = new DownloadedUnitsUsneseni(Program.DatabaseConnection.Table<Usneseni>().Where(u => u.id == idUsneseni).First());
                PrezenckaModelDatatable row = usneseni.GetHlasovaniObjects().Single(r => r.Bj.id == 11);
                new HlasovaniModelDatatable(row, null, shromazdeni, usneseni, null).OnlySetState(1);
            }

            // SaveChangedHlasovani writes the queue and returns the saved votes. Both must
            // survive, even though they come from the same unit.
            Assert.Equal(2, HlasovaniModelDatatable.SaveChangedHlasovani().Count);
            Assert.Equal(2, Program.DatabaseConnection.Table<Hlasovani>().Count(t => t.id_bytova_jednotka == 11 && t.pro == 1));
        }

        [Fact]
        public void ResolutionsAreNumberedAcrossTheMeeting()
        {
            using (var form = new ShromazdeniForm())
            {
                // Numbering runs across all points in meeting order. Resolution 701 of the earlier
                // point is 1, so 702 is 2, and the new one placed after it is 3.
                ShromazdeniProgramPoint strecha = form.BodyProgramu.Single(p => p.id == 603);
                Usneseni puvodni = Program.DatabaseConnection.Table<Usneseni>().Where(u => u.id == 702).First();
                // A new resolution is stored at the last position + 1, as createEditUsneseni and
                // UsneseniForm store it.
                var nove = new Usneseni { id_shromazdeni_program_point = strecha.id, id_local_shromazdeni_program_point = strecha.id_local, position = puvodni.position + 1, percents = 50 };
                Program.DatabaseConnection.Insert(nove);

                // Resolution 701 of point 2 comes first in the meeting.
                Assert.Equal("2", new UsneseniModelDatatable(puvodni, strecha, form).cisloUsneseni);
                Assert.Equal("3", new UsneseniModelDatatable(nove, strecha, form).cisloUsneseni);
            }
        }

        /// <summary>
        /// Stores the votes (unit id → pro) through HlasovaniModelDatatable.SetState and closes the
        /// vote (State 2), as HlasovaniControl does.
        /// </summary>
        private static UsneseniModelDatatable Vote(int idUsneseni, Dictionary<int, int> votes)
        {
            // The resolution is wrapped so that GetHlasovaniObjects returns every stored unit.
            var usneseni = new DownloadedUnitsUsneseni(Program.DatabaseConnection.Table<Usneseni>().Where(u => u.id == idUsneseni).First());
            var shromazdeni = Program.DatabaseConnection.Table<ShromazdeniTable>().First();
            foreach (PrezenckaModelDatatable row in usneseni.GetHlasovaniObjects().Where(r => votes.ContainsKey(r.Bj.id)))
            {
                // SetState stores each vote at once, unlike the queued OnlySetState.
                new HlasovaniModelDatatable(row, null, shromazdeni, usneseni, null).SetState(votes[row.Bj.id]);
            }
            usneseni.State = 2;
            return usneseni;
        }

        /// <summary>
        /// The program takes the voting units from PrezenckaControl.tableRows; that control hosts
        /// WPF lists and cannot be created under Mono, so the rows are made here from the
        /// downloaded units.
        /// </summary>
        private class DownloadedUnitsUsneseni : UsneseniModelDatatable
        {
            /// <summary>
            /// Null is passed for the other two arguments; the tests that use this class work only
            /// with the resolution and its votes.
            /// </summary>
            public DownloadedUnitsUsneseni(Usneseni usneseni) : base(usneseni, null, null)
            {
            }

            public override List<PrezenckaModelDatatable> GetHlasovaniObjects()
            {
                // Every stored unit gets a row, with empty lists for its users, attendance and
                // unit-user links.
                return Program.DatabaseConnection.Table<BytovaJednotka>().ToList()
                    .Select(bj => new PrezenckaModelDatatable(bj, new List<User>(), new List<ShromazdeniPrezence>(), new List<BytovaJednotkaUser>()))
                    .ToList();
            }
        }
    }
}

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
            ucetniZaverka.finished = DateTime.Now;
            Program.DatabaseConnection.Update(ucetniZaverka);

            using (var form = new ShromazdeniForm())
            {
                var menu = (FlowLayoutPanel)form.Controls.Find("leftMenu", true).Single();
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
                    form.Shromazdeni.date = DateTime.Today.AddMinutes(-1);
                    Assert.True(ClosingMessageBoxes(shown, form.IsShromazdeniExpired));
                    Assert.Equal(new[] { "Shromáždění nelze upravit." }, shown);

                    form.Shromazdeni.date = DateTime.Today;
                    Assert.False(ClosingMessageBoxes(shown, form.IsShromazdeniExpired));

                    Program.LightVersion = false;
                    form.Shromazdeni.date = DateTime.Today.AddDays(-30);
                    Assert.False(ClosingMessageBoxes(shown, form.IsShromazdeniExpired));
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

            Assert.Equal(0, usneseni.TypHlasovani);
            Assert.Equal($"Bylo přijato ({55.38}%)", usneseni.stavUsneseni);

            usneseni.GetUsneseni().typ_hlasovani = 1;
            Assert.Equal($"Nebylo přijato ({37.07}%)", usneseni.stavUsneseni);
        }

        [Fact]
        public void ResultEqualToThresholdIsNotPassed()
        {
            var usneseni = Vote(701, new Dictionary<int, int> { { 12, 1 }, { 13, 1 } });
            usneseni.GetUsneseni().percents = 100;

            Assert.Equal(100f, usneseni.GetHlasovaniResultPercent());
            Assert.Equal("Nebylo přijato (100%)", usneseni.stavUsneseni);
        }

        [Fact]
        public void ResolutionsAreNumberedAcrossTheMeeting()
        {
            using (var form = new ShromazdeniForm())
            {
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
            var usneseni = new DownloadedUnitsUsneseni(Program.DatabaseConnection.Table<Usneseni>().Where(u => u.id == idUsneseni).First());
            var shromazdeni = Program.DatabaseConnection.Table<ShromazdeniTable>().First();
            foreach (PrezenckaModelDatatable row in usneseni.GetHlasovaniObjects().Where(r => votes.ContainsKey(r.Bj.id)))
            {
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
            public DownloadedUnitsUsneseni(Usneseni usneseni) : base(usneseni, null, null)
            {
            }

            public override List<PrezenckaModelDatatable> GetHlasovaniObjects()
            {
                return Program.DatabaseConnection.Table<BytovaJednotka>().ToList()
                    .Select(bj => new PrezenckaModelDatatable(bj, new List<User>(), new List<ShromazdeniPrezence>(), new List<BytovaJednotkaUser>()))
                    .ToList();
            }
        }

        /// <summary>
        /// Runs the check while a timer closes every message box it opens, noting their titles.
        /// </summary>
        private static bool ClosingMessageBoxes(List<string> shown, Func<bool> check)
        {
            using (var timer = new Timer { Interval = 100 })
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
    }
}

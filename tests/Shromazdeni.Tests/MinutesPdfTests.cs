/*
 * Generates the minutes PDF through FinishForm from a small meeting built by hand, then checks the
 * text by reading the file back with PdfSharp. PageTexts walks each page's content stream and
 * tracks the current font from Tf operators. Each Tj string becomes a word, decoded either through
 * the font's ToUnicode ranges or as single bytes. The test then expects the agenda on the first
 * page, and on the later pages each point followed by its result, in order.
 */
using PdfSharp.Pdf;
using PdfSharp.Pdf.Content;
using PdfSharp.Pdf.Content.Objects;
using PdfSharp.Pdf.IO;
using Shromazdeni.Model;
using Shromazdeni.Model.Database;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace Shromazdeni.Tests
{
    public class MinutesPdfTests
    {
        /// <summary>
        /// The words of each page in drawing order, one space between them.
        /// </summary>
        private static List<string> PageTexts(string path)
        {
            var pages = new List<string>();
            foreach (PdfPage page in PdfReader.Open(path, PdfDocumentOpenMode.ReadOnly).Pages)
            {
                // Fonts are looked up by the resource name that each Tf operator gives.
                var fonts = page.Resources.Elements.GetDictionary("/Font");
                // The current font carries over from one Tj to the next until another Tf changes
                // it.
                PdfDictionary font = null;
                var words = new List<string>();
                foreach (COperator op in ContentReader.ReadContent(page).OfType<COperator>())
                {
                    if (op.OpCode.Name == "Tf")
                        font = fonts.Elements.GetDictionary(((CName)op.Operands[0]).Name);
                    // Only Tj strings become words; every other operator is skipped.
                    if (op.OpCode.Name != "Tj")
                        continue;
                    string s = ((CString)op.Operands[0]).Value;
                    if (font.Elements.GetName("/Subtype") == "/Type0")
                    {
                        // Two-byte glyph ids, turned into text by the font's ToUnicode ranges.
                        string cmap = Encoding.ASCII.GetString(font.Elements.GetDictionary("/ToUnicode").Stream.UnfilteredValue);
                        var map = new Dictionary<int, char>();
                        // Each range line <start><end><dest> maps glyphs start through end to
                        // consecutive characters from dest. For example, <0003><0005><0041> maps
                        // glyph 3 to A, 4 to B and 5 to C.
                        foreach (Match m in Regex.Matches(cmap, @"<(\w+)><(\w+)><(\w+)>"))
                            for (int g = Convert.ToInt32(m.Groups[1].Value, 16); g <= Convert.ToInt32(m.Groups[2].Value, 16); g++)
                                map[g] = (char)(Convert.ToInt32(m.Groups[3].Value, 16) + g - Convert.ToInt32(m.Groups[1].Value, 16));
                        // Each glyph id is a pair of chars read high byte first, so the chars 0x00
                        // and 0x05 make glyph 5.
                        words.Add(new string(Enumerable.Range(0, s.Length / 2).Select(i => map[s[2 * i] * 256 + s[2 * i + 1]]).ToArray()));
                    }
                    else
                        words.Add(Encoding.GetEncoding(1252).GetString(s.Select(c => (byte)c).ToArray()));
                }
                pages.Add(string.Join(" ", words));
            }
            return pages;
        }

        [Fact]
        public void MinutesHoldAgendaAndResults()
        {
            Fixtures.FreshDatabase();
            var db = Program.DatabaseConnection;
            // Three units with 100 shares each, so every vote weighs the same.
            for (int id = 1; id <= 3; id++)
                db.Insert(new BytovaJednotka { id = id, cislo = id.ToString(), pocet_jednotek = 100 });
            var volba = new ShromazdeniProgramPoint { id = 11, position = 1, name = "Volba předsedajícího", text = "<p>Návrh: Jan Novák.</p>" };
            var strecha = new ShromazdeniProgramPoint { id = 12, position = 2, name = "Oprava střechy", text = "<p>Oprava střechy domu.</p>" };
            db.Insert(volba);
            db.Insert(strecha);
            // Votes: 1 for, 0 against. Two of three units for passes; one for and one against is
            // exactly half of those voting, which does not pass.
            var votes = new Dictionary<ShromazdeniProgramPoint, int[]> { { volba, new[] { 1, 1, 0 } }, { strecha, new[] { 1, 0 } } };
            foreach (var point in votes)
            {
                // Resolution ids are the point id plus 10, giving 21 and 22. typ_hlasovani 0
                // counts only the units that voted.
                var usneseni = new Usneseni { id = point.Key.id + 10, id_shromazdeni_program_point = point.Key.id, id_local_shromazdeni_program_point = point.Key.id_local, position = 1, text = "<p>Shromáždění schvaluje.</p>", typ_hlasovani = 0 };
                db.Insert(usneseni);
                for (int i = 0; i < point.Value.Length; i++)
                    db.Insert(new Hlasovani { id_usneseni = usneseni.id, id_usneseni_local = usneseni.id_local, id_bytova_jednotka = i + 1, pro = point.Value[i] });
            }

            using (var form = new FinishForm())
            {
                // The output path is a private field read by reflection. The old file is deleted
                // so the check reads only this run's output.
                string path = (string)typeof(FinishForm).GetField("zapisFilePath", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                File.Delete(path);
                // generatePdf_Click is private, so it is invoked directly with a null sender.
                typeof(FinishForm).GetMethod("generatePdf_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });

                List<string> pages = PageTexts(path);
                Assert.Contains("1. Volba předsedajícího", pages[0]);
                Assert.Contains("2. Oprava střechy", pages[0]);
                // The first page holds the agenda; the minutes start on the second page.
                string minutes = string.Join(" ", pages.Skip(1));
                int[] at = new[] { "1. Volba předsedajícího", "Usnesení bylo přijato.", "2. Oprava střechy", "Usnesení nebylo přijato." }.Select(t => minutes.IndexOf(t)).ToArray();
                // The indexes must rise, so each result appears after its own heading and before
                // the next point. A missing text gives -1 and breaks the order. The minutes text
                // serves as the failure message.
                Assert.True(at[0] >= 0 && at[0] < at[1] && at[1] < at[2] && at[2] < at[3], minutes);
            }
        }
    }
}

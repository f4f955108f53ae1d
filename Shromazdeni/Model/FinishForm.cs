/*
 * Builds a PDF record of the meeting from the database, opens it with the system's associated
 * program and sends the meeting data to the server. The constructor fixes the PDF path beside the
 * executing assembly and keeps the download tile's template text, which CheckZapisExists fills
 * with the file's last write time. generatePdf_Click writes HTML for the program points and their
 * resolutions with vote tallies, hands it to a Pdf object in pieces, saves it and then refreshes
 * the download tile.
 */
using MetroFramework.Forms;
using Shromazdeni.Control;
using Shromazdeni.Model;
using Shromazdeni.Model.Database;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Shromazdeni.Model
{
    public partial class FinishForm : MetroForm
    {
        private string zapisFilePath = null;
        /// <summary>
        /// Template holding a "[date]" placeholder; kept so every refresh replaces from the
        /// original text rather than an already filled one.
        /// </summary>
        private string downloadButtonText = null;

        public FinishForm()
        {
            this.InitializeComponent();

            // Each generation overwrites this one file.
            zapisFilePath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "zapis.pdf");
            this.downloadButtonText = this.downloadPdfButton.Text;
            this.CheckZapisExists();
        }

        private void CheckZapisExists()
        {
            // The tile can only be clicked when the file exists at the time of the last check.
            this.downloadPdfButton.Enabled = File.Exists(this.zapisFilePath);

            if (!this.downloadPdfButton.Enabled)
                this.downloadPdfButton.Text = downloadButtonText.Replace("[date]", "");
            else
            {
                FileInfo fileInfo = new FileInfo(this.zapisFilePath);
                // The time appends seconds to Program.DateTimeFormat, so the text becomes
                // "Zobrazit zápis: " followed by that time.
                this.downloadPdfButton.Text = downloadButtonText.Replace("[date]", ": " + fileInfo.LastWriteTime.ToString(Program.DateTimeFormat + ":ss"));
            }
        }

        private void generatePdf_Click(object sender, EventArgs e)
        {
            // The list font size stays as a placeholder here; this method never replaces it.
            string htmlStyle = "<style>.hlasovaniTable{border-collapse: collapse; width: 50%;}.hlasovaniTable td, .hlasovaniTable th{border:1px solid #000; padding: 10px; text-align: center;}.hlasovaniTable th.tright{text-align: right;}.programPoints li{font-size: [[DYNAMIC_FONT_SIZE]]px;}</style>";
            Pdf pdf = new Pdf();
            string html = String.Empty;

            var programPoints = Program.DatabaseConnection.Table<ShromazdeniProgramPoint>().OrderBy(t => t.position);


            html = "<ul class='programPoints'>";

            foreach (ShromazdeniProgramPoint programPoint in programPoints)
                html += "<li> " + programPoint.position + ". " + programPoint.name + "</li>";

            html += "</ul>";

            // The first page lists every program point before the detailed sections.
            pdf.AddPageAutoSizeFont(htmlStyle, html);
            html = String.Empty;

            // Section headings use this counter starting at 1, while resolution headings use the
            // point's stored position.
            int position = 1;
            foreach (ShromazdeniProgramPoint pp in programPoints)
            {
                html = html + "<h2>" + position + ". " + pp.name + "</h2>";
                html = html + pp.text;
                position++;

                using (var usneseni = Program.DatabaseConnection.Table<Usneseni>().Where(t => t.id_shromazdeni_program_point == pp.id && t.id_local_shromazdeni_program_point == pp.id_local).OrderBy(t => t.position).GetEnumerator())
                {
                    while (usneseni.MoveNext())
                    {
                        Usneseni u = usneseni.Current;
                        // Point position 3 with resolution position 1 gives "3"; resolution
                        // position 2 gives "3.1".
                        html = html + "<h3>Návrh usnesení č. " + pp.position + (u.position == 1 ? "" : ("." + (u.position - 1))) + "</h3>";
                        html = html + u.text;


                        var hlasovani = Program.DatabaseConnection.Table<Hlasovani>().Where(t => t.id_usneseni == u.id && t.id_usneseni_local == u.id_local);
                        // Each vote's unit is looked up here with First, which throws when the
                        // unit is not among these rows.
                        var bj = Program.DatabaseConnection.Table<BytovaJednotka>().Where(t => t.id_local > 0);


                        // Vote codes: 1 counts as for, 0 as against, 2 as abstaining. Each vote
                        // adds the share count of its unit.
                        var hlasovaniPro = hlasovani.Where(t => t.pro == 1);
                        int jednotkyPro = 0;
                        foreach (var p in hlasovaniPro)
                            jednotkyPro += bj.Where(t => t.id == p.id_bytova_jednotka).First().pocet_jednotek;

                        var hlasovaniProtinavrhu = hlasovani.Where(t => t.pro == 0);
                        int jednotkyProtinavrhu = 0;
                        foreach (var p in hlasovaniProtinavrhu)
                            jednotkyProtinavrhu += bj.Where(t => t.id == p.id_bytova_jednotka).First().pocet_jednotek;

                        var hlasovaniZdrzal = hlasovani.Where(t => t.pro == 2);
                        int jednotkyZdrzal = 0;
                        foreach (var p in hlasovaniZdrzal)
                            jednotkyZdrzal += bj.Where(t => t.id == p.id_bytova_jednotka).First().pocet_jednotek;


                        // Type 0 measures against the units that voted; any other type uses the
                        // shares of every unit. Votes of 60 for, 30 against and 10 abstaining with
                        // type 0 give a base of 100.
                        int velikostShromazdeni = u.typ_hlasovani == 0 ? jednotkyPro + jednotkyZdrzal + jednotkyProtinavrhu : Program.DatabaseConnection.Table<BytovaJednotka>().Sum(t => t.pocet_jednotek);

                        // With that base, 60 / (100 / 100) gives 60, rounded to two decimals.
                        double procenta = jednotkyPro / ((double)velikostShromazdeni / 100);
                        procenta = Math.Round(procenta, 2);

                        // The second percentage covers against and abstaining together as 100
                        // minus the share for.
                        string hlasovaniHtml = "<table class='hlasovaniTable'><tr><th></th><th>Pro</th><th>Proti</th><th>Zdržel se</th></tr><tr><th class='tright'>Počet jednotek</th><td>" + jednotkyPro + "</td><td>" + jednotkyProtinavrhu + "</td><td>" + jednotkyZdrzal + "</td></tr><tr><th class='tright'>Procenta</th><td>" + procenta + "%</td><td colspan='2'>" + (100 - procenta) + "%</td></tr></table>";

                        // Exactly 50 percent counts as not passed.
                        if (procenta > 50)
                            hlasovaniHtml += "<h3 style='color: green'>Usnesení bylo přijato.</h3>";
                        else
                            hlasovaniHtml += "<h3 style='color: red'>Usnesení nebylo přijato.</h3>";


                        // The returned string replaces html, so whatever Pdf gives back carries
                        // into the next resolution or the final call.
                        html = pdf.AddPagesFromHtml(htmlStyle, html, hlasovaniHtml);
                    }
                }
            }

            // Writes the HTML still pending after the last resolution.
            pdf.AddPagesFromHtml(htmlStyle, html, false);


            try
            {
                // Any failure while saving shows the message below and leaves the tile text
                // unchanged.
                pdf.Document.Save(this.zapisFilePath);
                this.CheckZapisExists();
            }
            catch
            {
                MetroFramework.MetroMessageBox.Show(this, "PDF soubor se zápisem ze shromáždění je otevřen a nelze ho přegenerovat.", "Zápis nebyl vygenerován.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void downloadPdfButton_Click(object sender, EventArgs e)
        {
            // Opens the file with the program associated with PDF files.
            System.Diagnostics.Process.Start(this.zapisFilePath);
        }

        private void sendToServerButton_Click(object sender, EventArgs e)
        {
            // When not logged in, the click does nothing and the form stays open.
            if (Program.WebApi.Logged)
            {
                Program.WebApi.SendShromazdeniDataToServer();

                this.Close();
            }
        }
    }
}

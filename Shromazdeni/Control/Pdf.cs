using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using PdfSharp.Drawing;
using System.IO;
using TheArtOfDev.HtmlRenderer.PdfSharp;
using System;
using System.Collections.Generic;

namespace Shromazdeni.Control {
    /// <summary>
    /// Collects pages rendered from HTML into one shared Document.
    /// </summary>
    internal class Pdf {

        public PdfDocument Document;

        public Pdf() {
            this.Document = new PdfDocument();
        }

        public PdfSharp.Pdf.PdfDocument GenerateDocumentFromHtml(string html, bool stitek = false) {
            if (stitek) {
                PdfGenerateConfig config = new PdfGenerateConfig();
                // XSize is in points, so a label page is 244 × 354 points.
                config.ManualPageSize = new XSize(244, 354);
                return PdfGenerator.GeneratePdf(html, config);
            } else {
                return PdfGenerator.GeneratePdf(html, PdfSharp.PageSize.A4, 20);
            }
        }

        /**
         * Generuji PDF dokument z vloženého HTML a výsledné stránky přidávám do tohoto dokumentu
        */
        public void AddPagesFromHtml(string css, string html, bool stitek = false) {
            // Empty or whitespace-only HTML adds no pages.
            if (html.Trim() == string.Empty) return;
            PdfDocument doc = this.GenerateDocumentFromHtml(css + html, stitek);
            this.AddPagesFromDoc(doc);
        }

        /**
         * Generuji PDF dokument z vloženého HTML. Pokud (new HTML) vygeneruje více stránek než před tím (old HTML),
         * pak vracím čast HTML, kterou nechci dát na další stránku
        */
        public string AddPagesFromHtml(string css, string html, string unbreakableHtml) {
            PdfDocument doc = this.GenerateDocumentFromHtml(css + html, false);
            // Rendering once without and once with the unbreakable block shows whether that block
            // would spill onto a new page.
            PdfDocument docWithUnbreakable = this.GenerateDocumentFromHtml(css + html + unbreakableHtml, false);
            if (doc.PageCount == docWithUnbreakable.PageCount) {
                // Nothing is added here: the caller gets the combined HTML back to keep
                // collecting. Otherwise the HTML without the block is added and only the block is
                // carried over to the next page.
                return html + unbreakableHtml;
            }
            this.AddPagesFromDoc(doc);
            return unbreakableHtml;
        }

        /**
         * Generuji PDF dokumenty z vloženého Html. Používám pro to velikost fontu v [[]].
         * Začínám nějakou velikostí font-size (12 = default).
         * Velikost fontu menším jsou nastavovány prvky, jako jsou např.: text v hlavičce tabulky
         * (tento cyklus zajišťuje opakování generování PDF, dokud se nevejde se fontem do určitý velikosti - cinnost pro který tohle cele vzniklo)
        */
        public void AddPageAutoSizeFont(string css, string html, Dictionary<string, int> maxFontSize = null, int pageCount = 1) {
            // default maxFontSisze
            if (maxFontSize == null) {
                maxFontSize = new Dictionary<string, int>() { { "DYNAMIC_FONT_SIZE", 12 } };
            }
            int fontSizeReduction = 0;
            string sizedHtml;
            string sizedCss;
            while (true) {
                // kvuli dynamicky me3neni velikosti fontu, musim kazdy cyklus zaciant nahrazovanim z nezmenene varianty HTML a CSS
                sizedHtml = html;
                sizedCss = css;
                bool fontTooSmall = false;
                foreach (KeyValuePair<string, int> item in maxFontSize) {
                    // Every placeholder shrinks by the same step, e.g. 12 with step 3 gives 9. The
                    // loop stops as soon as any size would fall below 5, so a 12 can only go down
                    // to 5.
                    int variableFontSize = item.Value - fontSizeReduction;
                    // minimalni nastavena velikost fontu je 5
                    if (variableFontSize < 5) {
                        fontTooSmall = true;
                        break;
                    }
                    sizedHtml = sizedHtml.Replace("[[" + item.Key + "]]", variableFontSize.ToString());
                    sizedCss = sizedCss.Replace("[[" + item.Key + "]]", variableFontSize.ToString());
                }
                if (fontTooSmall) break;

                PdfDocument doc = this.GenerateDocumentFromHtml(sizedCss + sizedHtml, false);
                // Only an exact page count is accepted; fewer pages than wanted also counts as a
                // miss and leads to a smaller font.
                if (doc.PageCount == pageCount) {
                    this.AddPagesFromDoc(doc);
                    return;
                } else {
                    fontSizeReduction++;
                }
            }
            // pokud jsme se nevesli, pridame to rovnou s puvodni velikosti fontu
            sizedHtml = html;
            sizedCss = css;
            foreach (KeyValuePair<string, int> item in maxFontSize) {
                int variableFontSize = item.Value;
                sizedHtml = sizedHtml.Replace("[[" + item.Key + "]]", variableFontSize.ToString());
                sizedCss = sizedCss.Replace("[[" + item.Key + "]]", variableFontSize.ToString());
            }
            PdfDocument fallbackDoc = this.GenerateDocumentFromHtml(sizedCss + sizedHtml, false);
            this.AddPagesFromDoc(fallbackDoc);
        }

        /**
         * Pridavani stranek z jineho dokumentu do tohoto dokumentu
        */
        public void AddPagesFromDoc(PdfDocument doc) {
            using (MemoryStream stream = new MemoryStream()) {
                // The false argument keeps the stream open so PdfReader can read it back
                // afterwards.
                doc.Save(stream, false);
                // The generated document is saved and reopened in Import mode because PdfSharp
                // only lets pages from an imported document be added to another document.
                var inputDoc = PdfReader.Open(stream, PdfDocumentOpenMode.Import);
                foreach (var page in inputDoc.Pages) {
                    this.Document.AddPage(page);
                }
            }
        }

    }
}

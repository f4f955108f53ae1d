// Stand-in for HtmlRenderer.PdfSharp (renders HTML into a PDFsharp document). A plain renderer:
// the text of the HTML is laid out in reading order on as many pages of the given size as it needs.
// Headings are larger and bold, paragraphs and list items are word-wrapped lines, a table row is a
// line of equally wide cells, <br> breaks a line; <style>, <script> and <head> are not printed and
// CSS is not applied.
using PdfSharp;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;

namespace TheArtOfDev.HtmlRenderer.PdfSharp
{
    public class PdfGenerateConfig
    {
        public XSize ManualPageSize { get; set; }
    }

    public static class PdfGenerator
    {
        private const string FontFamily = "Arial";
        private const double FontSize = 11;
        private static readonly Dictionary<string, double> HeadingScale = new Dictionary<string, double>
        {
            { "h1", 2 }, { "h2", 1.5 }, { "h3", 1.17 }, { "h4", 1 }, { "h5", 0.83 }, { "h6", 0.67 }
        };
        private static readonly HashSet<string> BlockTags = new HashSet<string>
        {
            "p", "div", "h1", "h2", "h3", "h4", "h5", "h6", "ul", "ol", "li", "table", "tr", "blockquote",
            "pre", "hr", "center", "dl", "dt", "dd", "caption", "section", "article", "header", "footer"
        };

        static PdfGenerator()
        {
            // PDFsharp's Core build finds no fonts by itself: under Windows its own resolver gives
            // Arial, elsewhere DejaVu Sans is read from the system's font folder.
            if (GlobalFontSettings.FontResolver == null)
            {
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                    GlobalFontSettings.UseWindowsFontsUnderWindows = true;
                else
                    GlobalFontSettings.FontResolver = new DejaVuFontResolver();
            }
        }

        public static PdfDocument GeneratePdf(string html, PdfGenerateConfig config)
        {
            // Only ManualPageSize is read here, and the margin is always 0, because this stub's
            // config has no margin or PageSize properties. HtmlRenderer's own config also carries
            // page margins and a PageSize choice that set the layout area.
            return Render(html, config.ManualPageSize, 0);
        }

        public static PdfDocument GeneratePdf(string html, PageSize pageSize, int margin)
        {
            return Render(html, PageSizeConverter.ToSize(pageSize), margin);
        }

        private class Word
        {
            public string Text;
            public XFont Font;
            public bool SpaceBefore;
        }

        /// <summary>
        /// A paragraph (one cell) or a table row (a cell per td/th, Spans columns wide each),
        /// indented for list items.
        /// </summary>
        private class Block
        {
            public List<List<Word>> Cells = new List<List<Word>> { new List<Word>() };
            public List<int> Spans = new List<int> { 1 };
            public bool InCell;
            public double Indent;
            public double SpaceAfter;
        }

        private static List<Block> Parse(string html)
        {
            html = Regex.Replace(html, @"<!--.*?-->|<(style|script|head)\b.*?</\1\s*>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            var blocks = new List<Block>();
            var fonts = new Dictionary<string, XFont>();
            var lists = new Stack<int>(); // item counter of each open list, -1 for <ul>
            Block block = new Block();
            int bold = 0, italic = 0;
            double scale = 1;
            bool space = false;
            string marker = null; // bullet or number of a list item, put before its first word

            // The tag that ends a block sets the space under it; an empty block only widens the
            // space under the previous one.
            Action<double> flush = spaceAfter =>
            {
                if (block.Cells.Any(c => c.Count > 0))
                {
                    block.SpaceAfter = spaceAfter;
                    blocks.Add(block);
                }
                else if (blocks.Count > 0)
                    blocks.Last().SpaceAfter = Math.Max(blocks.Last().SpaceAfter, spaceAfter);
                block = new Block { Indent = lists.Count * 20 };
                space = false;
            };
            Action<string> addWord = text =>
            {
                var style = (bold > 0 ? XFontStyleEx.Bold : 0) | (italic > 0 ? XFontStyleEx.Italic : 0);
                string key = scale + "/" + style;
                if (!fonts.ContainsKey(key))
                    fonts[key] = new XFont(FontFamily, FontSize * scale, style);
                var cell = block.Cells.Last();
                if (marker != null)
                {
                    cell.Add(new Word { Text = marker, Font = fonts[key] });
                    marker = null;
                    space = true;
                }
                cell.Add(new Word { Text = text, Font = fonts[key], SpaceBefore = space && cell.Count > 0 });
                space = false;
            };

            // Tags not named in the switch below add nothing to the output, so an img is dropped.
            // HtmlRenderer draws images.
            foreach (Match m in Regex.Matches(html, @"<(/?)([a-zA-Z][a-zA-Z0-9]*)[^>]*>|[^<]+"))
            {
                if (!m.Groups[2].Success)
                {
                    foreach (string part in Regex.Split(m.Value, @"([ \t\r\n\f]+)"))
                    {
                        if (part.Length == 0)
                            continue;
                        if (" \t\r\n\f".IndexOf(part[0]) >= 0)
                            space = true;
                        else
                            addWord(WebUtility.HtmlDecode(part));
                    }
                    continue;
                }
                string tag = m.Groups[2].Value.ToLowerInvariant();
                bool close = m.Groups[1].Value == "/";
                if (BlockTags.Contains(tag))
                    flush(tag == "li" || tag == "tr" ? 2 : FontSize * scale * 0.6);
                switch (tag)
                {
                    case "br":
                        // A line break on an empty line leaves an empty line.
                        if (!block.Cells.Any(c => c.Count > 0))
                            addWord("");
                        flush(0);
                        break;
                    case "b": case "strong": case "th":
                        bold += close ? -1 : 1;
                        break;
                    case "i": case "em":
                        italic += close ? -1 : 1;
                        break;
                    case "h1": case "h2": case "h3": case "h4": case "h5": case "h6":
                        bold += close ? -1 : 1;
                        scale = close ? 1 : HeadingScale[tag];
                        break;
                    case "ul": case "ol":
                        marker = null;
                        if (close && lists.Count > 0)
                            lists.Pop();
                        else if (!close)
                            lists.Push(tag == "ol" ? 0 : -1);
                        block.Indent = lists.Count * 20;
                        break;
                    case "li":
                        if (!close && lists.Count > 0)
                        {
                            int n = lists.Pop();
                            lists.Push(n < 0 ? n : n + 1);
                            marker = n < 0 ? "•" : (n + 1) + ".";
                        }
                        break;
                }
                // A cell after the first one in a row starts a new column.
                if (!close && (tag == "td" || tag == "th"))
                {
                    if (block.InCell)
                    {
                        block.Cells.Add(new List<Word>());
                        block.Spans.Add(1);
                    }
                    block.InCell = true;
                    Match span = Regex.Match(m.Value, @"colspan\s*=\s*['""]?(\d+)", RegexOptions.IgnoreCase);
                    if (span.Success)
                        block.Spans[block.Spans.Count - 1] = int.Parse(span.Groups[1].Value);
                }
            }
            flush(0);
            return blocks;
        }

        private static List<List<KeyValuePair<Word, double>>> Wrap(XGraphics gfx, List<Word> words, double width)
        {
            var lines = new List<List<KeyValuePair<Word, double>>> { new List<KeyValuePair<Word, double>>() };
            double x = 0;
            foreach (Word word in words)
            {
                double w = gfx.MeasureString(word.Text, word.Font).Width;
                double s = word.SpaceBefore ? gfx.MeasureString(" ", word.Font).Width : 0;
                if (lines.Last().Count > 0 && x + s + w > width)
                {
                    lines.Add(new List<KeyValuePair<Word, double>>());
                    x = s = 0;
                }
                lines.Last().Add(new KeyValuePair<Word, double>(word, x + s));
                x += s + w;
            }
            return lines;
        }

        private static PdfDocument Render(string html, XSize size, int margin)
        {
            var doc = new PdfDocument();
            XGraphics gfx = null;
            double y = 0;
            Action newPage = () =>
            {
                gfx?.Dispose();
                PdfPage page = doc.AddPage();
                page.Width = XUnit.FromPoint(size.Width);
                page.Height = XUnit.FromPoint(size.Height);
                gfx = XGraphics.FromPdfPage(page);
                y = margin;
            };
            newPage();

            foreach (Block block in Parse(html))
            {
                double columnWidth = (size.Width - 2 * margin - block.Indent) / block.Spans.Sum();
                var cells = block.Cells.Select((c, i) => Wrap(gfx, c, block.Spans[i] * columnWidth - (block.Cells.Count > 1 ? 6 : 0))).ToList();
                for (int k = 0; k < cells.Max(c => c.Count); k++)
                {
                    double height = cells.Where(c => k < c.Count).SelectMany(c => c[k]).Max(p => (double?)p.Key.Font.GetHeight()) ?? 0;
                    if (y + height > size.Height - margin && y > margin)
                        newPage();
                    for (int c = 0; c < cells.Count; c++)
                    {
                        if (k < cells[c].Count)
                            foreach (var p in cells[c][k])
                                gfx.DrawString(p.Key.Text, p.Key.Font, XBrushes.Black, margin + block.Indent + block.Spans.Take(c).Sum() * columnWidth + p.Value, y, XStringFormats.TopLeft);
                    }
                    y += height;
                }
                y += block.SpaceAfter;
            }
            gfx.Dispose();
            return doc;
        }

        /// <summary>
        /// Gives DejaVu Sans, in its bold and oblique faces, for every font family.
        /// </summary>
        private class DejaVuFontResolver : IFontResolver
        {
            public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
            {
                return new FontResolverInfo("DejaVuSans" + (isBold || isItalic ? "-" : "") + (isBold ? "Bold" : "") + (isItalic ? "Oblique" : ""));
            }

            public byte[] GetFont(string faceName)
            {
                return File.ReadAllBytes(Path.Combine("/usr/share/fonts/truetype/dejavu", faceName + ".ttf"));
            }
        }
    }
}

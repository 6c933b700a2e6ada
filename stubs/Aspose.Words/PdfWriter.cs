// Stand-in for Aspose.Words' PDF output (paid licence, not to be used): draws the text document model of
// Document.cs on A4 pages through PDFsharp (served): paragraphs as wrapped lines, images at their size
// (shrunk to fit), tables as grids of equal columns, «PageBreak» as a new page; the first line is the
// unlicensed mark. Text uses one Korean-capable TrueType font: Malgun Gothic on Windows, NanumGothic
// (Debian's fonts-nanum) on Linux.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Aspose.Words.Drawing;
using Aspose.Words.Saving;
using Aspose.Words.Tables;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace Aspose.Words
{
    internal class PdfWriter
    {
        private const double Margin = 50, FontSize = 10, LineHeight = 15, Padding = 3;

        private readonly PdfDocument _Pdf = new PdfDocument();
        private XFont _Font;
        private PdfPage _Page;
        private XGraphics _Graphics;
        private double _Y;

        // One line of text or one image, laid out for a given width.
        private class Item
        {
            public string Text;
            public Shape Shape;
            public double Width, Height;
        }

        internal static void Write(Document doc, string fileName)
        {
            lock (typeof(PdfWriter))
                if (GlobalFontSettings.FontResolver == null) GlobalFontSettings.FontResolver = new KoreanFontResolver();

            var writer = new PdfWriter();
            // Every run is drawn in this one regular 10-point face, whatever its font, size, bold
            // or italic. Aspose.Words' PDF output keeps each run's own formatting.
            writer._Font = new XFont("Korean", FontSize, XFontStyleEx.Regular, new XPdfFontOptions(PdfFontEncoding.Unicode));
            writer.NewPage();
            writer.Place(writer.Lines(Document.UnlicensedMark, writer.Right - Margin));
            foreach (var block in doc.Children)
            {
                var paragraph = block as Paragraph;
                if (paragraph != null && paragraph.PageBreak)
                    writer.NewPage();
                else if (paragraph != null)
                    writer.Place(writer.Layout(paragraph, writer.Right - Margin));
                else
                    writer.Draw((Table)block);
            }
            writer._Pdf.Save(fileName);
        }

        private double Right
        {
            get { return _Page.Width.Point - Margin; }
        }

        private double Bottom
        {
            get { return _Page.Height.Point - Margin; }
        }

        private void NewPage()
        {
            if (_Graphics != null) _Graphics.Dispose();
            // Every page takes PDFsharp's default size and the fixed 50-point margin. Aspose.Words
            // lays out each section with its own page size and margins from its PageSetup.
            _Page = _Pdf.AddPage();
            _Graphics = XGraphics.FromPdfPage(_Page);
            _Y = Margin;
        }

        // Lines and images of a top-level paragraph, each on the next free line of the page.
        private void Place(List<Item> items)
        {
            foreach (var item in items)
            {
                if (_Y + item.Height > Bottom && _Y > Margin) NewPage();
                DrawItem(item, Margin, _Y);
                _Y += item.Height;
            }
        }

        private void DrawItem(Item item, double x, double y)
        {
            if (item.Shape == null)
                _Graphics.DrawString(item.Text, _Font, XBrushes.Black, new XPoint(x, y + (LineHeight - FontSize) / 2), XStringFormats.TopLeft);
            else
                _Graphics.DrawImage(XImage.FromStream(new MemoryStream(item.Shape.ImageBytes)), x, y, item.Width, item.Height);
        }

        private List<Item> Layout(Paragraph paragraph, double width)
        {
            var items = new List<Item>();
            string text = "";
            foreach (var node in paragraph.Children)
            {
                var shape = node as Shape;
                if (shape == null || !shape.HasImage)
                {
                    text += node.GetText();
                    continue;
                }
                if (text != "") items.AddRange(Lines(text, width));
                text = "";
                double scale = Math.Min(1, Math.Min(width / shape.Width, (Bottom - Margin) / shape.Height));
                items.Add(new Item { Shape = shape, Width = shape.Width * scale, Height = shape.Height * scale });
            }
            if (text != "" || items.Count == 0) items.AddRange(Lines(text, width));
            return items;
        }

        // The text broken into lines that fit the width: at a space where one fits, else between characters.
        private List<Item> Lines(string text, double width)
        {
            var lines = new List<Item>();
            foreach (var line in text.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n'))
            {
                int start = 0;
                do
                {
                    int end = start, space = -1;
                    while (end < line.Length && _Graphics.MeasureString(line.Substring(start, end - start + 1), _Font).Width <= width)
                        if (line[end++] == ' ') space = end;
                    if (end < line.Length && space > start) end = space;
                    if (end == start && end < line.Length) end++;
                    lines.Add(new Item { Text = line.Substring(start, end - start), Height = LineHeight });
                    start = end;
                } while (start < line.Length);
            }
            return lines;
        }

        // A row that does not fit the page goes to the next page; a cell merged into the one above has no line between.
        private void Draw(Table table)
        {
            int columns = table.Rows.Cast<Row>().Select(t => t.Cells.Count).DefaultIfEmpty(1).Max();
            double width = (Right - Margin) / columns;
            foreach (Row row in table.Rows)
            {
                var cells = row.Cells.Cast<Cell>().Select(cell => cell.Children.OfType<Paragraph>().SelectMany(t => Layout(t, width - 2 * Padding)).ToList()).ToList();
                double height = cells.Select(t => t.Sum(item => item.Height)).DefaultIfEmpty(0).Max() + 2 * Padding;
                if (_Y + height > Bottom && _Y > Margin)
                {
                    _Graphics.DrawLine(XPens.Black, Margin, _Y, Margin + width * columns, _Y);
                    NewPage();
                }
                for (int i = 0; i < cells.Count; i++)
                {
                    double x = Margin + width * i, y = _Y + Padding;
                    if (row.Cells[i].CellFormat.VerticalMerge != CellMerge.Previous) _Graphics.DrawLine(XPens.Black, x, _Y, x + width, _Y);
                    _Graphics.DrawLine(XPens.Black, x, _Y, x, _Y + height);
                    _Graphics.DrawLine(XPens.Black, x + width, _Y, x + width, _Y + height);
                    foreach (var item in cells[i])
                    {
                        DrawItem(item, x + Padding, y);
                        y += item.Height;
                    }
                }
                _Y += height;
            }
            _Graphics.DrawLine(XPens.Black, Margin, _Y, Margin + width * columns, _Y);
        }
    }

    internal class KoreanFontResolver : IFontResolver
    {
        private static readonly string[] Files =
        {
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "malgun.ttf"),
            "/usr/share/fonts/truetype/nanum/NanumGothic.ttf"
        };

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            return new FontResolverInfo("Korean");
        }

        public byte[] GetFont(string faceName)
        {
            var file = Files.FirstOrDefault(File.Exists);
            if (file == null) throw new FileNotFoundException("No Korean TrueType font: Malgun Gothic (Windows) or NanumGothic (Debian: apt-get install fonts-nanum).");
            return File.ReadAllBytes(file);
        }
    }
}

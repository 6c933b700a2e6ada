// Stand-in for Aspose.Words' Document, License and saving (paid licence, not to be used). The document is
// read from and saved to a plain text format (the report templates under Template\ are written in it):
//   UTF-8 text, one paragraph per line. A line starting with '|' is a table row whose cells are separated by
//   '|' (and end with '|'); consecutive such lines form one table; any other line ends the table.
//   «Name» is a merge field; «TableStart:Region» … «TableEnd:Region» mark a mail-merge region (inside a table
//   it spans the rows from its start row to its end row, outside one the paragraphs between).
//   «Bookmark:Name» is a bookmark; a line «PageBreak» is a page break. Nothing else is markup in a template.
// Save adds one more mark: an image is written «Image:FILE WxH», FILE a PNG file beside the saved document
// (named after it: Report.doc → Report_1.png, …), W and H its size in points; the reader loads it back.
// Formatting (fonts, styles, alignment, headers) is not part of this model. A document saved as PDF is drawn
// by PdfWriter.cs. No licence can be set (License.SetLicense refuses), so every saved document carries the
// unlicensed line at its top.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Aspose.Words.Drawing;
using Aspose.Words.Fields;
using Aspose.Words.MailMerging;
using Aspose.Words.Saving;
using Aspose.Words.Tables;

namespace Aspose.Words
{
    public enum ImportFormatMode
    {
        KeepSourceFormatting,
        KeepDifferentStyles
    }

    public enum SaveFormat
    {
        Doc,
        Pdf
    }

    /// <summary>There is no licence key for this stand-in and none is made.</summary>
    public class License
    {
        /// <summary>Refuses: accepts no stream, throws nothing, and the library stays unlicensed.</summary>
        public void SetLicense(Stream stream)
        {
        }
    }

    public abstract class DocumentBase : CompositeNode
    {
    }

    public class Document : DocumentBase
    {
        internal const string UnlicensedMark = "Made without a licence (Aspose.Words stand-in, unlicensed).";

        internal MailMergeCleanupOptions CleanupOptions;

        public Document(string fileName)
        {
            Read(fileName);
        }

        public override NodeType NodeType
        {
            get { return NodeType.Document; }
        }

        public MailMerge MailMerge
        {
            get { return new MailMerge(this); }
        }

        public Document Clone()
        {
            return (Document)Clone(true);
        }

        /// <summary>Appends copies of the source document's paragraphs and tables (this model has no styles to import).</summary>
        public void AppendDocument(Document srcDoc, ImportFormatMode importFormatMode)
        {
            foreach (var node in srcDoc.Children) AppendChild(node.Clone(true));
        }

        /// <summary>Saves as PDF when the name ends in .pdf, else in the text format.</summary>
        public void Save(string fileName)
        {
            Save(fileName, Path.GetExtension(fileName).Equals(".pdf", StringComparison.OrdinalIgnoreCase) ? SaveFormat.Pdf : SaveFormat.Doc);
        }

        public void Save(string fileName, SaveFormat saveFormat)
        {
            if (saveFormat == SaveFormat.Pdf)
                Save(fileName, new PdfSaveOptions());
            else
                Write(fileName);
        }

        public void Save(string fileName, SaveOptions saveOptions)
        {
            PdfWriter.Write(this, fileName);
        }

        private void Read(string fileName)
        {
            string folder = Path.GetDirectoryName(Path.GetFullPath(fileName));
            var lines = File.ReadAllText(fileName, Encoding.UTF8).Replace("\r\n", "\n").Split('\n').ToList();
            if (lines.Count > 0 && lines[lines.Count - 1] == "") lines.RemoveAt(lines.Count - 1);

            Table table = null;
            foreach (var line in lines)
            {
                if (line == UnlicensedMark) continue;
                if (line.StartsWith("|"))
                {
                    if (table == null) table = (Table)AppendChild(new Table());
                    var row = (Row)table.AppendChild(new Row());
                    string cells = line.Length > 1 && line.EndsWith("|") ? line.Substring(1, line.Length - 2) : line.Substring(1);
                    foreach (var text in cells.Split('|'))
                    {
                        var cell = (Cell)row.AppendChild(new Cell());
                        cell.AppendChild(ReadParagraph(text, folder));
                    }
                    continue;
                }
                table = null;
                AppendChild(line == "«PageBreak»" ? new Paragraph { PageBreak = true } : ReadParagraph(line, folder));
            }
        }

        private static Paragraph ReadParagraph(string text, string folder)
        {
            var paragraph = new Paragraph();
            int position = 0;
            while (position < text.Length)
            {
                int open = text.IndexOf('«', position);
                int close = open < 0 ? -1 : text.IndexOf('»', open);
                if (close < 0)
                {
                    paragraph.AppendChild(new Run(null, text.Substring(position)));
                    break;
                }
                if (open > position) paragraph.AppendChild(new Run(null, text.Substring(position, open - position)));
                string name = text.Substring(open + 1, close - open - 1);
                if (name.StartsWith("Bookmark:"))
                    paragraph.AppendChild(new BookmarkStart(name.Substring("Bookmark:".Length)));
                else if (name.StartsWith("Image:"))
                    paragraph.AppendChild(ReadImage(name.Substring("Image:".Length), folder));
                else
                    paragraph.AppendChild(new FieldStart(name));
                position = close + 1;
            }
            return paragraph;
        }

        // "FILE WxH"
        private static Shape ReadImage(string text, string folder)
        {
            int space = text.LastIndexOf(' ');
            var size = text.Substring(space + 1).Split('x');
            return new Shape
            {
                ImageBytes = File.ReadAllBytes(Path.Combine(folder, text.Substring(0, space))),
                Width = double.Parse(size[0], CultureInfo.InvariantCulture),
                Height = double.Parse(size[1], CultureInfo.InvariantCulture)
            };
        }

        private void Write(string fileName)
        {
            string folder = Path.GetDirectoryName(Path.GetFullPath(fileName));
            string stem = Path.GetFileNameWithoutExtension(fileName);
            int imageCount = 0;
            Func<Paragraph, string> inline = paragraph => string.Concat(paragraph.Children.Select(node =>
            {
                var shape = node as Shape;
                if (shape == null || !shape.HasImage)
                    return node is BookmarkStart ? "«Bookmark:" + ((BookmarkStart)node).Name + "»" : node.GetText();
                string image = stem + "_" + (++imageCount) + ".png";
                File.WriteAllBytes(Path.Combine(folder, image), shape.ImageBytes);
                return string.Format(CultureInfo.InvariantCulture, "«Image:{0} {1:0.##}x{2:0.##}»", image, shape.Width, shape.Height);
            }));

            var text = new StringBuilder(UnlicensedMark + "\r\n");
            foreach (var block in Children)
            {
                var table = block as Table;
                if (table != null)
                {
                    foreach (Row row in table.Rows)
                    {
                        var cells = row.Cells.Select(cell => string.Join(" ", ((Cell)cell).Children.OfType<Paragraph>().Select(inline)));
                        text.Append("|" + string.Join("|", cells).Replace("\r", " ").Replace("\n", " ") + "|\r\n");
                    }
                }
                else
                    text.Append(((Paragraph)block).PageBreak ? "«PageBreak»" : inline((Paragraph)block)).Append("\r\n");
            }
            File.WriteAllText(fileName, text.ToString(), new UTF8Encoding(false));
        }
    }
}

namespace Aspose.Words.Saving
{
    public abstract class SaveOptions
    {
    }

    public class PdfSaveOptions : SaveOptions
    {
        /// <summary>Set by 004's report; the stand-in keeps images as they are (the quality changes only file size).</summary>
        public int JpegQuality { get; set; }
    }
}

// Stand-in for Aspose.Words' DocumentBuilder (paid licence, not to be used): a cursor in the text document
// model of Document.cs. Write and InsertImage put their node at the cursor. MoveToMergeField puts the cursor
// where the field was and removes the field; when no such field exists it returns false and, until the next
// move, Write and InsertImage put nothing anywhere. InsertDocument inserts copies of a document's paragraphs
// and tables after the paragraph (or table) holding the cursor and leaves the cursor after them. Font and
// ParagraphFormat are kept but not applied: the text model has no formatting.
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Aspose.Words.Drawing;
using Aspose.Words.Fields;

namespace Aspose.Words
{
    public enum HeaderFooterType
    {
        HeaderPrimary
    }

    public enum ParagraphAlignment
    {
        Left,
        Right
    }

    public class Font
    {
        public double Size { get; set; }
        public string Name { get; set; }
    }

    public class ParagraphFormat
    {
        public ParagraphAlignment Alignment { get; set; }
    }

    public class DocumentBuilder
    {
        private Paragraph _Paragraph;   // null: no place (a merge field not found)
        private Node _Before;           // the node of _Paragraph the cursor stands before; null: its end

        public DocumentBuilder(Document doc)
        {
            Document = doc;
            Font = new Font();
            ParagraphFormat = new ParagraphFormat();
            MoveTo(doc.Descendants().OfType<Paragraph>().FirstOrDefault());
        }

        public Document Document { get; private set; }
        public Font Font { get; private set; }
        public ParagraphFormat ParagraphFormat { get; private set; }

        /// <summary>Moves to a paragraph (its start) or to an inline node (before it).</summary>
        public void MoveTo(Node node)
        {
            _Paragraph = node as Paragraph ?? (node == null ? null : node.ParentNode as Paragraph);
            _Before = node is Paragraph ? _Paragraph.FirstChild : node;
        }

        public bool MoveToMergeField(string fieldName)
        {
            var field = Document.Descendants().OfType<FieldStart>().FirstOrDefault(t => t.Name == fieldName);
            MoveTo(field);
            if (field == null) return false;
            _Before = field.NextSibling;
            field.Remove();
            return true;
        }

        public bool MoveToBookmark(string bookmarkName)
        {
            var bookmark = Document.Range.Bookmarks[bookmarkName];
            _Paragraph = bookmark == null ? null : (Paragraph)bookmark.BookmarkStart.ParentNode;
            _Before = bookmark == null ? null : bookmark.BookmarkStart.NextSibling;
            return bookmark != null;
        }

        public void MoveToDocumentEnd()
        {
            var last = Document.Children.LastOrDefault() as Paragraph;
            _Paragraph = last ?? (Paragraph)Document.AppendChild(new Paragraph());
            _Before = null;
        }

        /// <summary>The text model has no headers: moves to the start of the document.</summary>
        public void MoveToHeaderFooter(HeaderFooterType headerFooterType)
        {
            MoveTo(Document.Descendants().OfType<Paragraph>().FirstOrDefault());
        }

        public void Write(string text)
        {
            if (_Paragraph != null) _Paragraph.InsertBefore(new Run(Document, text), _Before);
        }

        /// <summary>Inserts a PNG (other formats are turned into PNG); its size in points is its pixel size at 96 dpi.</summary>
        public Shape InsertImage(Stream stream)
        {
            var bytes = new MemoryStream();
            stream.Position = 0;
            stream.CopyTo(bytes);
            var png = bytes.ToArray();
            if (png.Length < 24 || png[1] != 'P' || png[2] != 'N' || png[3] != 'G')
                using (var image = Image.FromStream(new MemoryStream(png)))
                    return InsertImage(image);

            int width = (png[16] << 24) | (png[17] << 16) | (png[18] << 8) | png[19];
            int height = (png[20] << 24) | (png[21] << 16) | (png[22] << 8) | png[23];
            return Insert(png, width, height);
        }

        public Shape InsertImage(Image image)
        {
            using (var png = new MemoryStream())
            {
                image.Save(png, ImageFormat.Png);
                return Insert(png.ToArray(), image.Width, image.Height);
            }
        }

        private Shape Insert(byte[] png, int width, int height)
        {
            var shape = new Shape { ImageBytes = png, Width = width * 0.75, Height = height * 0.75 };
            if (_Paragraph != null) _Paragraph.InsertBefore(shape, _Before);
            return shape;
        }

        public void InsertDocument(Document srcDoc, ImportFormatMode importFormatMode)
        {
            if (_Paragraph == null) return;
            Node block = _Paragraph;
            while (block.ParentNode != Document) block = block.ParentNode;

            var after = block.NextSibling;
            foreach (var node in srcDoc.Children) block = Document.InsertBefore(node.Clone(true), after);

            var composite = (CompositeNode)block;
            _Paragraph = composite as Paragraph ?? composite.Descendants().OfType<Paragraph>().LastOrDefault() ?? _Paragraph;
            _Before = null;
        }
    }
}

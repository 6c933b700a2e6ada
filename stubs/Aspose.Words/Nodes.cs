// Stand-in for the node model of Aspose.Words (paid licence, not to be used): only the nodes and members the
// reports call. A Document holds paragraphs and tables; a Table rows, a Row cells, a Cell paragraphs; a
// Paragraph holds runs of text, merge fields (FieldStart), bookmarks (BookmarkStart) and images (Shape).
// GetChildNodes returns a live collection: it sees nodes inserted or removed after it was fetched.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Aspose.Words.Fields;
using Aspose.Words.Tables;

namespace Aspose.Words
{
    /// <summary>
    /// Paragraphs, tables, rows and cells hold their children in one list, which Descendants walks
    /// depth-first and NodeCollection filters anew on each access. A merge field is a single
    /// FieldStart node whose text is «Name», not field characters with a code and result as in
    /// Aspose.Words.
    /// </summary>
    public enum NodeType
    {
        Document,
        Paragraph,
        Run,
        FieldStart,
        BookmarkStart,
        Shape,
        Table,
        Row,
        Cell
    }

    public abstract class Node
    {
        public abstract NodeType NodeType { get; }

        public CompositeNode ParentNode { get; internal set; }

        public Range Range
        {
            get { return new Range(this); }
        }

        internal Node NextSibling
        {
            get
            {
                if (ParentNode == null) return null;
                int index = ParentNode.Children.IndexOf(this) + 1;
                return index < ParentNode.Children.Count ? ParentNode.Children[index] : null;
            }
        }

        public virtual string GetText()
        {
            return "";
        }

        public CompositeNode GetAncestor(NodeType ancestorType)
        {
            for (var node = ParentNode; node != null; node = node.ParentNode)
                if (node.NodeType == ancestorType) return node;
            return null;
        }

        public Node Clone(bool isCloneChildren)
        {
            var copy = (Node)MemberwiseClone();
            copy.ParentNode = null;
            var composite = copy as CompositeNode;
            if (composite != null)
            {
                composite.Children = new List<Node>();
                if (isCloneChildren)
                    foreach (var child in ((CompositeNode)this).Children) composite.AppendChild(child.Clone(true));
            }
            return copy;
        }

        internal void Remove()
        {
            if (ParentNode == null) return;
            ParentNode.Children.Remove(this);
            ParentNode = null;
        }
    }

    public abstract class CompositeNode : Node
    {
        internal List<Node> Children = new List<Node>();

        public Node FirstChild
        {
            get { return Children.Count == 0 ? null : Children[0]; }
        }

        public Node AppendChild(Node newChild)
        {
            return InsertBefore(newChild, null);
        }

        /// <summary>Puts the node before refChild, or last when refChild is null.</summary>
        internal Node InsertBefore(Node newChild, Node refChild)
        {
            newChild.Remove();
            // A refChild that is not a child of this node puts the new node last here.
            // Aspose.Words throws an ArgumentException instead, and it also checks the node type
            // and owning document, which this stub does not.
            int index = refChild == null ? -1 : Children.IndexOf(refChild);
            Children.Insert(index < 0 ? Children.Count : index, newChild);
            newChild.ParentNode = this;
            return newChild;
        }

        public void RemoveAllChildren()
        {
            foreach (var child in Children) child.ParentNode = null;
            Children.Clear();
        }

        public NodeCollection GetChildNodes(NodeType nodeType, bool isDeep)
        {
            return new NodeCollection(this, nodeType, isDeep);
        }

        public override string GetText()
        {
            return string.Concat(Children.Select(t => t.GetText()));
        }

        /// <summary>All nodes below this one, in document order.</summary>
        internal IEnumerable<Node> Descendants()
        {
            foreach (var child in Children.ToList())
            {
                yield return child;
                var composite = child as CompositeNode;
                if (composite != null)
                    foreach (var node in composite.Descendants()) yield return node;
            }
        }
    }

    /// <summary>The nodes of one type under a node, looked up anew at each access.</summary>
    public class NodeCollection : IEnumerable<Node>
    {
        private readonly CompositeNode _Container;
        private readonly NodeType _Type;
        private readonly bool _IsDeep;

        internal NodeCollection(CompositeNode container, NodeType nodeType, bool isDeep)
        {
            _Container = container;
            _Type = nodeType;
            _IsDeep = isDeep;
        }

        private List<Node> Nodes()
        {
            return (_IsDeep ? _Container.Descendants() : _Container.Children).Where(t => t.NodeType == _Type).ToList();
        }

        public Node this[int index]
        {
            // An index that is out of range or negative throws here. Aspose.Words counts a
            // negative index from the end and gives null past either end.
            get { return Nodes()[index]; }
        }

        public int Count
        {
            get { return Nodes().Count; }
        }

        /// <summary>Appends the node as the last child of the collection's container.</summary>
        public void Add(Node node)
        {
            _Container.AppendChild(node);
        }

        public void RemoveAt(int index)
        {
            this[index].Remove();
        }

        public IEnumerator<Node> GetEnumerator()
        {
            return Nodes().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class Paragraph : CompositeNode
    {
        /// <summary>The paragraph is a page break (the line «PageBreak»).</summary>
        internal bool PageBreak;

        public override NodeType NodeType
        {
            get { return NodeType.Paragraph; }
        }

        public override string GetText()
        {
            return base.GetText() + "\r";
        }
    }

    public class Run : Node
    {
        /// <summary>
        /// The document argument is ignored, so the run has no owning document, unlike in
        /// Aspose.Words.
        /// </summary>
        public Run(DocumentBase doc, string text)
        {
            Text = text;
        }

        public string Text { get; set; }

        public override NodeType NodeType
        {
            get { return NodeType.Run; }
        }

        public override string GetText()
        {
            return Text;
        }
    }

    public class BookmarkStart : Node
    {
        internal BookmarkStart(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public override NodeType NodeType
        {
            get { return NodeType.BookmarkStart; }
        }
    }

    public class Bookmark
    {
        internal Bookmark(BookmarkStart start)
        {
            BookmarkStart = start;
        }

        public BookmarkStart BookmarkStart { get; private set; }
    }

    public class BookmarkCollection
    {
        private readonly Node _Node;

        internal BookmarkCollection(Node node)
        {
            _Node = node;
        }

        /// <summary>The bookmark of that name inside the range, or null.</summary>
        public Bookmark this[string bookmarkName]
        {
            get
            {
                var composite = _Node as CompositeNode;
                var start = composite == null ? null : composite.Descendants().OfType<BookmarkStart>().FirstOrDefault(t => t.Name == bookmarkName);
                return start == null ? null : new Bookmark(start);
            }
        }
    }

    public class Range
    {
        private readonly Node _Node;

        internal Range(Node node)
        {
            _Node = node;
        }

        public BookmarkCollection Bookmarks
        {
            get { return new BookmarkCollection(_Node); }
        }
    }
}

namespace Aspose.Words.Fields
{
    public enum FieldType
    {
        FieldMergeField
    }

    /// <summary>A merge field: in this model one node, written «Name».</summary>
    public abstract class FieldChar : Node
    {
        internal string Name;

        public FieldType FieldType
        {
            // Always reports a merge field, whatever the field's name; Aspose.Words gives the
            // field's actual type.
            get { return FieldType.FieldMergeField; }
        }

        public FieldMergeField GetField()
        {
            return new FieldMergeField(Name);
        }

        public override string GetText()
        {
            return "«" + Name + "»";
        }
    }

    public class FieldStart : FieldChar
    {
        internal FieldStart(string name)
        {
            Name = name;
        }

        public override NodeType NodeType
        {
            get { return NodeType.FieldStart; }
        }
    }

    public class FieldMergeField
    {
        internal FieldMergeField(string fieldName)
        {
            FieldName = fieldName;
        }

        public string FieldName { get; private set; }
    }
}

namespace Aspose.Words.Drawing
{
    /// <summary>An image in a paragraph; Width and Height in points.</summary>
    public class Shape : Node
    {
        internal byte[] ImageBytes;

        public double Width { get; set; }
        public double Height { get; set; }

        public bool HasImage
        {
            get { return ImageBytes != null; }
        }

        public override NodeType NodeType
        {
            get { return NodeType.Shape; }
        }
    }
}

namespace Aspose.Words.Tables
{
    public enum CellMerge
    {
        None,
        First,
        Previous
    }

    public class Table : CompositeNode
    {
        public RowCollection Rows
        {
            get { return new RowCollection(this); }
        }

        public override NodeType NodeType
        {
            get { return NodeType.Table; }
        }
    }

    public class Row : CompositeNode
    {
        public CellCollection Cells
        {
            get { return new CellCollection(this); }
        }

        public override NodeType NodeType
        {
            get { return NodeType.Row; }
        }
    }

    /// <summary>
    /// Cell has no GetText of its own, so its text ends with its last paragraph's \r. In
    /// Aspose.Words a cell's text ends with the cell mark \a.
    /// </summary>
    public class Cell : CompositeNode
    {
        internal CellMerge VerticalMerge;

        public Paragraph FirstParagraph
        {
            get { return Children.OfType<Paragraph>().FirstOrDefault(); }
        }

        public CellFormat CellFormat
        {
            get { return new CellFormat(this); }
        }

        public override NodeType NodeType
        {
            get { return NodeType.Cell; }
        }

        /// <summary>Gives an emptied cell the one paragraph every cell holds.</summary>
        public void EnsureMinimum()
        {
            if (FirstParagraph == null) AppendChild(new Paragraph());
        }
    }

    public class CellFormat
    {
        private readonly Cell _Cell;

        internal CellFormat(Cell cell)
        {
            _Cell = cell;
        }

        /// <summary>A cell merged into the one above (Previous) is drawn without the line between them.</summary>
        public CellMerge VerticalMerge
        {
            get { return _Cell.VerticalMerge; }
            set { _Cell.VerticalMerge = value; }
        }
    }

    public class RowCollection : NodeCollection
    {
        internal RowCollection(Table table) : base(table, NodeType.Row, false)
        {
        }

        public new Row this[int index]
        {
            get { return (Row)base[index]; }
        }
    }

    public class CellCollection : NodeCollection
    {
        internal CellCollection(Row row) : base(row, NodeType.Cell, false)
        {
        }

        public new Cell this[int index]
        {
            get { return (Cell)base[index]; }
        }
    }
}

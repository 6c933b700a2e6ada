// Stand-in for Aspose.Words' MailMerge (paid licence, not to be used) over the text document model of
// Document.cs. ExecuteWithRegions(table) finds each region «TableStart:T» … «TableEnd:T» (T = the table's
// TableName) and puts one copy of it per data row in its place: table rows from the start row to the end row
// when both markers sit in one table, else the paragraphs and tables from the start one to the end one. In
// each copy the markers go, and every field named as a column gets the row's value. A table with no rows
// leaves the region once with its fields emptied, or, with RemoveUnusedRegions, removes it (and a table it
// leaves empty). RemoveUnusedFields removes the region's fields that name no column (else they stay);
// RemoveEmptyTableRows drops copied rows left without text. A paragraph that only held a marker is dropped.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Aspose.Words.Fields;
using Aspose.Words.Tables;

namespace Aspose.Words.MailMerging
{
    [Flags]
    public enum MailMergeCleanupOptions
    {
        None = 0,
        RemoveUnusedRegions = 1,
        RemoveUnusedFields = 2,
        RemoveEmptyTableRows = 4
    }

    public class MailMerge
    {
        private readonly Document _Document;

        internal MailMerge(Document document)
        {
            _Document = document;
        }

        public MailMergeCleanupOptions CleanupOptions
        {
            get { return _Document.CleanupOptions; }
            set { _Document.CleanupOptions = value; }
        }

        public void ExecuteWithRegions(DataTable table)
        {
            string start = "TableStart:" + table.TableName, end = "TableEnd:" + table.TableName;
            while (true)
            {
                var fields = _Document.Descendants().OfType<FieldStart>().ToList();
                var startField = fields.FirstOrDefault(t => t.Name == start);
                if (startField == null) return;
                var endField = fields.Skip(fields.IndexOf(startField) + 1).FirstOrDefault(t => t.Name == end);
                if (endField == null) throw new InvalidOperationException("Mail merge region " + table.TableName + " has no «" + end + "».");

                var region = Region(startField, endField);
                var parent = region[0].ParentNode;
                var after = region[region.Count - 1].NextSibling;
                foreach (var node in region) node.Remove();

                if (table.Rows.Count == 0 && (CleanupOptions & MailMergeCleanupOptions.RemoveUnusedRegions) == 0)
                    Insert(region, parent, after, null, start, end);
                foreach (DataRow row in table.Rows)
                    Insert(region, parent, after, row, start, end);
                if (parent is Table && parent.Children.Count == 0) parent.Remove();
            }
        }

        private static List<Node> Region(FieldStart startField, FieldStart endField)
        {
            Node first = startField.GetAncestor(NodeType.Row), last = endField.GetAncestor(NodeType.Row);
            if (first == null || last == null || first.ParentNode != last.ParentNode)
            {
                first = startField;
                while (!(first.ParentNode is Document)) first = first.ParentNode;
                last = endField;
                while (!(last.ParentNode is Document)) last = last.ParentNode;
            }
            var siblings = first.ParentNode.Children;
            int index = siblings.IndexOf(first);
            return siblings.GetRange(index, siblings.IndexOf(last) - index + 1);
        }

        // One filled copy of the region before 'after'; row null: the region with its fields emptied.
        private void Insert(List<Node> region, CompositeNode parent, Node after, DataRow row, string start, string end)
        {
            foreach (var node in region)
            {
                var copy = (CompositeNode)node.Clone(true);
                bool marker = false;
                foreach (var field in copy.Descendants().OfType<FieldStart>().ToList())
                {
                    if (field.Name == start || field.Name == end)
                    {
                        field.Remove();
                        marker = true;
                    }
                    else if (row != null && row.Table.Columns.Contains(field.Name))
                    {
                        field.ParentNode.InsertBefore(new Run(_Document, Convert.ToString(row[field.Name])), field);
                        field.Remove();
                    }
                    else if (row == null || (CleanupOptions & MailMergeCleanupOptions.RemoveUnusedFields) != 0)
                        field.Remove();
                }
                if (marker && copy is Paragraph && copy.Children.Count == 0) continue;
                if ((CleanupOptions & MailMergeCleanupOptions.RemoveEmptyTableRows) != 0 && copy is Row && copy.GetText().Trim() == "") continue;
                parent.InsertBefore(copy, after);
            }
        }
    }
}

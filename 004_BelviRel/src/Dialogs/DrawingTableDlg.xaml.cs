/*
 * Edits a rich-text table for the Drawing held in DataContext. On load it restores earlier content
 * from the Xaml property, or starts a new document, and puts a heading with the drawing's code and
 * name first. cmdSetTable_Click rebuilds the document as that heading plus one grid sized from the
 * text boxes, keeping the old cells' content where positions overlap. OK writes the whole document
 * back to Xaml as UTF-8 text and copies the box values into Cols and Rows for the caller to store.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using DB;
using Drawing = DB.Drawing;

namespace BelviRel.Dialogs
{
    /// <summary>
    /// DrawingTableDlg.xaml에 대한 상호 작용 논리
    /// </summary>

    public partial class DrawingTableDlg : Window
    {
        public string Xaml { get; set; }
        public int Cols { get; set; }
        public int Rows { get; set; }
        public DrawingTableDlg()
        {
            InitializeComponent();
            Loaded += DrawingTableDlg_Loaded;
        }

        private void DrawingTableDlg_Loaded(object sender, RoutedEventArgs e)
        {
            Drawing drawing = DataContext as Drawing;

            Run run0 = new Run("[도면코드 : ");
            Run run1 = new Run($"{drawing.도면코드}]");
            Run run2 = new Run("[도면명 : ");
            Run run3 = new Run($"{drawing.도면명칭}]");

            Paragraph paragrapth = new Paragraph();
            paragrapth.FontSize = 16;
            paragrapth.Inlines.Add(run0);
            paragrapth.Inlines.Add(run1);
            paragrapth.Inlines.Add(run2);
            paragrapth.Inlines.Add(run3);

            // Saved XAML normally already begins with the heading paragraph, so a heading is
            // inserted only when the first loaded block is not a Paragraph; this avoids a second
            // heading on every reopen.
            if (!string.IsNullOrEmpty(Xaml))
            {
                txtColCount.Text = Cols.ToString();
                txtRowCount.Text = Rows.ToString();
                TextRange textRange = new TextRange(docMain.ContentStart, docMain.ContentEnd);
                byte[] buffer = Encoding.UTF8.GetBytes(Xaml);
                MemoryStream ms = new MemoryStream(buffer);

                textRange.Load(ms, DataFormats.Xaml);

                var block = docMain.Blocks.FirstOrDefault();
                if (block != null && !(block is Paragraph))
                {
                    docMain.Blocks.InsertBefore(block, paragrapth);
                }
                ms.Close();
            }
            else // xaml 없이 새로 만들어짐
            {
                var block = docMain.Blocks.FirstOrDefault();
                if (block != null)
                    docMain.Blocks.InsertBefore(block, paragrapth);
                else docMain.Blocks.Add(paragrapth);
            }
        }

        /// <summary>
        /// Example: an old 2×2 table set to 3 rows and 1 column keeps the first-column content of
        /// rows 0 and 1, leaves row 2 empty, and drops column 1.
        /// </summary>
        private void cmdSetTable_Click(object sender, RoutedEventArgs e)
        {
            int cols = 1;
            int rows = 1;
            // TryParse writes 0 when parsing fails, replacing the initial 1, so non-numeric input
            // gives a table with no columns or rows.
            int.TryParse(txtColCount.Text, out cols);
            int.TryParse(txtRowCount.Text, out rows);

            // The old table has to be found before Clear, because it is the only source of content
            // for the new cells.
            var target = docMain.Blocks.Where(t => t is Table).FirstOrDefault();
            docMain.Blocks.Clear();

            Drawing drawing = DataContext as Drawing;

            Run run0 = new Run("[도면코드 : ");
            Run run1 = new Run($"{drawing.도면코드}]");
            Run run2 = new Run("[도면명 : ");
            Run run3 = new Run($"{drawing.도면명칭}]");

            Paragraph paragrapth = new Paragraph();
            paragrapth.FontSize = 16;
            paragrapth.Inlines.Add(run0);
            paragrapth.Inlines.Add(run1);
            paragrapth.Inlines.Add(run2);
            paragrapth.Inlines.Add(run3);
            docMain.Blocks.Add(paragrapth);

            Table table = new Table();
            table.BorderBrush = new SolidColorBrush(Colors.Black);
            table.BorderThickness = new Thickness(1);

            docMain.Blocks.Add(table);

            TableRowGroup rowGroup = new TableRowGroup();
            table.RowGroups.Add(rowGroup);

            for (int c = 0; c < cols; c++)
            {
                table.Columns.Add(new TableColumn()
                {
                    Width = new GridLength(1, GridUnitType.Star),
                });
            }


            TableRowGroup oldGroup = null;
            if (target != null)
                oldGroup = (target as Table).RowGroups[0];

            for (int r = 0; r < rows; r++)
            {
                //row 추가
                TableRow row = new TableRow();
                rowGroup.Rows.Add(row);
                for (int c = 0; c < cols; c++)
                {
                    // 셀 경계선을 보이도록 하기 위함
                    TableCell cell = new TableCell();
                    cell.BorderBrush = new SolidColorBrush(Colors.Black);
                    cell.BorderThickness = new Thickness(1);
                    cell.Padding = new Thickness(5);

                    // Only positions inside the old table's bounds are copied, and only the first
                    // block of each cell, so extra paragraphs in a cell are not carried over.
                    if (oldGroup != null && oldGroup.Rows.Count > r && oldGroup.Rows[r].Cells.Count > c)
                    {
                        var block = oldGroup.Rows[r].Cells[c].Blocks.FirstOrDefault();
                        if (block != null)
                        {
                            cell.Blocks.Add(block);
                        }
                    }
                    row.Cells.Add(cell);
                }
            }
        }

        private void cmdOK_Click(object sender, RoutedEventArgs e)
        {
            // The range covers the whole document, so the heading paragraph is saved along with
            // the table.
            TextRange textRange = new TextRange(docMain.ContentStart, docMain.ContentEnd);
            MemoryStream msTarget = new MemoryStream();
            textRange.Save(msTarget, DataFormats.Xaml);
            // UTF-8 matches the encoding used when Loaded turns Xaml back into bytes.
            Xaml = Encoding.UTF8.GetString(msTarget.ToArray());
            msTarget.Close();
            int cols, rows;
            // Cols and Rows come from the text boxes, not the table itself, so they follow
            // whatever was typed even if the table was not rebuilt.
            int.TryParse(txtColCount.Text, out cols);
            int.TryParse(txtRowCount.Text, out rows);
            Cols = cols;
            Rows = rows;

            DialogResult = true;
        }
        private void cmdCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
    }
}

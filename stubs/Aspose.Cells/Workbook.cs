// Stand-in for Aspose.Cells (paid licence, not to be used): Workbook, Worksheets, Cells and hyperlinks as
// the list pages call them, handing the work to NPOI (served). A new workbook is an .xls (HSSF) workbook
// with one sheet; an opened one keeps its own format (.xls or .xlsx). Save writes the format its file name
// asks for, copying cell values, sheet names and links over when that differs from the workbook's own.
// No licence can be set (License.SetLicense refuses), so every saved file gets one extra last worksheet
// saying so; the workbook itself (its Worksheets) is left as it was.
using System;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace Aspose.Cells
{
    /// <summary>There is no licence key for this stand-in and none is made.</summary>
    public class License
    {
        /// <summary>Refuses: accepts no stream, throws nothing, and the library stays unlicensed.</summary>
        public void SetLicense(Stream stream)
        {
        }
    }

    public class Workbook
    {
        private const string UnlicensedSheet = "Unlicensed";

        internal IWorkbook Book;

        public Workbook()
        {
            Book = new HSSFWorkbook();
            Book.CreateSheet("Sheet1");
        }

        public Workbook(string file)
        {
            using (var stream = File.OpenRead(file))
                Book = WorkbookFactory.Create(stream);
        }

        public WorksheetCollection Worksheets
        {
            get { return new WorksheetCollection(Book); }
        }

        public void Save(string fileName)
        {
            bool xlsx = Path.GetExtension(fileName).Equals(".xlsx", StringComparison.OrdinalIgnoreCase);
            var book = xlsx == Book is XSSFWorkbook ? Book : Copy(Book, xlsx ? (IWorkbook)new XSSFWorkbook() : new HSSFWorkbook());

            bool mark = book.GetSheet(UnlicensedSheet) == null;
            if (mark)
                book.CreateSheet(UnlicensedSheet).CreateRow(0).CreateCell(0).SetCellValue("Made without a licence (Aspose.Cells stand-in, unlicensed).");
            using (var stream = File.Create(fileName))
                book.Write(stream);
            if (mark) book.RemoveSheetAt(book.NumberOfSheets - 1);
        }

        private static IWorkbook Copy(IWorkbook source, IWorkbook target)
        {
            for (int i = 0; i < source.NumberOfSheets; i++)
            {
                var from = source.GetSheetAt(i);
                var to = target.CreateSheet(from.SheetName);
                foreach (IRow row in from)
                {
                    var newRow = to.CreateRow(row.RowNum);
                    foreach (var cell in row)
                    {
                        var newCell = newRow.CreateCell(cell.ColumnIndex);
                        switch (cell.CellType)
                        {
                            case CellType.Numeric: newCell.SetCellValue(cell.NumericCellValue); break;
                            case CellType.Boolean: newCell.SetCellValue(cell.BooleanCellValue); break;
                            case CellType.Formula: newCell.SetCellFormula(cell.CellFormula); break;
                            case CellType.String: newCell.SetCellValue(cell.StringCellValue); break;
                        }
                        if (cell.Hyperlink != null) Worksheet.Link(newCell, cell.Hyperlink.Address);
                    }
                }
            }
            return target;
        }
    }

    public class WorksheetCollection
    {
        private readonly IWorkbook _Book;

        internal WorksheetCollection(IWorkbook book)
        {
            _Book = book;
        }

        public Worksheet this[int index]
        {
            get { return new Worksheet(_Book.GetSheetAt(index)); }
        }

        /// <summary>Adds a sheet at the end and returns its index.</summary>
        public int Add()
        {
            int number = _Book.NumberOfSheets + 1;
            while (_Book.GetSheet("Sheet" + number) != null) number++;
            _Book.CreateSheet("Sheet" + number);
            return _Book.NumberOfSheets - 1;
        }
    }

    public class Worksheet
    {
        private readonly ISheet _Sheet;

        internal Worksheet(ISheet sheet)
        {
            _Sheet = sheet;
        }

        public string Name
        {
            get { return _Sheet.SheetName; }
            set { _Sheet.Workbook.SetSheetName(_Sheet.Workbook.GetSheetIndex(_Sheet), value); }
        }

        public Cells Cells
        {
            get { return new Cells(_Sheet); }
        }

        public HyperlinkCollection Hyperlinks
        {
            get { return new HyperlinkCollection(_Sheet); }
        }

        internal static void Link(ICell cell, string address)
        {
            var link = cell.Sheet.Workbook.GetCreationHelper().CreateHyperlink(HyperlinkType.Url);
            link.Address = address;
            cell.Hyperlink = link;
        }
    }

    public class HyperlinkCollection
    {
        private readonly ISheet _Sheet;

        internal HyperlinkCollection(ISheet sheet)
        {
            _Sheet = sheet;
        }

        /// <summary>Links every cell of the area that starts at cellName to the address.</summary>
        public void Add(string cellName, int totalRows, int totalColumns, string address)
        {
            var first = new CellReference(cellName);
            for (int row = first.Row; row < first.Row + totalRows; row++)
                for (int column = first.Col; column < first.Col + totalColumns; column++)
                    Worksheet.Link(new Cells(_Sheet)[row, column].GetOrCreate(), address);
        }
    }

    public class Cells
    {
        private readonly ISheet _Sheet;

        internal Cells(ISheet sheet)
        {
            _Sheet = sheet;
        }

        public Cell this[int row, int column]
        {
            get { return new Cell(_Sheet, row, column); }
        }

        /// <summary>A cell by its name, "A1" style.</summary>
        public Cell this[string cellName]
        {
            get
            {
                var reference = new CellReference(cellName);
                return this[reference.Row, reference.Col];
            }
        }
    }

    public class Cell
    {
        private readonly ISheet _Sheet;
        private readonly int _Row, _Column;

        internal Cell(ISheet sheet, int row, int column)
        {
            _Sheet = sheet;
            _Row = row;
            _Column = column;
        }

        internal ICell GetOrCreate()
        {
            var row = _Sheet.GetRow(_Row) ?? _Sheet.CreateRow(_Row);
            return row.GetCell(_Column) ?? row.CreateCell(_Column);
        }

        /// <summary>The value as the cell shows it; "" for an empty cell.</summary>
        public string StringValue
        {
            get
            {
                var row = _Sheet.GetRow(_Row);
                var cell = row == null ? null : row.GetCell(_Column);
                if (cell == null) return "";
                return new DataFormatter().FormatCellValue(cell, _Sheet.Workbook.GetCreationHelper().CreateFormulaEvaluator());
            }
        }

        /// <summary>Numbers and booleans are stored as such, null empties the cell, anything else is text.</summary>
        public void PutValue(object value)
        {
            var cell = GetOrCreate();
            if (value == null)
                cell.SetBlank();
            else if (value is bool)
                cell.SetCellValue((bool)value);
            else if (value is string)
                cell.SetCellValue((string)value);
            else if (value is double || value is float || value is decimal || value is int || value is long || value is short || value is byte)
                cell.SetCellValue(Convert.ToDouble(value));
            else
                cell.SetCellValue(value.ToString());
        }
    }
}

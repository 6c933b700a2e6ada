/*
 * Plain data holder pairing drawing XAML with table XAML and the table's row and column counts.
 */
namespace BelviRel.Ctrls
{
    public class DrawingData
    {
        public string DrawingXaml { get; set; }
        public int TableCols { get; set; }
        public int TableRows { get; set; }
        public string TableXaml { get; set; }
    }
}

/*
 * Describes a named page with an orientation flag and a WPF size.
 */
using System.Windows;

namespace BelviRel.Ctrls
{
    public class PageSize
    {
        public PageSize()
        {
        }
        public string PageName { get; set; }
        public bool IsLandscape { get; set; }
        public Size Size { get; set; }

    }
}

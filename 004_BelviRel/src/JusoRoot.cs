/*
 * Data holders with no behavior. JusoRoot carries two strings, an array of LIST entries and a
 * paginationInfo record. Each entry has a number, two strings and two double coordinates, and the
 * pagination record has five integer counters.
 */
namespace BelviRel
{
    public class LIST
    {
        public int No { get; set; }
        public string ZIP_CL { get; set; }
        public string JUSO { get; set; }

        public double ypos { get; set; }
        public double xpos { get; set; }
    }

    public class paginationInfo
    {
        public int currentPageNo;
        public int firstPageNo;
        public int lastPageNo;
        public int totalPageCount;
        public int totalRecordCount;
    }

    public class JusoRoot
    {
        public string Juso;
        public string category;
        public LIST[] LIST;
        public paginationInfo paginationInfo;
    }
}

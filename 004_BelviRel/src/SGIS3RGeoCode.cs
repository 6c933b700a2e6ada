/*
 * An id plus an array of results, each holding four strings and a derived Code.
 */
namespace BelviRel
{
    public class SGIS3RGeoCode
    {
        public string id { get; set; }
        public SGIS3RGeoCodeResult[] result { get; set; }
    }

    public class SGIS3RGeoCodeResult
    {
        public string sido_cd { get; set; }
        public string sgg_cd { get; set; }
        public string emdong_cd { get; set; }
        public string full_addr { get; set; }

        /// <summary>
        /// Concatenates the three codes in order; for example "11", "010" and "53" give "1101053".
        /// A null part adds nothing.
        /// </summary>
        public string Code
        {
            get { return sido_cd + sgg_cd + emdong_cd; }
        }
    }
}

/*
 * Nested data holders: an id and a result with a total count and an array of entries. Each entry
 * holds integer x and y and four code strings.
 */
namespace BelviRel
{
    using Newtonsoft.Json;

    public class SGIS3GeoCode
    {
        public string id { get; set; }
        public SGIS3GeoCodeResult result { get; set; }
    }

    public class SGIS3GeoCodeResult
    {
        public int totalCount { get; set; }
        public SGIS3GeoCodeResultData[] resultdata { get; set; }
    }

    public class SGIS3GeoCodeResultData
    {
        public int x { get; set; }
        public int y { get; set; }
        public string leg_cd { get; set; }
        public string adm_cd { get; set; }
        public string ri_cd { get; set; }
        public string road_cd { get; set; }
    }
}

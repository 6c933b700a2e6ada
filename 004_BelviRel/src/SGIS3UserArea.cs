/*
 * Shaped like a GeoJSON feature list: each feature has a type, a geometry and properties carrying
 * adm_cd.
 */
namespace BelviRel
{
    using Newtonsoft.Json.Linq;

    public class SGIS3UserArea
    {
        public string id { get; set; }
        public string errCd { get; set; }
        public SGIS3UserAreaFeature[] features { get; set; }
    }

    public class SGIS3UserAreaFeature
    {
        public string type { get; set; }
        public SGIS3UserAreaGeomety geometry { get; set; }
        public SGIS3UserAreaProperty properties { get; set; }
    }

    public class SGIS3UserAreaGeomety
    {
        public string type { get; set; }

        /// <summary>
        /// Kept as a raw JArray so coordinates of any nesting depth, which differs between geometry
        /// types, can be read without a fixed shape.
        /// </summary>
        public JArray coordinates { get; set; }
    }

    public class SGIS3UserAreaProperty
    {
        public string adm_cd { get; set; }
    }
}

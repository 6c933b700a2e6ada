/*
 * A GeoJSON-like feature collection whose features have a geometry with raw JArray coordinates,
 * plus Name and Description properties.
 */
namespace BelviRel
{
    using Newtonsoft.Json.Linq;

    public class SGISFeatures
    {
        public string type { get; set; }
        /// <summary>
        /// A public field, not a property. When read with Newtonsoft.Json, whose name matching
        /// ignores case, a lowercase "features" key still fills it.
        /// </summary>
        public SGISFeature[] Features;
    }

    public class SGISFeature
    {
        public string type { get; set; }
        public SGISGeomery geometry { get; set; }
        public SGISProperties properties { get; set; }
    }
    public class SGISGeomery
    {
        public string type { get; set; }
        public JArray coordinates { get; set; }
    }

    public class SGISProperties
    {
        public string Name { get; set; }
        public string Description { get; set; }
    }
}

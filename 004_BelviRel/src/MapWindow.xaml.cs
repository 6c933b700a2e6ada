/*
 * Declares plain data classes with public get/set properties and no logic. Three classes nest into
 * one tree: ObjectBound holds features, each with a bbox and a geometry. Four others nest into
 * another: NearBySearch holds results, each with a name, types and a lat/lng location. The
 * lowercase property names mirror JSON keys, so Newtonsoft.Json can fill them by name.
 * ProcessInfoModel is a flat record of strings and flags.
 */
using System.IO.Compression;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.Wpf;
using System.Drawing;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Data.SQLite;
using ConsequenceModule;
using Telerik.Windows.Diagrams.Core;
using Size = System.Windows.Size;

namespace BelviRel
{
    public class ObjectBound
    {
        public string type { get; set; }
        public ObjectBoundFeature[] features { get; set; }
    }
    public class ObjectBoundFeature
    {
        public string type { get; set; }
        /// <summary>
        /// bbox stays an untyped JArray, so this class fixes neither its length nor its element
        /// types.
        /// </summary>
        public JArray bbox { get; set; }
        public ObjectBoundGeometry geometry { get; set; }
    }
    public class ObjectBoundGeometry
    {
        public string type { get; set; }
        /// <summary>
        /// coordinates is also a raw JArray, so arrays nested to any depth load without a matching
        /// C# type.
        /// </summary>
        public JArray coordinates { get; set; }
    }
    public class NearBySearch
    {
        public string next_page_token { get; set; }
        public NearBySearchResult[] results { get; set; }
        public string status { get; set; }
    }
    public class NearBySearchResult
    {
        /// <summary>
        /// A result's point is reached through two levels, as result.geometry.location.lat and
        /// .lng.
        /// </summary>
        public NearBySearchGeometry geometry { get; set; }
        public string name { get; set; }
        public string[] types { get; set; }
    }
    public class NearBySearchGeometry
    {
        public NearBySearchLocation location { get; set; }
    }
    public class NearBySearchLocation
    {
        public double lat { get; set; }
        public double lng { get; set; }
    }

    /// <summary>
    /// Holds two strings, A and B, then ten bool flags (E1C to E8C, G1C, G2C), then twenty-four
    /// strings H11 to H83, which form eight groups of three.
    /// </summary>
    public class ProcessInfoModel
    {
        public string A { get; set; }
        public string B { get; set; }
        public bool E1C { get; set; }
        public bool E2C { get; set; }
        public bool E3C { get; set; }
        public bool E4C { get; set; }
        public bool E5C { get; set; }
        public bool E6C { get; set; }
        public bool E7C { get; set; }
        public bool E8C { get; set; }
        public bool G1C { get; set; }
        public bool G2C { get; set; }
        public string H11 { get; set; }
        public string H12 { get; set; }
        public string H13 { get; set; }
        public string H21 { get; set; }
        public string H22 { get; set; }
        public string H23 { get; set; }
        public string H31 { get; set; }
        public string H32 { get; set; }
        public string H33 { get; set; }
        public string H41 { get; set; }
        public string H42 { get; set; }
        public string H43 { get; set; }
        public string H51 { get; set; }
        public string H52 { get; set; }
        public string H53 { get; set; }
        public string H61 { get; set; }
        public string H62 { get; set; }
        public string H63 { get; set; }
        public string H71 { get; set; }
        public string H72 { get; set; }
        public string H73 { get; set; }
        public string H81 { get; set; }
        public string H82 { get; set; }
        public string H83 { get; set; }
    }
}

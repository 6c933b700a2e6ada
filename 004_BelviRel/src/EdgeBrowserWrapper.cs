/*
 * Hosts a web map page in a WPF WebView2 control and passes calls both ways. The constructor
 * starts initialization without waiting for it. When WebView2 reports success, this object is
 * registered with page script as "host" and then the URL is loaded, so script can call the methods
 * named On... and MapInitialized, which raise .NET events. In the other direction, the drawing and
 * navigation methods build JavaScript calls and send them through ExecuteScriptAsync, quoting
 * strings as JSON and formatting numbers with the invariant culture. Static helpers look in the
 * registry for an installed WebView2 runtime.
 */
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.Wpf;
using Microsoft.Win32;
using Newtonsoft.Json;
using BelviRel.Wrapper;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;

namespace BelviRel
{
    /// <summary>
    /// Carries the two coordinates given to OnMapClick.
    /// </summary>
    public class ClickEventArgs : EventArgs
    {
        public double X { get; set; }
        public double Y { get; set; }
    }
    /// <summary>
    /// Carries the map type string given to OnMapChanged.
    /// </summary>
    public class MapChangedEventArgs : EventArgs
    {
        public string MapType { get; set; }
    }
    /// <summary>
    /// COM visibility with an AutoDual class interface lets WebView2 expose the public methods of
    /// this class to page script through the host object.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class EdgeBrowserWrapper
    {
        public event EventHandler<EventArgs> BrowserReady;
        public event EventHandler<EventArgs> Initialized;
        public event EventHandler<GeometryEventArgs> GeometryFinish;
        public event EventHandler<ClickEventArgs> MapClick;
        public event EventHandler<MapChangedEventArgs> MapChanged;

        /// <summary>
        /// Registry paths read by IsWebView2RuntimeInstalled, the native view first and the
        /// WOW6432Node view second. The "pv" value under each holds the version string.
        /// </summary>
        private const string WebView2RegKey64 = @"SOFTWARE\Microsoft\EdgeUpdate\Clients\{F3017226-FE2A-4295-8BDF-00C3A9A7E4C5}";
        private const string WebView2RegKey32 = @"SOFTWARE\WOW6432Node\Microsoft\EdgeUpdate\Clients\{F3017226-FE2A-4295-8BDF-00C3A9A7E4C5}";

        private WebView2 _Browser;
        private string _url;
        /// <summary>
        /// Navigation happens later, in the initialization completion handler, so the page is not
        /// loaded yet when the constructor returns.
        /// </summary>
        public EdgeBrowserWrapper(WebView2 host, string url)
        {
            _Browser = host;
            _url = url;
            InitializeAsync();
        }

        /// <summary>
        /// Because this is async void, failures in creating the environment or the core are caught
        /// here and shown in a message box, and nothing reaches the caller.
        /// </summary>
        private async void InitializeAsync()
        {
            // Subscribed before EnsureCoreWebView2Async so the completion event, which does the
            // registration and navigation, cannot be missed.
            _Browser.CoreWebView2InitializationCompleted += _Browser_CoreWebView2InitializationCompleted;
            // Browser profile data is kept in a fixed folder under the user's local application
            // data.
            string userDataFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "DRARADOR6");
            try
            {
                // A null browser folder makes WebView2 use the installed runtime.
                var env = await CoreWebView2Environment.CreateAsync(null, userDataFolder);
                await _Browser.EnsureCoreWebView2Async(env);
            }
            catch (Exception ex)
            {
                MessageBox.Show("WebView2 초기화 실패: " + ex.Message);
            }
        }

        /// <summary>
        /// On failure it shows the exception message, which is blank when no exception is attached,
        /// and the page is never loaded.
        /// </summary>
        private void _Browser_CoreWebView2InitializationCompleted(object sender, CoreWebView2InitializationCompletedEventArgs e)
        {
            if (e.IsSuccess == false)
            {
                MessageBox.Show("WebView2 초기화 실패: " + e.InitializationException?.Message);
            }
            else
            {
                // Registering before Navigate makes the host object available to the page from its
                // first script.
                _Browser.CoreWebView2.AddHostObjectToScript("host", this);
                _Browser.CoreWebView2.Navigate(_url);
            }
        }

        /// <summary>
        /// Exposed to page script through the host object. Raises BrowserReady only when a handler
        /// is attached.
        /// </summary>
        public void OnReady()
        {
            if (BrowserReady != null)
                BrowserReady(this, new EventArgs());
        }

        public void MapInitialized()
        {
            if (Initialized != null)
                Initialized(this, new EventArgs());
        }

        public void OnMapClick(double X, double Y)
        {
            if (MapClick != null)
                MapClick(this, new ClickEventArgs() { X = X, Y = Y });
        }
        /// <summary>
        /// Arrs holds point arrays with x at index 0 and y at index 1. The direct double casts
        /// throw if an element is missing or is not a boxed double. Example: [[1.5,2.0],[3.0,4.5]]
        /// yields two Points. Nothing is built when GeometryFinish has no handler.
        /// </summary>
        public void OnGeometryFinish(object[] Arrs)
        {
            if (GeometryFinish != null)
            {
                var pts = new List<System.Windows.Point>();
                for (int i = 0; i < Arrs.Length; i++)
                {
                    var x = (double)((object[])Arrs[i])[0];
                    var y = (double)((object[])Arrs[i])[1];
                    var pt = new System.Windows.Point(x, y);
                    pts.Add(pt);
                }
                GeometryFinish(this, new GeometryEventArgs() { Points = pts.ToArray() });
            }
        }

        public void OnMapChanged(string MapType)
        {
            if (MapChanged != null)
                MapChanged(this, new MapChangedEventArgs() { MapType = MapType });
        }

        /// <summary>
        /// The invariant culture keeps the decimal point a dot: 127.5 is written as 127.5, not as
        /// 127,5, which script would read as two arguments.
        /// </summary>
        public void InitMap(double X, double Y, int Zoom)
        {
            CallScript(string.Format(CultureInfo.InvariantCulture, "initMap({0}, {1}, {2})", X, Y, Zoom));
        }

        /// <summary>
        /// ExecuteScriptAsync returns the script result as JSON, so getCenter() must return an
        /// array of at least two numbers, such as [127.0,37.5]. A shorter array makes the indexing
        /// throw.
        /// </summary>
        public async Task<System.Windows.Point> GetCenter()
        {
            var json = await CallScript(string.Format("getCenter()"));
            var XY = JsonConvert.DeserializeObject<double[]>(json);
            return new System.Windows.Point(XY[0], XY[1]);
        }

        /// <summary>
        /// The JSON result must convert to an int.
        /// </summary>
        public async Task<int> GetZoomLevel()
        {
            var json = await CallScript(string.Format("getZoom()"));
            var Zoom = JsonConvert.DeserializeObject<int>(json);
            return Zoom;
        }

        public void MoveTo(double X, double Y, int Zoom)
        {
            CallScript(string.Format(CultureInfo.InvariantCulture, "moveTo({0}, {1}, {2})", X, Y, Zoom));
        }

        /// <summary>
        /// Mode is written by its enum name inside single quotes, followed by two fixed string
        /// arguments.
        /// </summary>
        public void SetMode(MapMode Mode)
        {
            CallScript(string.Format("setMode('{0}', '', 'False')", Mode));
        }

        /// <summary>
        /// Only the fill carries Opacity; the border is always sent as opaque rgb. Both colors go
        /// inside single quotes.
        /// </summary>
        public void AddCircle(string LayerName, string Id, double X, double Y, double Radius, Color BorderColor, int BorderWidth, Color FillColor, double Opacity)
        {
            CallScript(string.Format(CultureInfo.InvariantCulture, "addCircle({0}, {1}, {2}, {3}, {4}, '{5}', {6}, '{7}')", ToScriptString(LayerName), ToScriptString(Id), X, Y, Radius, GetRGBString(BorderColor), BorderWidth, GetRGBString(FillColor, Opacity)));
        }

        /// <summary>
        /// Sends the same script as the other overload, using a new GUID as the id. The id is
        /// returned so the caller can address this circle later.
        /// </summary>
        public string AddCircle(string LayerName, double X, double Y, double Radius, Color BorderColor, int BorderWidth, Color FillColor, double Opacity)
        {
            var Id = Guid.NewGuid().ToString();
            CallScript(string.Format(CultureInfo.InvariantCulture, "addCircle({0}, {1}, {2}, {3}, {4}, '{5}', {6}, '{7}')", ToScriptString(LayerName), ToScriptString(Id), X, Y, Radius, GetRGBString(BorderColor), BorderWidth, GetRGBString(FillColor, Opacity)));
            return Id;
        }

        public void AddPolygon(string LayerName, string Id, System.Windows.Point[] pts, Color crBoder, double BorderWidth, Color crFill, double Opacity)
        {
            // The points reach script as a string literal holding JSON text, not as an array
            // value.
            var pt = JsonConvert.SerializeObject(pts);

            CallScript(string.Format(CultureInfo.InvariantCulture, "addPolygon({0}, {1}, {2}, '{3}', {4}, '{5}')", ToScriptString(LayerName), ToScriptString(Id), ToScriptString(pt), GetRGBString(crBoder), BorderWidth, GetRGBString(crFill, Opacity)));
        }

        public void AddPolyline(string LayerName, string Id, System.Windows.Point[] pts, Color Cr, int Width)
        {
            var pt = JsonConvert.SerializeObject(pts);

            CallScript(string.Format("addPolyline({0}, {1}, {2}, '{3}', {4})", ToScriptString(LayerName), ToScriptString(Id), ToScriptString(pt), GetRGBString(Cr), Width));
        }

        /// <summary>
        /// IsCenter is sent as 1 or 0. A null companyId or companyType becomes an empty string
        /// literal.
        /// </summary>
        public void AddMarker(string LayerName, string Id, double X, double Y, string Text, string URL, bool IsCenter = true, int? companyId = null, string companyType = null,  string mode = null)
        {
            CallScript(string.Format(CultureInfo.InvariantCulture, "addMarker({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8})", ToScriptString(LayerName), ToScriptString(Id), X, Y, ToScriptString(Text), ToScriptString(URL), Convert.ToInt32(IsCenter), ToScriptString(companyId?.ToString()), ToScriptString(companyType)));
        }

        public void MoveMarker(string LayerName, string Id, double X, double Y)
        {
            CallScript(string.Format(CultureInfo.InvariantCulture, "moveMarker({0}, {1}, {2}, {3})", ToScriptString(LayerName), ToScriptString(Id), X, Y));
        }

        public void RemoveMarker(string LayerName, string Id)
        {
            CallScript(string.Format("removeMarker({0}, {1})", ToScriptString(LayerName), ToScriptString(Id)));
        }

        public void RemoveAllMarkers(string LayerName)
        {
            CallScript(string.Format("removeAllMarkers({0})", ToScriptString(LayerName)));
        }

        public void RemoveVector(string LayerName, string Id)
        {
            CallScript(string.Format("removeVector({0}, {1})", ToScriptString(LayerName), ToScriptString(Id)));
        }

        public void RemoveAll(string LayerName)
        {
            CallScript(string.Format("removeAll({0})", ToScriptString(LayerName)));
        }

        public void ShowLegend()
        {
            CallScript(string.Format("showLegend()"));
        }

        public void SetMapType(string MapType)
        {
            CallScript(string.Format("setMapType({0})", ToScriptString(MapType)));
        }

        /// <summary>
        /// Returns the pending script task. Callers that don't await it continue at once and never
        /// see the result.
        /// </summary>
        private Task<string> CallScript(string Script)
        {
            return _Browser.ExecuteScriptAsync(Script);
        }

        /// <summary>
        /// JSON encoding yields a quoted, escaped JavaScript string literal; for example a"b
        /// becomes "a\"b". Null becomes "", so script never receives null.
        /// </summary>
        private static string ToScriptString(string value)
        {
            return JsonConvert.SerializeObject(value ?? string.Empty);
        }

        /// <summary>
        /// An opacity of exactly 1 gives rgb(r,g,b). Any other value gives rgba with invariant
        /// formatting; for example red at 0.5 gives rgba(255,0,0,0.5).
        /// </summary>
        private string GetRGBString(Color Cr, double Opacity = 1)
        {
            if (Opacity == 1)
                return string.Format("rgb({0},{1},{2})", Cr.R, Cr.G, Cr.B);
            else
                return string.Format(CultureInfo.InvariantCulture, "rgba({0},{1},{2},{3})", Cr.R, Cr.G, Cr.B, Opacity);
        }

        /// <summary>
        /// WebView2 Runtime 설치 여부 확인
        /// </summary>
        /// <returns></returns>
		public static bool IsWebView2RuntimeInstalled(out string version)
        {
            // Returns true on the first key with a non-empty "pv" value. On false, version holds
            // the last value read, which may be null or empty.
            version = null;

            // 64비트용
            using (var key = Registry.LocalMachine.OpenSubKey(WebView2RegKey64))
            {
                if (key != null)
                {
                    // "as string" yields null when pv is missing or is not a string.
                    version = key.GetValue("pv") as string;
                    if (!string.IsNullOrEmpty(version))
                        return true;
                }
            }

            // 32비트용
            using (var key = Registry.LocalMachine.OpenSubKey(WebView2RegKey32))
            {
                if (key != null)
                {
                    version = key.GetValue("pv") as string;
                    if (!string.IsNullOrEmpty(version))
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Same check, with the version discarded.
        /// </summary>
        public static bool IsWebView2RuntimeInstalled()
        {
            string version = null;
            return IsWebView2RuntimeInstalled(out version);
        }
    }
}

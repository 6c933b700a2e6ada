/*
 * Connects .NET code to a map page hosted in a WPF WebBrowser, in both directions. Outgoing calls
 * go through InvokeScript by script function name, with colours sent as "#RRGGBB" text and point
 * arrays sent as JSON strings. Objects that script returns are passed back unchanged as handles
 * for later show, hide, move or remove calls. Script calls the public On* methods, which convert
 * their arguments and raise the matching .NET event only when a handler is attached. Every
 * outgoing call goes through the one browser given to the constructor.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace BelviRel.Wrapper
{
    /// <summary>
    /// Being visible to COM is what lets page script reach this object's public methods.
    /// </summary>
    [ComVisible(true)]
    public class ScriptHelper
    {
        /// <summary>
        /// Set once by the constructor and used by every outgoing script call.
        /// </summary>
        WebBrowser _Browser = null;

        public event EventHandler<MouseButtonExEventArgs> MouseDown;

        public event EventHandler<MapClickEventArgs> MapClick;

        public event EventHandler<EventArgs> BrowserReady;

        public void MoveTo(double Lon, double Lat, int ZoomLevel)
        {
            _Browser.InvokeScript("moveTo", Lon, Lat, ZoomLevel);
        }

        /// <summary>
        /// The return value is whatever the script's addMarker gives back. Pass it unchanged to
        /// SetMarkerLocation, ShowMarker, HideMarker or RemoveMarker. Offset defaults to 0 when
        /// omitted.
        /// </summary>
        public object AddMarker(double Lon, double Lat, string Tag, string ToolTip, string ImageUri, int cx, int cy, int Offset = 0)
        {
            dynamic res = _Browser.InvokeScript("addMarker", Lon, Lat, Tag, ToolTip, ImageUri, cx, cy, Offset);


            return res;
        }

        public object AddCircle(double Lon, double Lat, double Radius, Color BorderColor, int BorderWidth, Color FillColor, double Opacity)
        {
            // Both colours are converted with GetRGBString, which drops alpha, so transparency
            // comes only from Opacity.
            dynamic res = _Browser.InvokeScript("addCircle", Lon, Lat, Radius, GetRGBString(BorderColor), BorderWidth, GetRGBString(FillColor), Opacity);


            return res;

        }
        public object AddPolygon(Point[] pts, Color BorderColor, int BorderWidth, Color FillColor, double Opacity, string Tag = null)
        {
            // The points go to the script as one JSON string, not as separate arguments.
            string json = JsonConvert.SerializeObject(pts);

            dynamic res = _Browser.InvokeScript("addPolygon", json, GetRGBString(BorderColor), BorderWidth, GetRGBString(FillColor), Opacity, Tag);


            return res;
        }
        public object AddPolyline(Point[] pts, Color LineColor, int LineWidth)
        {
            string json = JsonConvert.SerializeObject(pts);

            dynamic res = _Browser.InvokeScript("addPolyline", json, GetRGBString(LineColor), LineWidth);


            return res;
        }

        public object AddLine(Point pt1, Point pt2, Color LineColor, int LineWidth)
        {

            // A line is just a two-point polyline, so the result is a vector handle for
            // ShowVector, HideVector or RemoveVector.
            return AddPolyline(new Point[2] { pt1, pt2 }, LineColor, LineWidth);
        }
        public void SetMode(MAPMODE Mode)
        {
            // The mode is sent by its enum name, and GetMode expects the script to return a name
            // in the same form.
            _Browser.InvokeScript("setMode", Mode.ToString());
        }
        public MAPMODE GetMode()
        {
            string mode = _Browser.InvokeScript("getMode") as string;
            // Enum.Parse is case-sensitive here and throws if the script returns null or a name
            // that MAPMODE does not define.
            MAPMODE Mode = (MAPMODE)Enum.Parse(typeof(MAPMODE), mode);
            return Mode;
        }


        public void SetMarkerLocation(dynamic Marker, double Lon, double Lat)
        {
            _Browser.InvokeScript("setMarkerLocation", Marker, Lon, Lat);
        }

        public void ShowMarker(dynamic Marker)
        {
            _Browser.InvokeScript("showMarker", Marker);
        }

        public void HideMarker(dynamic Marker)
        {
            _Browser.InvokeScript("hideMarker", Marker);
        }



        public void ClearMarkers()
        {
            _Browser.InvokeScript("clearMarkers");
        }

        public void RemoveMarker(dynamic Marker)
        {
            _Browser.InvokeScript("removeMarker", Marker);
        }

        public void RemoveVector(dynamic Vector)
        {
            _Browser.InvokeScript("removeVector", Vector);
        }

        public void ShowVector(dynamic Vector)
        {
            _Browser.InvokeScript("showVector", Vector);
        }

        public void HideVector(dynamic Vector)
        {
            _Browser.InvokeScript("hideVector", Vector);
        }


        public int GetZoomeLevel()
        {
            // The direct cast unboxes, so it only succeeds when the script result arrives as a
            // boxed Int32.
            return (int)_Browser.InvokeScript("getZoomLevel");
        }

        public void SetZoomeLevel(int ZoomLevel)
        {
            _Browser.InvokeScript("setZoomLevel", ZoomLevel);
        }

        public Rect GetBound()
        {
            dynamic bnd = _Browser.InvokeScript("getBound");

            // Building the Rect from two corners normalises it, so the order of the edges does not
            // matter. For example, left 10, top 50, right 20, bottom 40 gives X 10, Y 40, width
            // 10, height 10.
            Rect rc = new Rect(
                new Point(bnd.left, bnd.top),
                new Point(bnd.right, bnd.bottom));

            return rc;
        }
        public Point GetCenter()
        {

            dynamic center = _Browser.InvokeScript("getCenter");

            Point pt = new Point(center.cx, center.cy);


            return pt;
        }

        public ScriptHelper(WebBrowser Host)
        {
            _Browser = Host;
        }

        public void OnReady()
        {
            // With no subscribers the call does nothing.
            if (this.BrowserReady != null)
                this.BrowserReady(this, new EventArgs());
        }

        public event EventHandler<EventArgs> MapInit;

        public void InitMap(double Lon, double Lat, int Level)
        {

            _Browser.InvokeScript("initMap", Lon, Lat, Level);

        }

        public void OnInit()
        {
            if (this.MapInit != null)
                this.MapInit(this, new EventArgs());
        }

        public event EventHandler<GeometryEventArgs> GeomeryFinish;

        public void OnGeomeryFinish(string ArrJson)
        {

            if (this.GeomeryFinish != null)
            {
                List<Point> arrPts = new List<Point>();
                // The script sends a flat list "x1,y1,x2,y2,…". For "1.5,2,3,4,5" there are five
                // parts, which make two points, (1.5,2) and (3,4). The odd trailing 5 is ignored.
                // An empty string splits into one empty part, so the result is zero points and
                // nothing is parsed.
                var arr = ArrJson.Split(',');
                for (int i = 0; i < arr.Length / 2; i++)
                {
                    // The invariant culture makes "." the decimal separator whatever the machine
                    // locale is.
                    double X = double.Parse(arr[i * 2], CultureInfo.InvariantCulture);
                    double Y = double.Parse(arr[i * 2 + 1], CultureInfo.InvariantCulture);

                    Point pt = new Point(X, Y);
                    arrPts.Add(pt);
                }
                this.GeomeryFinish(this, new GeometryEventArgs
                {
                    Points = arrPts.ToArray(),
                });
            }
        }

        public void OnMouseDown(int ButtonId, int X, int Y, string Tag)
        {
            MouseButton Button;

            // Only ids 1 (left) and 2 (right) are mapped. Any other id returns without raising
            // MouseDown, and X and Y are never forwarded.
            switch (ButtonId)
            {
                case 1:

                    Button = MouseButton.Left;
                    break;
                case 2:

                    Button = MouseButton.Right;
                    break;
                default:
                    return;
            }

            if (this.MouseDown != null)
            {
                MouseButtonExEventArgs e = new MouseButtonExEventArgs
                {
                    Button = Button,
                    Tag = Tag,
                };
                this.MouseDown(this, e);

            }

        }

        public void OnMapClick(string Mode, double Lon, double Lat)
        {

            // Mode stays the raw string from the script and is not parsed into MAPMODE.
            if (this.MapClick != null)
            {
                MapClickEventArgs args = new MapClickEventArgs
                {
                    Mode = Mode,
                    Lon = Lon,
                    Lat = Lat,
                };
                this.MapClick(this, args);
            }


        }

        public void ShowLegend()
        {
            _Browser.InvokeScript("showLegend");
        }



        public event EventHandler<FeatureEventArgs> FeatureOver;

        public void OnFeatureOver(object Feature)
        {
            if (this.FeatureOver != null)
            {

                // The feature object from script is passed through unconverted.
                FeatureOver(this, new FeatureEventArgs
                {
                    Feature = Feature,
                });

            }
        }

        static string GetRGBString(Color Cr)
        {

            // Each channel is written as two uppercase hex digits, and alpha is left out. For
            // example, R 255, G 128, B 0 gives "#FF8000".
            return string.Format("#{0:X2}{1:X2}{2:X2}", Cr.R, Cr.G, Cr.B);

        }
    }
}

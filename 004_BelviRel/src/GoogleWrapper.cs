/*
 * Drives a map page in a WPF WebBrowser control. Page script reaches the public members through
 * ObjectForScripting, which is set to this object before navigation. OnReady raises BrowserReady,
 * and OnGeometryFinish turns a comma list of numbers into points for GeometryFinish. Calls into
 * the page go through InvokeScript, converting points with VWorld2LonLat first where points are
 * sent.
 */
namespace BelviRel
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Windows;
    using System.Windows.Controls;
    using Newtonsoft.Json;
    using BelviRel.Wrapper;

    /// <summary>
    /// WebBrowser accepts only a COM-visible object as ObjectForScripting.
    /// </summary>
    [ComVisibleAttribute(true)]
    public class GoogleWrapper
    {
        public event EventHandler<GeometryEventArgs> GeometryFinish;
        public event EventHandler<EventArgs> BrowserReady;

        private WebBrowser _Browser;
        public GoogleWrapper(WebBrowser host, string url)
        {
            _Browser = host;
            // Set before Navigate so the page can reach this object from its start.
            _Browser.ObjectForScripting = this;
            _Browser.Navigate(url);

            this.GeometryFinish += BrowserWrapper_GeometryFinish;
        }

        public void OnReady()
        {
            if (BrowserReady != null)
                BrowserReady(this, new EventArgs());
        }

        public void MoveTo(Point point, int zoom)
        {
            var pt = VWorld2LonLat(point.X, point.Y);
            _Browser.InvokeScript("moveTo", pt.X, pt.Y, zoom);
        }

        /// <summary>
        /// Unlike MoveTo, sends the point unconverted, as its string form.
        /// </summary>
        public void DrawIcon(Point point, string url)
        {
            _Browser.InvokeScript("drawIcon", point.ToString(), url);
        }

        public void DrawoPolygon()
        {
            _Browser.InvokeScript("drawPolygon");
        }

        /// <summary>
        /// Each point is converted, then the whole array is sent as one JSON text argument.
        /// </summary>
        public void DrawPolygonByPoints(Point[] points)
        {
            var pts = points.Select(pt => VWorld2LonLat(pt.X, pt.Y)).ToArray();
            string json = JsonConvert.SerializeObject(pts);
            _Browser.InvokeScript("drawPolygonByPoints", json);
        }

        public void RemovePolygon()
        {
            _Browser.InvokeScript("removePolygon");
        }

        public void SetNormalMode()
        {
            _Browser.InvokeScript("setNormalMode");
        }

        public void SetDrawMode()
        {
            _Browser.InvokeScript("setDrawMode");
        }

        /// <summary>
        /// Reads x,y pairs separated by commas. The integer halving drops an unpaired last value,
        /// so "1,2,3,4,5" gives (1,2) and (3,4). Values are used as parsed, with no VWorld2LonLat
        /// conversion, and a non-numeric value makes double.Parse throw.
        /// </summary>
        public void OnGeometryFinish(string arrJson)
        {
            if (GeometryFinish != null)
            {
                var pts = new List<System.Windows.Point>();
                var strs = arrJson.Split(',');
                for (int i = 0; i < strs.Length / 2; i++)
                {
                    var x = double.Parse(strs[i * 2]);
                    var y = double.Parse(strs[i * 2 + 1]);
                    var pt = new System.Windows.Point(x, y);
                    pts.Add(pt);
                }
                GeometryFinish(this, new BelviRel.Wrapper.GeometryEventArgs() { Points = pts.ToArray() });
            }
        }

        private void BrowserWrapper_GeometryFinish(object sender, BelviRel.Wrapper.GeometryEventArgs e)
        {
            var pts = e.Points;
        }

        /// <summary>
        /// Inverse spherical Web Mercator (DravaLor.GeoTrans).
        /// </summary>
        public static System.Windows.Point VWorld2LonLat(double x, double y)
        {
            return DravaLor.GeoTrans.VWorld2LonLat(x, y);
        }
    }
}

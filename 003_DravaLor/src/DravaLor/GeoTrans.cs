using System;
using System.Linq;
using System.Windows;

namespace DravaLor
{
    /// <summary>
    /// Coordinate conversions between the map's "VWorld" coordinates (spherical Web Mercator,
    /// EPSG:3857, metres) and longitude/latitude.
    /// </summary>
    public static class GeoTrans
    {
        /// <summary>
        /// Inverse spherical Web Mercator, where 20037508.34 m is half the equator's length.
        /// Example: (20037508.34, 0) gives (180, 0). X is the longitude, Y the latitude.
        /// </summary>
        public static Point VWorld2LonLat(double x, double y)
        {
            var dbX = x * 180 / 20037508.34;
            y = y * 180 / 20037508.34;
            var dbY = 180 / Math.PI * (2 * Math.Atan(Math.Exp((y * Math.PI) / 180)) - Math.PI / 2);

            return new Point(dbX, dbY);
        }

        public static Point[] VWorld2LonLat(Point[] pts)
        {
            return pts.Select(p => VWorld2LonLat(p.X, p.Y)).ToArray();
        }
    }
}

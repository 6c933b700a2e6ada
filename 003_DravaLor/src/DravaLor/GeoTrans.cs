using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using NetTopologySuite.Algorithm;
using NetTopologySuite.Geometries;
using ProjNet.CoordinateSystems;
using ProjNet.CoordinateSystems.Transformations;
using Point = System.Windows.Point;

namespace DravaLor
{
    /// <summary>
    /// Coordinate conversions between the map's "VWorld" coordinates (spherical Web Mercator,
    /// EPSG:3857, metres), longitude/latitude (WGS84) and the Korean plane systems of GeoType,
    /// and the plane geometry the program does in TM metres (distances, circles, areas).
    /// </summary>
    public static class GeoTrans
    {
        const string Bessel = "SPHEROID[\"Bessel 1841\",6377397.155,299.1528128],TOWGS84[-115.80,474.99,674.11,1.16,-2.31,-1.63,6.43]";
        const string GRS80 = "SPHEROID[\"GRS 1980\",6378137,298.257222101],TOWGS84[0,0,0,0,0,0,0]";

        /// <summary>
        /// Indexed by GeoType. All Korean systems are transverse Mercator with origin latitude 38°N:
        /// KATEC (Bessel, 128°E, k 0.9999, 400000/600000), TM (EPSG:5174 Korean 1985 / Modified
        /// Central Belt: Bessel, 127°00'10.405"E, k 1, 200000/500000), GRS80 (EPSG:5181 Korea 2000 /
        /// Central Belt: 127°E, k 1, 200000/500000), UTMK (EPSG:5179 Korea 2000 / Unified CS: 127.5°E,
        /// k 0.9996, 1000000/2000000). Bessel to WGS84 is EPSG:5191 (Korean 1985 to WGS 84 (1)) in its
        /// position-vector seven-parameter form.
        /// </summary>
        static readonly CoordinateSystem[] Systems =
        {
            GeographicCoordinateSystem.WGS84,
            Plane(Bessel, 128, 0.9999, 400000, 600000),
            Plane(Bessel, 127.0028902777778, 1, 200000, 500000),
            Plane(GRS80, 127, 1, 200000, 500000),
            Plane(GRS80, 127.5, 0.9996, 1000000, 2000000)
        };

        static CoordinateSystem Plane(string Spheroid, double Lon0, double k, double X0, double Y0)
        {
            return new CoordinateSystemFactory().CreateFromWkt(FormattableString.Invariant(
                $"PROJCS[\"TM\",GEOGCS[\"G\",DATUM[\"D\",{Spheroid}],PRIMEM[\"Greenwich\",0],UNIT[\"degree\",0.0174532925199433]],PROJECTION[\"Transverse_Mercator\"],PARAMETER[\"latitude_of_origin\",38],PARAMETER[\"central_meridian\",{Lon0}],PARAMETER[\"scale_factor\",{k}],PARAMETER[\"false_easting\",{X0}],PARAMETER[\"false_northing\",{Y0}],UNIT[\"metre\",1]]"));
        }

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

        public static Point VWorld2LonLat(Point pt)
        {
            return VWorld2LonLat(pt.X, pt.Y);
        }

        public static Rect VWorld2LonLat(Rect rc)
        {
            return new Rect(VWorld2LonLat(rc.TopLeft), VWorld2LonLat(rc.BottomRight));
        }

        /// <summary>
        /// Forward spherical Web Mercator, the exact inverse of VWorld2LonLat.
        /// </summary>
        public static Point LonLat2VWorld(double lon, double lat)
        {
            var y = Math.Log(Math.Tan((90 + lat) * Math.PI / 360)) / (Math.PI / 180);
            return new Point(lon * 20037508.34 / 180, y * 20037508.34 / 180);
        }

        public static Point[] LonLat2VWorld(IEnumerable<Point> pts)
        {
            return pts.Select(p => LonLat2VWorld(p.X, p.Y)).ToArray();
        }

        public static Point Convert(GeoType From, GeoType To, Point pt)
        {
            return Convert(From, To, new[] { pt })[0];
        }

        public static Rect Convert(GeoType From, GeoType To, Rect rc)
        {
            var pts = Convert(From, To, new[] { rc.TopLeft, rc.BottomRight });
            return new Rect(pts[0], pts[1]);
        }

        static Point[] Convert(GeoType From, GeoType To, IEnumerable<Point> pts)
        {
            var Transform = new CoordinateTransformationFactory().CreateFromCoordinateSystems(Systems[(int)From], Systems[(int)To]).MathTransform;
            return pts.Select(p =>
            {
                var (x, y) = Transform.Transform(p.X, p.Y);
                return new Point(x, y);
            }).ToArray();
        }

        public static Point VWorld2TM(double x, double y)
        {
            return Convert(GeoType.GEO, GeoType.TM, VWorld2LonLat(x, y));
        }

        public static Point[] VWorld2TM(IEnumerable<Point> pts)
        {
            return Convert(GeoType.GEO, GeoType.TM, pts.Select(p => VWorld2LonLat(p.X, p.Y)));
        }

        public static Point TM2VWorld(double x, double y)
        {
            return TM2VWorld(new[] { new Point(x, y) })[0];
        }

        public static Point[] TM2VWorld(IEnumerable<Point> pts)
        {
            return LonLat2VWorld(Convert(GeoType.TM, GeoType.GEO, pts));
        }

        public static Point VWorld2UTM(double x, double y)
        {
            return Convert(GeoType.GEO, GeoType.UTMK, VWorld2LonLat(x, y));
        }

        public static Point[] UTM2VWorld(IEnumerable<Point> pts)
        {
            return LonLat2VWorld(Convert(GeoType.UTMK, GeoType.GEO, pts));
        }

        /// <summary>
        /// Ground distance in metres between two VWorld points, measured in TM, the plane in which
        /// the program draws its circles of a radius in metres.
        /// </summary>
        public static double GetVWorldDistance(double x1, double y1, double x2, double y2)
        {
            return (VWorld2TM(x1, y1) - VWorld2TM(x2, y2)).Length;
        }

        /// <summary>
        /// The point r away from Center at Angle degrees, counted counter-clockwise from the X axis.
        /// </summary>
        public static Point GetCirclePosition(Point Center, double Angle, double r)
        {
            return new Point(Center.X + r * Math.Cos(Angle * Math.PI / 180), Center.Y + r * Math.Sin(Angle * Math.PI / 180));
        }

        /// <summary>
        /// The circle of radius r around (x, y) as a polygon of 72 points, one every 5 degrees.
        /// </summary>
        public static Point[] GetEffectCircle(double x, double y, double r)
        {
            return Enumerable.Range(0, 72).Select(i => GetCirclePosition(new Point(x, y), i * 5, r)).ToArray();
        }

        /// <summary>
        /// The smallest circle that holds every point of the polygon.
        /// </summary>
        public static CircleGeometry GetCircleFromPolygon(IEnumerable<Point> pts)
        {
            var Circle = new MinimumBoundingCircle(GetPolygon(pts));
            return new CircleGeometry { X = Circle.GetCentre().X, Y = Circle.GetCentre().Y, r = Circle.GetRadius() };
        }

        /// <summary>
        /// True when the disc of radius r around Center and the polygon share any point.
        /// </summary>
        public static bool CheckCirclePolygonIntersect(Point Center, double r, IEnumerable<Point> pts)
        {
            return GetPolygon(pts).Distance(GeometryFactory.Default.CreatePoint(new Coordinate(Center.X, Center.Y))) <= r;
        }

        /// <summary>
        /// The share of the second polygon's area that lies inside the first: 0 when they do not
        /// overlap, 1 when the first holds all of the second.
        /// </summary>
        public static double GetAreaRatio(IEnumerable<Point> pts1, IEnumerable<Point> pts2)
        {
            var Polygon2 = GetPolygon(pts2);
            return GetPolygon(pts1).Intersection(Polygon2).Area / Polygon2.Area;
        }

        public static double GetPolygonArea(IEnumerable<Point> pts)
        {
            return GetPolygon(pts).Area;
        }

        static Polygon GetPolygon(IEnumerable<Point> pts)
        {
            var Coordinates = pts.Select(p => new Coordinate(p.X, p.Y)).ToList();
            Coordinates.Add(Coordinates[0]);
            return GeometryFactory.Default.CreatePolygon(Coordinates.ToArray());
        }
    }
}

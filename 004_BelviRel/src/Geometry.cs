/*
 * Maps logical map coordinates to pixel positions for one view and zoom, and supplies plane
 * geometry helpers. An instance fixes a pixel-per-unit scale from the zoom, plus a
 * distance-per-unit scale measured with GeoTrans across the view width. Its LPToDP overloads use
 * these two scales for points, point arrays and lengths. The static methods find the nearest
 * polygon edge to a point, the distance from a point to a segment, and the angle of a vector.
 */
using DravaLor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace BelviRel
{
    /// <summary>
    /// Result of GetDistFromPolygon: the nearest edge, the distance to it, and the closest point on
    /// that edge.
    /// </summary>
    public class LineDist
    {
        public Point[] Line { get; set; }
        public double Dist { get; set; }
        public Point pb { get; set; }
    }
    public class Geometry
    {
        double _PW;
        double _PH;
        double _LW;
        double _LH;

        double _OX;
        double _OY;
        double _SelectedScale;
        double _DistScale;
        /// <summary>
        /// Scale example: Zoom 16 uses TileScale as it is, Zoom 14 divides it by 4, and Zoom 17
        /// doubles it.
        /// </summary>
        public Geometry(double OriginX, double OriginY, double LogicalWidth, double LogicalHeight, int PixelWidth, int PixelHeight, int Zoom)
        {
            var TileScale = 0.4186452656;
            _SelectedScale = TileScale / Math.Pow(2, 16 - Zoom);

            _LW = LogicalWidth;
            _LH = LogicalHeight;

            _PW = PixelWidth;
            _PH = PixelHeight;

            _OX = OriginX;
            _OY = OriginY;

            // The distance from the origin to half the width east, doubled, gives the distance
            // across the view. _DistScale is then distance per logical unit.
            var Dist = GeoTrans.GetVWorldDistance(OriginX, OriginY, OriginX + LogicalWidth / 2, OriginY) * 2;

            _DistScale = Dist / LogicalWidth;
        }

        public System.Windows.Point LPToDP(System.Windows.Point pt)
        {
            var DX = (int)((pt.X - _OX) * _SelectedScale);
            // Pixel Y is flipped so that logical Y grows upward. With _PH 600, scale 0.5 and a
            // point 100 units above the origin, DY is 600 - 50 = 550. The int casts truncate
            // toward zero.
            var DY = (int)(_PH - (pt.Y - _OY) * _SelectedScale);

            return new System.Windows.Point(DX, DY);
        }

        /// <summary>
        /// Dividing by _DistScale turns the distance into logical units, and multiplying by
        /// _SelectedScale turns those into pixels.
        /// </summary>
        public double LPToDP(double Length)
        {
            return Length * _SelectedScale / _DistScale;
        }

        public System.Drawing.Point[] LPToDP(System.Windows.Point[] pts)
        {
            var ptList = new List<System.Drawing.Point>();
            foreach (var pt in pts)
            {
                var DP = LPToDP(pt);
                ptList.Add(new System.Drawing.Point((int)DP.X, (int)DP.Y));
            }

            return ptList.ToArray();
        }

        /// <summary>
        /// Edges join consecutive points, plus a closing edge from the last point back to the
        /// first. The smallest distance wins, and on a tie the earliest edge wins, since OrderBy is
        /// stable. An empty array makes First throw.
        /// </summary>
        public static LineDist GetDistFromPolygon(System.Windows.Point[] pts, System.Windows.Point pt)
        {
            List<LineDist> dists = new List<LineDist>();
            for (int j = 0; j < pts.Length; j++)
            {
                Point[] Line;
                if (j == pts.Length - 1)
                    Line = new Point[] { pts[j], pts[0] };
                else
                    Line = new Point[] { pts[j], pts[j + 1] };

                Point pb;
                var d = GetDistLinetoPoint(Line, pt, out pb);
                dists.Add(new LineDist() { Line = Line, Dist = d, pb = pb });
            }

            var ld = dists.OrderBy(t => t.Dist).First();
            return ld;
        }

        /// <summary>
        /// Projects p onto segment pts[0]-pts[1]. If c1 &lt;= 0 the projection falls before the
        /// start, if c2 &lt;= c1 it falls past the end, and otherwise b is the fraction along the
        /// segment. Example: segment (0,0)-(10,0) with p at (4,3) gives c1 40, c2 100, b 0.4, Pb
        /// (4,0) and distance 3. A zero-length segment returns the distance to its start.
        /// </summary>
        public static double GetDistLinetoPoint(Point[] pts, Point p, out Point Pb)
        {
            Point v = new Point(pts[1].X - pts[0].X, pts[1].Y - pts[0].Y);          // 기준 벡터

            Point w = new Point(p.X - pts[0].X, p.Y - pts[0].Y);
            double c1 = Dot(w, v);
            if (c1 <= 0)
            {
                Pb = pts[0];
                return d(p, pts[0]);
            }

            double c2 = Dot(v, v);
            if (c2 <= c1)
            {
                Pb = pts[1];
                return d(p, pts[1]);
            }

            var b = c1 / c2;
            Pb = new Point(pts[0].X + (v.X * b), pts[0].Y + (v.Y * b));
            return d(p, Pb);
        }

        static double Dot(Point p1, Point p2)
        {
            return p1.X * p2.X + p1.Y * p2.Y;
        }
        static double Norm(Point p)
        {
            return Math.Sqrt(Dot(p, p));
        }
        static double d(Point p1, Point p2)
        {
            Point v = new Point(p1.X - p2.X, p1.Y - p2.Y);
            return Norm(v);
        }

        public static double GetDist(Point pt1, Point pt2)
        {
            var d = Math.Sqrt(Math.Pow(pt1.X - pt2.X, 2) + Math.Pow(pt1.Y - pt2.Y, 2));
            return d;
        }

        /// <summary>
        /// Gives the angle of a nonzero vector, counter-clockwise from +X, in [0, 2π), with one
        /// branch and axis offset per quadrant. For example, (0,1) gives π/2 and (1,-1) gives π/4 +
        /// 3π/2 = 7π/4.
        /// </summary>
        public static double GetRad(double cx, double cy)
        {
            double Rad;
            if (cx > 0 && cy >= 0)
                Rad = Math.Atan(Math.Abs(cy) / Math.Abs(cx));
            else if (cx <= 0 && cy > 0)
                Rad = Math.Atan(Math.Abs(cx) / Math.Abs(cy)) + Math.PI / 2;
            else if (cx < 0 && cy <= 0)
                Rad = Math.Atan(Math.Abs(cy) / Math.Abs(cx)) + Math.PI;
            else
                Rad = Math.Atan(Math.Abs(cx) / Math.Abs(cy)) + Math.PI * 3 / 2;

            return Rad;
        }
    }
}

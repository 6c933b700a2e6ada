using System.Windows;
using DravaLor;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Reference coordinates were computed with PROJ 9.1 (cs2cs, geod) from the published EPSG
    /// definitions: EPSG:3857 (WGS 84 / Pseudo-Mercator), EPSG:5174 (Korean 1985 / Modified Central
    /// Belt, datum shift EPSG:5191), EPSG:5179 (Korea 2000 / Unified CS) and WGS 84 geodesics.
    /// </summary>
    public class GeoTransTests
    {
        // Seoul City Hall and Busan City Hall, WGS 84 longitude/latitude.
        static readonly Point Seoul = new Point(126.9780, 37.5665), Busan = new Point(129.0756, 35.1796);

        static void Near(Point expected, Point actual, double tolerance)
        {
            Assert.InRange(actual.X, expected.X - tolerance, expected.X + tolerance);
            Assert.InRange(actual.Y, expected.Y - tolerance, expected.Y + tolerance);
        }

        static Point[] Square(double x, double y, double size)
        {
            return new[] { new Point(x, y), new Point(x + size, y), new Point(x + size, y + size), new Point(x, y + size) };
        }

        [Fact]
        public void VWorldIsWebMercatorBothWays()
        {
            var v = GeoTrans.LonLat2VWorld(Seoul.X, Seoul.Y);
            Near(new Point(14135126.302, 4518366.510), v, 0.01);
            Near(Seoul, GeoTrans.VWorld2LonLat(v), 1e-9);
            Near(Busan, GeoTrans.VWorld2LonLat(GeoTrans.LonLat2VWorld(new[] { Busan }))[0], 1e-9);
        }

        [Fact]
        public void TMIsKorean1985ModifiedCentralBelt()
        {
            // The SGIS statistics calls take GEO converted to TM.
            Near(new Point(197986.746, 451579.851), GeoTrans.Convert(GeoType.GEO, GeoType.TM, Seoul), 0.5);
            var v = GeoTrans.LonLat2VWorld(Busan.X, Busan.Y);
            var tm = GeoTrans.VWorld2TM(v.X, v.Y);
            Near(new Point(389004.191, 188683.782), tm, 0.5);
            Near(v, GeoTrans.TM2VWorld(tm.X, tm.Y), 0.01);
        }

        [Fact]
        public void UTMKIsKorea2000UnifiedCS()
        {
            var origin = GeoTrans.LonLat2VWorld(127.5, 38);
            Near(new Point(1000000, 2000000), GeoTrans.VWorld2UTM(origin.X, origin.Y), 0.01);
            var v = GeoTrans.LonLat2VWorld(Busan.X, Busan.Y);
            var utm = GeoTrans.VWorld2UTM(v.X, v.Y);
            Near(new Point(1143467.380, 1688281.982), utm, 0.01);
            Near(v, GeoTrans.UTM2VWorld(new[] { utm })[0], 0.01);
        }

        [Fact]
        public void DistanceIsGroundMetresNotMapUnits()
        {
            // WGS 84 geodesics of 1000 m from Seoul City Hall, due east and due north.
            var a = GeoTrans.LonLat2VWorld(Seoul.X, Seoul.Y);
            var east = GeoTrans.LonLat2VWorld(126.989319008, 37.566499457);
            var north = GeoTrans.LonLat2VWorld(126.978, 37.575509953);
            Assert.InRange(GeoTrans.GetVWorldDistance(a.X, a.Y, east.X, east.Y), 999.5, 1000.5);
            Assert.InRange(GeoTrans.GetVWorldDistance(a.X, a.Y, north.X, north.Y), 999.5, 1000.5);
        }

        [Fact]
        public void AreaRatioIsTheShareOfTheSecondPolygonInsideTheFirst()
        {
            // An L of 30000 m² (a concave outline, as a drawn site boundary may be) and a square of
            // 10000 m² of which 7500 m² lie in the L; a square in the L's notch overlaps nothing.
            var L = new[] { new Point(0, 0), new Point(200, 0), new Point(200, 100), new Point(100, 100), new Point(100, 200), new Point(0, 200) };
            var square = Square(50, 50, 100);
            Assert.Equal(0.75, GeoTrans.GetAreaRatio(L, square), 9);
            Assert.Equal(0.25, GeoTrans.GetAreaRatio(square, L), 9);
            Assert.Equal(0.0, GeoTrans.GetAreaRatio(L, Square(120, 120, 60)));
        }

        [Fact]
        public void CircleMeetsPolygonThroughAnEdgeOrFromInside()
        {
            var square = Square(0, 0, 100);
            // Crosses the top edge without holding a corner; then stops short of it.
            Assert.True(GeoTrans.CheckCirclePolygonIntersect(new Point(50, 120), 25, square));
            Assert.False(GeoTrans.CheckCirclePolygonIntersect(new Point(50, 120), 15, square));
            // Lies wholly inside, touching no edge.
            Assert.True(GeoTrans.CheckCirclePolygonIntersect(new Point(50, 50), 1, square));
        }

        [Fact]
        public void CircleFromAnEffectCircleGivesItsCentreAndRadius()
        {
            var circle = GeoTrans.GetCircleFromPolygon(GeoTrans.GetEffectCircle(200000, 500000, 500));
            Near(new Point(200000, 500000), new Point(circle.X, circle.Y), 1e-6);
            Assert.Equal(500, circle.r, 6);
        }
    }
}

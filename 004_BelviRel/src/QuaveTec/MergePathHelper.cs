/*
 * Gathers WPF shapes (circles, and closed polygons built from point lists) in one shared list,
 * then merges them with a single boolean mode, union by default, and returns each resulting
 * outline as an array of points. Callers add shapes first and call GetPoints afterwards; Clear
 * empties the list so a new set can be built.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaveTec
{
    public class MergePathHelper
    {
        List<System.Windows.Media.Geometry> _Geometries;

        public MergePathHelper()
        {
            this._Geometries = new List<System.Windows.Media.Geometry>();
        }
        public void Clear()
        {
            this._Geometries.Clear();
        }
        public void AddCircle(System.Windows.Point Center, double Radius)
        {
            this._Geometries.Add(new System.Windows.Media.EllipseGeometry(Center, Radius, Radius));
        }

        public void AddPoints(List<System.Windows.Point> Points)
        {
            // A list with fewer than two points cannot form a segment, so it is ignored without
            // error.
            if (Points.Count < 2) return;
            System.Windows.Media.PathGeometry PG = new System.Windows.Media.PathGeometry();
            // IsClosed joins the last point back to the first, so callers need not repeat the
            // start point at the end of the list.
            System.Windows.Media.PathFigure PF = new System.Windows.Media.PathFigure()
            {
                IsClosed = true,
                IsFilled = true,
                StartPoint = Points.First()
            };
            PG.Figures.Add(PF);

            foreach (var item in Points.Skip(1)) PF.Segments.Add(new System.Windows.Media.LineSegment(item, true));

            this._Geometries.Add(PG);

        }

        System.Windows.Media.PathGeometry CombinePath(List<System.Windows.Media.Geometry> Geos, System.Windows.Media.GeometryCombineMode Mode = System.Windows.Media.GeometryCombineMode.Union)
        {

            // Flattening the first shape turns curves, such as a circle's arcs, into straight
            // segments. Each later shape is then merged in list order: with Exclude and shapes A,
            // B and C, the result is (A minus B) minus C.
            System.Windows.Media.PathGeometry R = Geos.First().GetFlattenedPathGeometry();

            foreach (var item in Geos.Skip(1))
            {
                R = System.Windows.Media.Geometry.Combine(R, item, Mode, null) as System.Windows.Media.PathGeometry;
            }


            // The result is flattened again so the outline holds only line and polyline segments,
            // which are the kinds GetPoints reads.
            return R.GetFlattenedPathGeometry();
        }
        public List<System.Windows.Point[]> GetPoints(System.Windows.Media.GeometryCombineMode Mode = System.Windows.Media.GeometryCombineMode.Union)
        {
            List<System.Windows.Point[]> R = new List<System.Windows.Point[]>();
            if (this._Geometries.Count > 0)
            {
                // This call only happens when the list holds at least one shape, because
                // CombinePath reads the first shape without checking.
                System.Windows.Media.PathGeometry Pg = CombinePath(this._Geometries, Mode);
                foreach (var PathItem in Pg.Figures)
                {
                    List<System.Windows.Point> Points = new List<System.Windows.Point>();

                    // Each segment adds only its end points, and segment kinds other than polyline
                    // and line add nothing.
                    foreach (var item in PathItem.Segments)
                    {
                        if(item is System.Windows.Media.PolyLineSegment)
                        {
                            System.Windows.Media.PolyLineSegment PLS = item as System.Windows.Media.PolyLineSegment;
                            Points.AddRange(PLS.Points.ToList());
                        }
                        else if (item is System.Windows.Media.LineSegment)
                        {
                            System.Windows.Media.LineSegment LS = item as System.Windows.Media.LineSegment;
                            Points.Add(LS.Point);
                        }
                    }
                    // Figures that yield no line points are left out of the result; the others begin
                    // at the figure's start point.
                    if (Points.Count > 0)
                    {
                        Points.Insert(0, PathItem.StartPoint);
                        R.Add(Points.ToArray());
                    }
                }
            }
            return R;
        }

    }

}

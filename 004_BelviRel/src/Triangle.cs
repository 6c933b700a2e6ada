/*
 * Triangle holds three points, returns them as a closed outline that repeats A, and gives their
 * centroid.
 */
using System.Windows;
namespace BelviRel
{
    public class Triangle
    {
        public Point A { get; set; }
        public Point B { get; set; }
        public Point C { get; set; }
        public Triangle(Point a, Point b, Point c)
        {
            A = a;
            B = b;
            C = c;
        }
        public Point[] Points
        {
            get
            {
                return new Point[] { A, B, C, A };
            }
        }
        public Point Center
        {
            get
            {
                // The centroid averages the vertices; (0,0), (3,0), (0,3) give (1,1).
                Point retVal = new Point((this.A.X + this.B.X + this.C.X)/3, (this.A.Y + this.B.Y + this.C.Y)/3);
               
                return retVal;
            
            }
        }
    }
}

/*
 * Plain data holder with three settable double properties, X, Y and r, and no behavior.
 */
using System.Windows;

namespace BelviRel.Geo
{
    public class CircleGeometry
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double r { get; set; }
    }
}

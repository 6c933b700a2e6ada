/*
 * Holds a circle as a center point and a radius, each exposed through a public property that reads
 * and writes its own backing field directly.
 */
namespace DravaLor
{
    public class CircleGeometry
    {
        double centerX;
        double centerY;
        double radius;
        public double X
        {
            get
            {
                return centerX;
            }
            set
            {
                centerX = value;
            }
        }

        public double Y
        {
            get
            {
                return centerY;
            }
            set
            {
                centerY = value;
            }
        }

        /// <summary>
        /// The radius is stored exactly as given, with no range check, so zero or negative values
        /// are kept.
        /// </summary>
        public double r
        {
            get
            {
                return radius;
            }
            set
            {
                radius = value;
            }
        }
    }
}

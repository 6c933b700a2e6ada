/*
 * Represents a point whose x, y and z coordinates are exposed through read-only virtual
 * properties. The two-argument constructor sets z to 0, the parameterless constructor leaves all
 * three at 0, and the internal fields let code in this assembly change coordinates after
 * construction.
 */
using System.Windows;

namespace DravaLor
{
    public class GeoPoint
    {
        internal double x;
        internal double y;
        internal double z;

        public GeoPoint()
        {

        }

        public GeoPoint(double x, double y)
        {
            this.x = x;
            this.y = y;
            this.z = 0;
        }

        public GeoPoint(double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public virtual double X
        {
            get
            {
                return x;
            }
        }
        public virtual double Y
        {
            get
            {
                return y;
            }
        }
        public virtual double Z
        {
            get
            {
                return z;
            }
        }
    }
}

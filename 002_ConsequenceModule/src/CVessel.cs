/*
 * Holds the vessel state that CPipeRupture and CVesselLeak read through m_Vessel: material, gauge
 * pressure, phase, mass, shape and dimensions. Temperature is kept on the material, so T works
 * only on a vessel built with a CAMaterial. Each constructor fills a different set of fields, and
 * numeric fields it does not set stay zero. GetLiquidLevel finds the level for a volume by
 * bisection through F and GetLiquidVolume.
 */
using System;
using System.Web;

namespace ConsequenceModule
{
    public class CVessel
    {
        private const double Pa = 101325.0;
        #region Constructor

        public CVessel()
        {
        }

        /// <summary>
        /// D and L default to 0.0. T is written onto the material and is not stored in the vessel.
        /// </summary>
        public CVessel(CAMaterial M, double T, double Pg, double Mass, PHASE Phase, VESSEL_TYPE ShapeType, double D = 0.0, double L = 0.0)
        {
            m_Material = M;
            M.T = T;
            m_Pg = Pg;
            m_Mass = Mass;
            m_Phase = Phase;
            m_ShapeType = ShapeType;
            m_D = D;
            m_L = L;
        }

        public CVessel(CAMaterial M, double T, double Pg, PHASE Phase, VESSEL_TYPE ShapeType)
        {
            m_Material = M;
            M.T = T;
            m_Pg = Pg;
            m_Phase = Phase;
            m_ShapeType = ShapeType;
        }

        /// <summary>
        /// Leaves Material null, so reading or setting T throws a NullReferenceException.
        /// </summary>
        public CVessel(VESSEL_TYPE ShapeType, double D, double L)
        {
            m_ShapeType = ShapeType;
            m_D = D;
            m_L = L;
        } 
        #endregion

        #region Parameters
        private CAMaterial m_Material;
        private VESSEL_TYPE m_ShapeType;
        private double m_Pg;
        private double m_D;
        private double m_L;
        private PHASE m_Phase;
        private double m_Mass;

        public VESSEL_TYPE ShapeType
        {
            get { return m_ShapeType; }
            set { m_ShapeType = value; }
        }
        public double D
        {
            get { return m_D; }
            set { m_D = value; }
        }
        public double L
        {
            get { return m_L; }
            set { m_L = value; }
        } 

        public double Volume
        {
            get { return 0.0; }
        }
        public double InteriorVolume { get; set; }

        public CAMaterial Material
        {
            get { return m_Material; }
        }

        public PHASE Phase
        {
            set { m_Phase = value; }
            get
            {
                return m_Phase;
            }
        }
        public double DikeD { get { return m_DikeD; } set { m_DikeD = value; } }
        private double m_DikeD = 0.0; 



        #endregion

        private void SetRelasePhase()
        {
        }

        public double Mass
        {
            get { return m_Mass; }
        }

        /// <summary>
        /// Gauge pressure: the release models add 101325 Pa to it to get absolute pressure.
        /// </summary>
        public double Pg { get { return m_Pg; } set { m_Pg = value; } }

        public double T { get { return m_Material.T; } set { m_Material.T = value; } }


        public double GetLiquidVolume(double Level)
        {
            return 0;       //=> Note: Dose not Used for ALOHA
        }

        /// <summary>
        /// Bisects [0, MaxLevel]. When F at the lower end and F at the midpoint have the same sign,
        /// the lower end moves up; otherwise the upper end moves down. A product below 1e-6 counts
        /// as a root, and the midpoint is returned. If no root is found after 101 passes, it
        /// returns -1.
        /// </summary>
        public double GetLiquidLevel(double Volume, double MaxLevel)
        {
            double x0, x1 = 0, k;
            x0 = 0.0;
            x1 = MaxLevel;
            int iter = 0;

            while (true)
            {
                k = (x0 + x1) / 2.0;
                double f = F(Volume, x0) * F(Volume, k);
                if (Math.Abs(f) < 0.000001)
                    f = 0.0;
                if (f == 0.0)
                    return k;
                if (f > 0.0)
                    x0 = k;
                else if (f < 0.0)
                    x1 = k;
                if (iter == 100)
                    return -1.0;
                iter++;
            }
        }

        /// <summary>
        /// Gives the volume at this level minus the target volume, so it is zero at the sought
        /// level, and its sign steers the bisection.
        /// </summary>
        protected double F(double Volume, double Level)
        {
            return GetLiquidVolume(Level) - Volume;
        }

    }
}

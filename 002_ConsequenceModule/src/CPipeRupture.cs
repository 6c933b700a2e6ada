using System;
using System.Linq;

namespace ConsequenceModule
{
    /// <summary>
    /// Pipe rupture release model: the rate depends on pipe length and diameter as well as on the
    /// vessel's pressure and phase.
    /// </summary>
    public class CPipeRupture: CReleaseModel
    {
        #region Parameters 
        private double m_L; // Effective Length of Pipe from Leak
        private double m_D; // Pipe Diameter
        private double m_HoleHeight; // Hole Height
        #endregion

        #region Constructor
        public CPipeRupture(CVessel Vessel, double L, double D, double HoleHeight ):base(Vessel)
        {
            m_L = L;
            m_D = D;
            m_HoleHeight = HoleHeight;
        } 
        #endregion

        /// <summary>
        /// Retrieves Release Rate from Vessel
        /// </summary>
        /// <param name="Phase"></param>
        /// <returns></returns>
        public override double GetReleaseRate(out PHASE Phase)
        {
            Phase = m_Vessel.Phase;
            double Rate, Pg, K, n, K1;
            // Absolute pressure is gauge plus 101325 Pa; the vapour density is looked up at this
            // absolute value.
            double P = 101325.0 + m_Vessel.Pg;
            Pg = m_Vessel.Pg;
            n = m_Vessel.Material.MW;
            K1 = m_Vessel.Material.CpV;
            K = m_Vessel.T;
            // Heat capacity ratio from CpV and the gas constant 8314 J/(kmol K) divided by MW, so
            // CpV is taken per kg. Example: CpV 1005, MW 29 gives 1005/(1005-286.7), about 1.40.
            double k = K1 / (K1 - 8314.0/n);
            double H = m_HoleHeight;

            switch (Phase)
            {
                case PHASE.VAPOR: 
                    Rate = GetGasRelease(m_L, m_D, Pg, m_Vessel.Material.GetVD(P), k);
                    break;
                case PHASE.LIQUID:
                case PHASE.SATURATED:
                case PHASE.SUBCOOLED:
                    // Liquid, saturated and subcooled contents all use the same single-phase
                    // liquid pipe flow.
                    Rate = GetLiquidRelease(m_L, m_D, m_Vessel.Pg, m_Vessel.Material.LD, H, m_Vessel.Material.MuL);
                    break;
                default:
                    // Any other phase value stops the calculation rather than returning a rate of
                    // zero.
                    throw new Exception("CPipeRupture::GetReleaseRate => Invalid Phase");
            }
            return Rate;
        }

        /// <summary>
        /// Liquid Release through Pipe Rupture
        /// </summary>
        /// <param name="S">Cross Sectional Area</param>
        /// <param name="Pg">Gauge Pressure(Pa)</param>
        /// <param name="rou">Density of the Liquid</param>
        /// <param name="H">Height from the Surface of the Liquid to Hole</param>
        /// <returns>Release Rate</returns>
        public static double GetLiquidRelease(double L, double D, double P, double rou, double H, double mu)
        {
            double S = Math.PI * D * D / 4.0;
            // The roughness 0.000046 m is fixed, so the friction factor depends only on D. With D
            // = 0.1 the ratio is about 8043 and x is about 15.6.
            double x = 4.0 * Math.Log10(3.7*D/0.000046);  // Colerabrook White equation for turbulent pipe friction coefficient
            double f = Math.Pow((1.0/x),2.0);
            double y = 4.0 * f * L / D + 1.5;  // 4f*l/d + ksi
            // With the friction loss y, Cd = 1/sqrt(1+y). Example: y = 3 gives Cd = 0.5. A longer
            // pipe always gives a smaller Cd.
            double Cd = 1.0 / Math.Sqrt(1.0 + y); // 1/sqrt(1 + (4f*l/d + ksi)
            // The driving head is pressure over density plus g times H, doubled as in Bernoulli's
            // equation; a negative sum gives NaN.
            x = Math.Sqrt(2.0 * (1.0 * P / rou + 9.8 * H));
            double Qeff = rou * S * Cd * x;
            return Qeff;
        }

        /// <summary>
        /// Gas Release through Pipe Rupture
        /// </summary>
        /// <param name="S">Cross Sectional Area</param>
        /// <param name="Pg">Gauge Pressure(Pa)</param>
        /// <param name="rou">Density of the Gas</param>
        /// <param name="L">Effective Length of Pipe</param>
        /// <param name="D">Inner Diameter of Pipe</param>
        /// <param name="k">Dry Air 1.4</param>
        /// <returns>Release Rate</returns>
        public static double GetGasRelease(double L, double D, double Pg, double rou, double k)
        {
            double P1 = Pg + 101325.0;
            double S = Math.PI * D * D / 4.0;
            double u;

            double x = 4.0 * Math.Log10(3.7 * D / 0.000046);  // Colerabrook White equation for turbulent pipe friction coefficient
            u = Math.Pow((1.0 / x), 2.0);
            // Length effect
            double f = 4.0 * u * L / D + 1.0;
            // Y is an expansion factor found by fixed-point iteration against downstream
            // atmospheric pressure.
            double Y = GetY(k, f, P1, 101325.0);

            // Pg of zero gives a rate of zero, and a negative Pg gives NaN.
            double Qeff = Y * S * Math.Sqrt(2.0 * rou * (P1 - 101325.0) / f);

            return Qeff;
        }

        private static double GetY(double k, double Kf, double P1, double P2)
        {
            double Ma, Y1, Y;
            Y1 = 1.0;
            if (P1 <= P2)
                return 1.0;
            // The loop has no iteration cap. It ends only when two successive Y values differ by
            // less than 0.01.
            while (true)
            {
                // If the bisection finds no root, GetMa returns -1, and that value is passed on
                // into YF.
                Ma = GetMa(k, Y1, Kf);
                Y = YF(Ma, k, Kf, P1, P2);
                if (Math.Abs(Y - Y1) < 0.01)
                    break;
                Y1 = Y;
            }
            return Y;
        }

        private static double GetMa(double k, double Y1, double Kf)
        {
            // Bisection for the Mach number on [0.1, 0.9]. A sign change of MaF is assumed inside
            // this bracket.
            double a = 0.1, b = 0.9, c, d;
            int iter = 0;
            while (true)
            {
                c = (a + b) / 2.0;
                d = MaF(a, k, Y1, Kf) * MaF(c, k, Y1, Kf);
                // A product near zero counts as a root, so the test tolerance is on MaF(a)*MaF(c)
                // and not on the interval width.
                if (Math.Abs(d) < 0.00001)
                    d = 0.0;
                if (d == 0.0)
                    return c;
                if (d > 0.0)
                    a = c;
                else if (d < 0.0)
                    b = c;
                // Returns -1 after 100 halvings without meeting the tolerance, so callers see a
                // negative Mach number.
                if (iter == 100)
                    return -1.0;
                iter++;
            }
        }

        private static double YF(double Ma, double k, double Kf, double P1, double P2)
        {
            // P1/(P1-P2) grows without bound as the gauge pressure approaches zero and is infinite
            // at zero.
            return Ma * Math.Sqrt(k * Kf / 2.0 * (P1 / (P1 - P2)));
        }

        private static double MaF(double Ma, double k, double Y1, double Kf)
        {
            // A must stay positive for Math.Log. Y1 <= 0 gives NaN.
            double A = (2.0 * Y1) / ((k + 1) * Math.Pow(Ma, 2.0));
            double B = 1.0 / Math.Pow(Ma, 2.0) - 1.0;
            return ((k + 1.0) / 2.0) * Math.Log(A) - B + k * Kf;
        }
    }
}

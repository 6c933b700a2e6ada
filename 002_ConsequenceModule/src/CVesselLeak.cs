using System;
using System.Linq;
using System.Web;

namespace ConsequenceModule
{
    /// <summary>
    /// Release through a hole in the vessel wall, with one rate model per phase.
    /// </summary>
    public class CVesselLeak: CReleaseModel
    {
        private const double Pa = 101325.0;
        #region Constructor

        public CVesselLeak()
        {
        }
        public CVesselLeak(CVessel Vessel, double HoleHeight, double D, double Cd)
            : base(Vessel)
        {
            m_HoleHeight = HoleHeight;
            m_D = D;
            m_Cd = Cd;
        } 
        #endregion

     #region Parameters
        private double m_HoleHeight;
        private double m_D;
        private double m_Cd;         

        #endregion

        public override double GetReleaseRate(out PHASE Phase)
        {
            double Rate, Pg, H, K;
            K = m_Vessel.T;
            double T = m_Vessel.T;
            Pg = m_Vessel.Pg;
            double MW = m_Vessel.Material.MW;
            double LD = m_Vessel.Material.LD;
            // The vapour density is looked up at absolute pressure, that is gauge plus
            // atmospheric.
            double VD = m_Vessel.Material.GetVD(Pg + Pa);
            double VP = m_Vessel.Material.VP;
            // Here the local Cd holds the liquid heat capacity, not the discharge coefficient. The
            // discharge coefficient is always m_Cd.
            double Cd = m_Vessel.Material.CpL;
            double HV = m_Vessel.Material.HV;
            double Cp = m_Vessel.Material.CpV;

            // When AM is set, the phase is forced to liquid whatever the vessel phase is.
            if (m_Vessel.Material.AM != null)
                Phase = PHASE.LIQUID;
            else
                Phase = m_Vessel.Phase;

            // Without a liquid heat capacity or a positive vapour density the saturated model
            // cannot be used, so the liquid model is used instead.
            if( (Cd == 0 || VD <= 0) && Phase == PHASE.SATURATED)
                Phase = PHASE.LIQUID;

            switch (Phase)
            {
                case PHASE.LIQUID:
                    H = m_HoleHeight;
                    Phase = PHASE.LIQUID;
                    Rate = GetLiquidRelease(m_D, H, Pg, m_Vessel.Material.LD, this.m_Cd);
                    break;

                case PHASE.SATURATED:
                    H = m_HoleHeight;
                    Phase = PHASE.SATURATED;
                    Rate = GetSaturatedLiquidRelease(m_D, HV, LD, VD, Cd, T);
                    // A negative saturated rate, which comes from VD > LD, falls back to the
                    // liquid orifice rate.
                    if (Rate < 0.0)
                        Rate = GetLiquidRelease(m_D, H, Pg, m_Vessel.Material.LD, this.m_Cd);
                    
                    return Rate;

                case PHASE.SUBCOOLED:
                    H = m_HoleHeight;
                    Phase = PHASE.SUBCOOLED;
                    // The subcooled model takes absolute pressure and compares it with the vapour
                    // pressure VP.
                    Rate = GetSubCooledRelease(this.m_Cd, m_D, LD, Pg + Pa, VP);
                    return Rate;

                case PHASE.VAPOR:
                    double k = Cp / (Cp - 8314.0 / MW);
                    Phase = PHASE.VAPOR;
                    Rate = GetVaporRelease(m_D, Pg, MW, K, k, this.m_Cd);
                    // A NaN vapour rate, for example from k <= 1 or negative pressure, is reported
                    // as zero.
                    if (double.IsNaN(Rate))
                        Rate = 0.0;
                    return Rate;
                default:
                    throw new Exception("CVesselLeak::GetReleaseRate => Invalid Phase");
            }
            return Rate;

        }

        /// <summary>
        /// Liquid Release through Hole on the Vessel
        /// </summary>
        /// <param name="S">Cross Sectional Area</param>
        /// <param name="Pg">Gauge Pressure(Pa)</param>
        /// <param name="rou">Density of the Liquid</param>
        /// <param name="H">Height from the Surface of the Liquid to Hole</param>
        /// <returns>Release Rate</returns>
        public static double  GetLiquidRelease(double D, double H, double Pg, double LD, double Cd)
        {
            double S = Math.PI * D * D / 4.0;
            // The factor 2.0 gives the 2g head. A negative head gives NaN.
            double x = Math.Sqrt(2.0 * (1.0 * Pg / LD + 9.8 * H));
            double Qeff = LD * S * Cd * x;
            return Qeff;
        }

        /// <summary>
        /// Vapor Release throgh Hole on the Vessel
        /// </summary>
        /// <param name="S">Cross Sectional Area</param>
        /// <param name="Pg">Gauge Pressure(Pa)</param>
        /// <param name="rou">Density of the Vapor</param>
        /// <param name="k">k of gas</param>
        /// <returns>Release Rate</returns>
        public static double GetVaporRelease(double D, double Pg, double MW, double T, double k, double Cd)
        {
            double P1 = Pg + Pa;
            double S = Math.PI * D * D / 4.0;
            // The choked-flow test compares critical pressure with atmospheric. For k = 1.4 the
            // ratio is about 0.528, so the flow is choked above about 192 kPa absolute.
            double a = Math.Pow((2.0 / (k + 1.0)), (k / (k - 1.0))) * P1;
            double Qeff, rou, L;
            if (a >= 101325.0)
            {
                rou = ((k * MW)) / (8314.0 * T);
                L = Math.Pow(2.0/(k+1.0),(k+1.0)/(k-1.0));
                Qeff = Cd * S * P1 * Math.Sqrt(rou * L);
            }
            else
            {
                // The subsonic branch uses the ideal-gas density form with a factor of 2 folded
                // into rou.
                rou = 2.0 * MW / (8314.0 * T);
                L = k / (k - 1.0);
                double J = Math.Pow(Pa / P1, 2.0/k ) - Math.Pow(Pa / P1,  (k + 1.0)/k );
                Qeff = Cd * S * P1 * Math.Sqrt(rou * L * J);
            }
            return Qeff;
        }

        /// <summary>
        /// Sub Cooled Release throgh Hole on the Vessel
        /// </summary>
        /// <param name="L">Short Boundary if the Hole</param>
        /// <param name="D">Inner Diameter of Pipe</param>
        /// <param name="rou">Density of the Liquid</param>
        /// <param name="P">Pressure in the Vessel</param>
        /// <param name="Psat">Saturated Pressure of the Liquid</param>
        /// <returns></returns>
        public static double GetSubCooledRelease(double Cd, double D, double LD, double P, double Psat)
        {
            double S = Math.PI * D * D / 4.0;
            // If P is less than Psat the square root is NaN.
            double x = 2.0 * LD * 1.0 * (P - Psat);
            double Qeff = S * Cd * Math.Sqrt(x);
            return Qeff;
        }

        /// <summary>
        /// Saturated Liquid Release througth Hole on the Vessel
        /// </summary>
        /// <param name="S">Cross Sectional Area</param>
        /// <param name="HV">Vaporization Heat</param>
        /// <param name="rouLq">Density of the Liquid</param>
        /// <param name="rouGs">Density of the Gas</param>
        /// <param name="Cp">Cp</param>
        /// <param name="T">Temperature in the Vessel</param>
        /// <returns></returns>
        public static double GetSaturatedLiquidRelease(double D, double HV, double LD, double VD, double Cp, double T)
        {
            double Qeff;
            double S = Math.PI * D * D / 4.0;
            double v2 = 1.0 / LD;
            double v3 = 1.0 / VD;
            double x = v3 - v2;
            // The Fauske equilibrium form needs VD < LD so that x > 0. Otherwise the rate is
            // negative and the caller falls back.
            Qeff = (HV * S / x) * Math.Sqrt(1.0 / (T * Cp));
            return Qeff;
        }

        /// <summary>
        /// Two Phase Release throgh Hole on the Vessel
        /// </summary>
        /// <param name="D">Inner Diameter of Pipe</param>
        /// <param name="Pg">Pressure(Pa)</param>
        /// <param name="LD">Density of the Liquid</param>
        /// <param name="Psat">Saturated Pressure of the Liquid</param>
        /// <param name="T">Temperature in the Vessel</param>
        /// <param name="vfg"></param>
        /// <param name="hfg"></param>
        /// <param name="Cp">Cp</param>
        /// <param name="L">Short Boundary if the Hole</param>
        /// <returns>Release Rate</returns>
        public static double GetTwoPhaseRelease(double D, double Pg, double LD, double Psat, double T, double vfg, double hfg, double Cp, double L)
        {
            double P1 = Pg + Pa;
            double S = Math.PI * D * D / 4.0;
            double x = 2.0 * LD * 1.0 * (P1 - Psat);
            // The first term is the subcooled part with a fixed discharge coefficient of 0.85.
            double v1 = 0.85 * Math.Sqrt(x); //Psat : Saturated Pressure

            // This uses gauge Pg, whereas the first term uses absolute pressure. At Pg = 0, x is 0
            // and y is infinite.
            x = 2.0 * Pg * LD * 0.85 * 0.85 * vfg * vfg * T * Cp;
            double v2;
            // L/0.1 is the non-equilibrium length term. Example: L = 0.05 adds 0.5.
            double y = hfg * hfg / x + L / 0.1;
            v2 = (hfg / vfg) * Math.Sqrt(1.0 / (T * Cp));

            double Qeff = S * Math.Sqrt(v1 * v1 + v2 * v2 / y);

            return Qeff;
        }
    }
}

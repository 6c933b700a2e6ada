/*
 * Estimates blast overpressure from an explosion energy with a piecewise power law in the scaled
 * distance R = x / (E/P0)^(1/3). The coefficients are picked by an integer charge-strength class
 * from 1 to 10. The constructor sets E and scans integer distances for the point where pressure
 * first starts to fall, and that point becomes the lower end of the bisection in GetDistance.
 * GetValue and GetTNOConst together give a pressure in Pa at any distance, and 0 outside the
 * tabulated range.
 */
using System;
using ConsequenceModule;

namespace ConsequenceModule
{
    public class CTNOVCE : CFireExplosion
    {
        private CAMaterial m_Material;
        private int m_ChargeStrength;
        private double m_E;
        private double m_MinDist;
        private double m_MaxDist;
        public double ExplosionMass { get; set; }

        public CTNOVCE(CAMaterial M, double Mass, int ChargeStrengh, double Efficency, CEnvironment Env) : base(Env)
        {
            m_Material = M;
            m_ChargeStrength = ChargeStrengh;
            ExplosionMass = Mass;

            // With HC 4.6e7 J/kg, Mass 100 and Efficency 0.1, m_E is 4.6e8 J. The length scale
            // (m_E/101325)^(1/3) is then about 16.6 m, so x = 10 m maps to R ≈ 0.60.
            m_E = M.HC * Mass * Efficency;
            double P = 101325; // 大气压

            double c1, s;
            // Stops at the first x in 0..999 where p(x) > p(x+1), which lies past the jump up from
            // the flat near-field segment. If no such x is found, m_MinDist stays 0.
            for (double x = 0; x < 1000; x++)
            {
                double R = Math.Pow(m_E / P, 1d / 3d);
                double R2 = x / R;
                GetTNOConst(R2, ChargeStrengh, out c1, out s);
                // Outside this class's table the coefficients are zero, so that x is skipped.
                if (c1 == 0) continue;
                double p1 = GetValue(x);
                double p2 = GetValue(x + 1);
                if (p1 > p2)
                {
                    m_MinDist = x;
                    return;
                }
            }
        }

        public override double GetDistance(double E)
        {
            // The bracket [m_MinDist, 5000] keeps the search on the falling branch. The 0.1
            // tolerance applies to the product of two pressure differences, in Pa².
            double x1 = m_MinDist;
            double x2 = 5000;

            double x, v;

            int n = 0;
            while (true)
            {
                x = (x1 + x2) / 2;
                v = F(E, x1) * F(E, x);

                if (Math.Abs(v) < 0.1)
                    v = 0;

                if (v == 0)
                {
                    return x;
                }
                else if (v > 0)
                    x1 = x;
                else if (v < 0)
                    x2 = x;


                // Returns -1 after 101 halvings without meeting the tolerance.
                if (n == 100) return -1;
                n++;
            }
        }

        protected double F(double Val, double x)
        {
            return GetValue(x) - Val;
        }

        public override double GetValue(double x)
        {
            double R;
            double P = 101325; // 大气压
            double R1 = Math.Pow(m_E / P, 1d / 3d);
            R = x / R1;

            double c1, s ;
            GetTNOConst(R, m_ChargeStrength, out c1, out s);
            // Class 3 at R = 2 gives 0.0605 · 101325 · 2^-0.99 ≈ 3090 Pa. An R below 0.23 or past
            // the class's upper limit gives 0.
            double p = c1 * P * Math.Pow(R, s) ;
            return p;
        }

        /// <summary>
        /// Returns true when coefficients were found, though the callers here test a directly. A
        /// ChargeStrength outside 1..10 leaves a and b at 0.
        /// </summary>
        private bool GetTNOConst(double R, int ChargeStrength, out double a, out double b)
        {
            a = 0;
            b = 0;

            switch (ChargeStrength)
            {
                case 1:  //C160
                    if(R >= 0.23 && R < 0.6)
                    {a = 0.01; b = 0;}
                    else if(R >= 0.6 && R <= 7)
                    {a = 0.0064; b = -0.97;}
                    break;
                case 2://Tetryl
                     if (R >= 0.23 && R < 0.7)
                     {a = 0.02; b = 0;}
                     else if (R >= 0.7 && R <= 12)
                     {a = 0.0132; b = -0.98;}
                    break;
                case 3://TNT
                     if (R >= 0.23 && R < 0.6)
                     {a = 0.05; b = 0;}
                     else if (R >= 0.6 && R <= 30)
                     {a = 0.0605; b = -0.99;}
                    break;
                case 4://Pure, sicilian or amatol
                     if (R >= 0.23 && R < 0.5)
                     {a = 0.1; b = 0;}
                     else if (R >= 0.5 && R <= 70)
                     {a = 0.0644; b = -0.99;}
                    break;
                case 5://Tritonal
                     if (R >= 0.23 && R < 0.6)
                     {a = 0.2; b = 0;}
                     else if (R >= 0.6 && R <= 90)
                     {a = 0.117; b = -0.99;}
                    break;
                case 6://0.16% TNT {0.34%HMX LOX80/TA/LPWax 6.25/3.5/3.5 wt%), LOX75/TA/LPWax (7.5/5/7.5 wt%) and LOX70/TA/LPWax (8.5/10.5 wt%)
                     if (R >= 0.23 && R < 0.6)
                     {a = 0.5; b = 0;}
                     else if (R >= 0.6 && R <= 100)
                     {a = 0.301; b = -1.11;}
                    break;
                case 7://TNT 80%, Hexal 10% Al 8.95% Wax 1%
                     if (R >= 0.23 && R < 0.5)
                     {a = 1; b = 0;}
                     else if (R >= 0.5 && R <= 100)
                     {a = 0.406; b = -1.2;}
                    break;
                case 8://Hexal 57%, TNT 18%, Al 25%
                     // Classes 8 to 10 split the decay into several power-law segments, so the
                     // curve changes slope at R = 1 and R = 2.
                     if (R >= 0.23 && R < 0.5)
                     {a = 2; b = 0;}
                     else if (R >= 0.5 && R < 1)
                     {a = 0.476;b = -2.08;}
                     else if (R >= 1 && R < 2)
                     {a = 0.467;b = -1.58;}
                     else if (R >= 2 && R < 100)
                     {a = 0.318; b = -1.13;}
                    break;
                case 9://LOX9O/PB/EC/EA 43/16/32/9
                     if (R >= 0.23 && R < 0.35)
                     {a = 5; b = 0;}
                     else if (R >= 0.35 && R < 1)
                     {a = 0.487;b = -2.03;}
                     else if (R >= 1 && R < 2)
                     {a = 0.467;b = -1.58;}
                     else if (R >= 2 && R < 100)
                     {a = 0.318; b = -1.13;}
                    break;
                case 10://Prometal { Comp.B/PB/EC/EA 60/13/20/7  wt%)
                     if (R >= 0.23 && R < 1)
                     {a = 0.441; b = -2.39;}
                     else if (R >= 1 && R < 2)
                     {a = 0.467; b = -1.58;}
                     else if (R >= 2 && R <= 100)
                     {a = 0.318; b = -1.13;}
                    break;
            }
            return a != 0;
        }
    }
}

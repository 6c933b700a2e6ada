/*
 * Estimates overpressure by turning the explosive mass into a TNT-equivalent mass W and evaluating
 * a closed-form curve in the scaled distance z = x / W^(1/3). The constructor fixes W and the
 * cut-off distance 40·W^(1/3). GetValue returns 0 beyond that cut-off, and GetDistance bisects
 * between 1 m and it.
 */
using System;
using ConsequenceModule;

namespace ConsequenceModule
{
    public class CTNTVCE : CFireExplosion
    {
        /// <summary>
        /// TNT-equivalent mass, in the units of Mass.
        /// </summary>
        private double m_TNTW;  //当量
        private double m_MaxDist;

        public double Etha { get; set; }

        public CTNTVCE(CAMaterial M, double Mass, double Efficiency, CEnvironment Env)
            : base(Env)
        {
            m_Type = EFFECT_TYPE.VCE;
            m_Category = EFFECT_CATEGORY.EXPLOSION;
            m_Text = "VCE"; 
            // Etha must be set before GetTNTW runs, because the equivalent mass reads it.
            Etha = Efficiency;

            //给出TNT当量
            m_TNTW = GetTNTW(M, Mass);
            //给出峰值压力的距离
            m_MaxDist = GetInflectionPoint(m_TNTW);
        }
         
        private double GetTNTW(CAMaterial M, double Mass)
        {
            //焦转到千焦
            double eHC =  M.HC / 1000;  // kJ/kg
            double ETNTW = Etha *  Mass * eHC / 4686;
            return ETNTW;
        }

        public override double GetDistance(double E)
        {
            double x1 = 1;
            double x2 = m_MaxDist;

            double x, v;

            int n = 0;
            while (true)
            {
                x = (x1 + x2) / 2;
                v = F(E, x1) * F(E, x);

                // The tolerance of 0.1 applies to the product of the two pressure differences.
                // After 101 halvings without meeting it, the search returns -1.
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

                if (n == 100) return -1;
                n++;
            }
        }
        /// <summary>
        /// 计算峰值点的距离
        /// </summary>
        private double GetInflectionPoint(double TNTW)
        {
            //40*TNTW^(1/3)
            double d = Math.Pow(TNTW, 1.0/3) * 40;
            return d;
        }

        protected double F(double Val, double x)
        {
            return GetValue(x) - Val;
        }

        private static Double[] Ci = new Double[] { 2.78076916577, -1.6958988741, -0.154159376846, 0.514060730593, 0.0988554365274, -0.293912623038, -0.0268112345019, 0.109097496421, 0.00162846756311, -0.0214631030242, 0.0001456723382, 0.00167847752266 };

        /// <summary>
        /// 计算在任意点的压力值
        /// </summary>
        /// <param name="x">距离爆炸中心的距离</param>
        public override double GetValue(double x)
        {
            // Beyond m_MaxDist the curve is cut to 0, which is why GetDistance searches only [1,
            // m_MaxDist].
            if (x > m_MaxDist) return 0;

            double ps; 

            //静爆容气功w   z = r/ w^1/3
            double z = x / Math.Pow(m_TNTW,1.0/3);
 
            //求峰值压力 ps
            double p = 1616 * (1 + Math.Pow(z / 4.5, 2));
            double k = Math.Sqrt(1+Math.Pow(z/0.048,2));
            double l = Math.Sqrt(1 + Math.Pow(z / 0.32, 2));
            double m = Math.Sqrt(1 + Math.Pow(z / 1.35, 2));

            ps = (p / (k * l * m))*101325 ; //Atmosphere;
            return ps;
        }
        public double MaxDist
        {
            get { return m_MaxDist; }
        }
    }
}

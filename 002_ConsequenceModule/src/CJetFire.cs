/*
 * Estimates thermal radiation from a jet fire. The constructor fixes a flame length from the mass
 * rate Qm and the heat of combustion. GetValue treats the flame as a point source and returns the
 * received flux at ground distance x. GetDistance bisects on GetValue to find where the flux falls
 * to a target value.
 */
using System;

namespace ConsequenceModule
{
    /// <summary>
    /// 计算喷射火后果的类
    /// </summary>
    public class CJetFire : CFireExplosion
    {

        /// <summary>
        /// 液池高度
        /// <para>一般为液体材料容积容器底部至材料池表面的距离。 </para>
        /// </summary>
        private double _H;

        /// <summary>火焰是否垂直</summary>
        public bool IsVertical { get; set; }

        /// <summary>
        /// 火焰中心位于哪个角度上
        /// 以逆时针为90度
        /// </summary>
        public double Direction { get; set; }

        /// <summary>
        /// 火焰长度
        /// </summary>
        public double FlameLength { get; set; }

        /// <summary>
        /// 质量流出率
        /// </summary>
        private double _Q;

        private CAMaterial _M;

        /// <summary>
        /// 创建一个用于喷射火焰后果计算的类
        /// </summary>
        /// <param name="M">流出物物质</param>
        /// <param name="Qm">质量流出率 Kg/s</param>
        /// <param name="H">液池高度(m)</param>
        /// <param name="Env">当地的环境条件</param>
        /// <param name="bVertical">火焰是否垂直</param>
        public CJetFire(CAMaterial M,double Qm, double H, CEnvironment Env,bool bVertical = true)
            : base(Env)
        {
            _M = M;
            _H = H;
            _Q = Qm;
            // Computed only once, here. Setting FlameLength later moves the source position that
            // GetValue uses.
            FlameLength = 0.00326 * Math.Pow(Qm * M.HC, 0.478);
            IsVertical = bVertical;
        }


        public override double GetValue(double x)
        {
            if (_Q == 0) return 0;

            double r;
            // A vertical flame's source sits above the origin at height H plus half the flame
            // length. Otherwise the source is at height H, shifted one flame length along x.
            if (IsVertical)
                r = Math.Sqrt(Math.Pow(x, 2) + Math.Pow(_H + FlameLength / 2, 2));
            else //考虑斜火焰
            {
                r = Math.Sqrt(Math.Pow(x - FlameLength, 2) + Math.Pow(_H, 2));
            }

            double Hr = m_Env.RH / 100 * Math.Exp(14.4114 - 5328.0 / m_Env.Ta) * m_Env.Pa; //大气中的水蒸汽压 
            double cCorA = 1 / (4 * Math.PI * Math.Pow(r, 2));
            // Atmospheric transmissivity from the vapour pressure and the path length, multiplied
            // below by the 1/(4πr²) spreading factor.
            double cCorP = 2.02 * Math.Pow(Hr * r, -0.09);

            double Qr = cCorP * 0.3 * _M.HC * cCorA * _Q / 1000.0;

            return Qr;
        }

        public override double GetDistance(double E)
        {
             // The search bracket is [1, 10000], starting instead at the flame tip for a
             // non-vertical flame.
             double x1 = 1;
             double x2 =10000;
             if (!IsVertical)
                 x1 = FlameLength;

             double x, v;

             int n = 0;
             while (true)
             {
                 x = (x1 + x2) / 2;
                 v = F(E, x1) * F(E, x);

                 // The midpoint is accepted once F(x1)·F(x) is within 1e-5. After 101 halvings
                 // without that, -1 is returned to signal no result.
                 if (Math.Abs(v) < 0.00001)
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

        protected double F(double Qr, double x)
        {
            return GetValue(x) - Qr;
        }


    }
}

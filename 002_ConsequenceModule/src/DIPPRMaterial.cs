/*
 * Holds the physical data of one pure chemical: constants such as MW, Tc, Pc and BP, plus a
 * correlation number and five coefficients for each temperature-dependent property. Assigning T
 * evaluates every correlation through Eq and caches VP, LD, HV, CpL, CpV, SV and MuL, turning
 * molar results into mass-based ones with MW. The getters therefore return values for the last T
 * set. GetMaterial fills an instance from a DB.DIPPR row, and GetVD gives the vapour density at a
 * pressure from the cached SV.
 */
using System;

namespace ConsequenceModule
{
    /// <summary>
    /// 表示一种危险化学品的物理，化学性质
    /// </summary>
    [Serializable]
    public class DIPPRMaterial
    {
        private String m_Text;
        private String m_CAS;
        private double m_T;
        private double m_MW;
        private double m_Tc;
        private double m_Pc;
        private double m_BP;
        private double m_LD;
        private double m_HC;
        private double m_HV;
        /// <summary>
        /// This field and the cached property fields after it are computed in the T setter. Their
        /// own setters overwrite them only until T is set again.
        /// </summary>
        private double m_VP;
        private double m_CpL;
        private double m_CpV;
        private double m_SV;
        private double m_MuL;
        private double m_LFL;
        private double m_UFL;
        private double m_AIT;
        private double m_FP;
        private double m_ERPG1;
        private double m_ERPG2;
        private double m_ERPG3;

        private double m_a;
        public double a
        {
            get { return m_a; }
            set { m_a = value; }
        }
        private double m_b;
        public double b
        {
            get { return m_b; }
            set { m_b = value; }
        }
        private double m_n;
        public double n
        {
            get { return m_n; }
            set { m_n = value; }
        }

        /// <summary>
        /// Share of this component in a mixture. CAMaterial treats it as a percentage in DIPPR and
        /// Composition blends, and overwrites it with a mole fraction in the Raoult case.
        /// </summary>
        public double Ratio;

        /// <summary>
        /// 指示是否加入Raoult直线法的计算
        /// </summary>
        public bool IsFlame { get; set; }
        public bool IsToxic { get; set; }


        //以下均为DIPPR
        private int m_VPEq;
        private double m_VPA;
        private double m_VPB;
        private double m_VPC;
        private double m_VPD;
        private double m_VPE;

        private int m_LDEq;
        private double m_LDA;
        private double m_LDB;
        private double m_LDC;
        private double m_LDD;
        private double m_LDE;

        private int m_HVEq;
        private double m_HVA;
        private double m_HVB;
        private double m_HVC;
        private double m_HVD;
        private double m_HVE;

        private int m_CpLEq;
        private double m_CpLA;
        private double m_CpLB;
        private double m_CpLC;
        private double m_CpLD;
        private double m_CpLE;

        private int m_CpVEq;
        private double m_CpVA;
        private double m_CpVB;
        private double m_CpVC;
        private double m_CpVD;
        private double m_CpVE;

        private int m_SVEq;
        private double m_SVA;
        private double m_SVB;
        private double m_SVC;
        private double m_SVD;
        private double m_SVE;

        private int m_MuLEq;
        private double m_MuLA;
        private double m_MuLB;
        private double m_MuLC;
        private double m_MuLD;
        private double m_MuLE;

        /// <summary>
        /// 化学物质的名称
        /// </summary>
        public String Text
        {
            get { return m_Text; }
            set { m_Text = value; }
        }
        /// <summary>
        /// 化学物质的CAS号 
        /// </summary>
        public String CAS
        {
            get { return m_CAS; }
            set { m_CAS = value; }
        }

        /// <summary>
        /// 当前的温度 K
        /// </summary>
        public double T
        {
            get { return m_T; }
            set
            {
                // MW and Tc must be set before T, because MW scales four of the results and
                // correlations 106, 114 and 116 divide by Tc.
                m_T = value;
                m_VP = Eq(m_VPEq, m_T, m_VPA, m_VPB, m_VPC, m_VPD, m_VPE);
                // Multiplying by MW turns a per-mole density into a per-mass density.
                m_LD = Eq(m_LDEq, m_T, m_LDA, m_LDB, m_LDC, m_LDD, m_LDE) * m_MW;
                // HV, CpL and CpV are divided by MW, turning per-mole values into per-mass ones.
                // An MW of 0 makes them infinite or NaN.
                m_HV = Eq(m_HVEq, m_T, m_HVA, m_HVB, m_HVC, m_HVD, m_HVE) / m_MW;
                m_CpL = Eq(m_CpLEq, m_T, m_CpLA, m_CpLB, m_CpLC, m_CpLD, m_CpLE) / m_MW;
                m_CpV = Eq(m_CpVEq, m_T, m_CpVA, m_CpVB, m_CpVC, m_CpVD, m_CpVE) / m_MW;
                // SV, VP and MuL are kept on whatever basis the correlation returns.
                m_SV = Eq(m_SVEq, m_T, m_SVA, m_SVB, m_SVC, m_SVD, m_SVE);
                m_MuL = Eq(m_MuLEq, m_T, m_MuLA, m_MuLB, m_MuLC, m_MuLD, m_MuLE);
            }
        }
        /// <summary>
        /// 分子量
        /// </summary>
        public double MW
        {
            get { return m_MW; }
            set { m_MW = value; }
        }
        /// <summary>
        /// 临界温度
        /// </summary>
        public double Tc
        {
            get { return m_Tc; }
            set { m_Tc = value; }
        }
        /// <summary>
        /// 临界温度时的压力
        /// </summary>
        public double Pc
        {
            get { return m_Pc; }
            set { m_Pc = value; }
        }
        /// <summary>
        /// 常压下的沸点
        /// </summary>
        public double BP
        {
            get { return m_BP; }
            set { m_BP = value; }
        }
        /// <summary>
        /// 蒸气压
        /// </summary>
        public double VP
        {
            get { return m_VP; }
            set { m_VP = value; }
        }
        /// <summary>
        /// 液体密度
        /// </summary>
        public double LD
        {
            get { return m_LD; }
            set { m_LD = value; }
        }
        /// <summary>
        /// 燃烧热 J/kg
        /// </summary>
        public double HC
        {
            get { return m_HC; }
            set { m_HC = value; }
        }
        /// <summary>
        /// 汽化热 J/kg
        /// </summary>
        public double HV
        {
            get { return m_HV; }
            set { m_HV = value; }
        }
        /// <summary>
        /// 液体比热
        /// </summary>
        public double CpL
        {
            get { return m_CpL; }
            set { m_CpL = value; }
        }
        /// <summary>
        /// 气体比热
        /// </summary>
        public double CpV
        {
            get { return m_CpV; }
            set { m_CpV = value; }
        }
        /// <summary>
        /// 液体的比容积 m3/mol
        /// </summary>
        public double SV
        {
            get { return m_SV; }
            set { m_SV = value; }
        }
        /// <summary>
        /// 液体粘稠度 泊
        /// </summary>
        public double MuL
        {
            get
            {
                // Reports 0 when no viscosity correlation was loaded, whatever the cache holds.
                if (m_MuLEq != 0)
                    return m_MuL;
                else
                    return 0;
            }
            set { m_MuL = value; }
        }
        /// <summary>
        /// 液体危险化学品的爆炸下限
        /// </summary>
        public double LFL
        {
            get { return m_LFL; }
            set { m_LFL = value; }
        }
        /// <summary>
        /// 液体危险化学品的爆炸上限
        /// </summary>
        public double UFL
        {
            get { return m_UFL; }
            set { m_UFL = value; }
        }
        /// <summary>
        /// 液体危险化学品的引燃温度
        /// </summary>
        public double AIT
        {
            get { return m_AIT; }
            set { m_AIT = value; }
        }
        /// <summary>
        /// 液体危险化学品的常压液体闪点
        /// </summary>
        public double FP
        {
            get { return m_FP; }
            set { m_FP = value; }
        }
        public double ERPG1
        {
            get { return m_ERPG1; }
            set { m_ERPG1 = value; }
        }
        public double ERPG2
        {
            get { return m_ERPG2; }
            set { m_ERPG2 = value; }
        }
        public double ERPG3
        {
            get { return m_ERPG3; }
            set { m_ERPG3 = value; }
        }

        /// <summary>
        /// DIPPR数据 计算公式
        /// </summary>
        /// <param name="idx">公式编号</param>
        /// <param name="T">温度值</param>
        /// <param name="A">常数A</param>
        /// <param name="B">常数B</param>
        /// <param name="C">常数C</param>
        /// <param name="D">常数D</param>
        /// <param name="E">常数E</param>
        private double Eq(int idx, double T, double A, double B, double C, double D, double E)
        {
            // Numbers 102 and 103, and any other unhandled number, return 0, so a property using
            // such a correlation reads 0.
            switch (idx)
            {

                case 100: return Eq100(T, A, B, C, D, E);
                case 101: return Eq101(T, A, B, C, D, E);
                case 104: return Eq104(T, A, B, C, D, E);
                case 105: return Eq105(T, A, B, C, D, E);
                case 106: return Eq106(T, A, B, C, D, E);
                case 107: return Eq107(T, A, B, C, D, E);
                case 114: return Eq114(T, A, B, C, D, E);
                case 116: return Eq116(T, A, B, C, D, E);
                case 102:
                case 103:
                    break;
            }
            return 0;

        }
        
        ///<summary>
        ///计算公式值 1
        ///</summary>
        ///<param name="T">温度值</param>
        ///<param name="A">常数A</param>
        ///<param name="B">常数B</param>
        ///<param name="C">常数C</param>
        ///<param name="D">常数D</param>
        /// <param name="E">常数E</param>
        private double Eq100(double T, double A, double B, double C, double D, double E)
        {
            // Quartic in T. For example, A = 1, B = 2 and the rest 0 give 601 at T = 300.
            return A + B * T + C * Math.Pow(T, 2) + D * Math.Pow(T, 3) + E * Math.Pow(T, 4);
        }
        
        ///<summary>
        ///计算公式值 2
        ///</summary>
        ///<param name="T">温度值</param>
        ///<param name="A">常数A</param>
        ///<param name="B">常数B</param>
        ///<param name="C">常数C</param>
        ///<param name="D">常数D</param>
        /// <param name="E">常数E</param>
        private double Eq101(double T, double A, double B, double C, double D, double E)
        {
            // Exponential form. With only A = 20 and B = -3000 at T = 300, the result is e^10 ≈
            // 22026.
            double P = A + B / T + C * Math.Log(T) + D * Math.Pow(T, E);
            return Math.Exp(P);
        }
        
        ///<summary>
        ///计算公式值 5
        ///</summary>
        ///<param name="T">温度值</param>
        ///<param name="A">常数A</param>
        ///<param name="B">常数B</param>
        ///<param name="C">常数C</param>
        ///<param name="D">常数D</param>
        /// <param name="E">常数E</param>
        private double Eq104(double T, double A, double B, double C, double D, double E)
        {
            // Inverse powers of T, so T must be non-zero.
            return A + B / T + C / Math.Pow(T, 3) + D / Math.Pow(T, 8) + E / Math.Pow(T, 9);
        }
        
        ///<summary>
        ///计算公式值 6
        ///</summary>
        ///<param name="T">温度值</param>
        ///<param name="A">常数A</param>
        ///<param name="B">常数B</param>
        ///<param name="C">常数C</param>
        ///<param name="D">常数D</param>
        /// <param name="E">常数E</param>
        private double Eq105(double T, double A, double B, double C, double D, double E)
        {
            // Example: A = 1, B = 0.25, C = 500 and D = 0.25 at T = 300 give k = 1 + 0.4^0.25 ≈
            // 1.795, and 1/0.25^1.795 ≈ 12.0. For T above C with a fractional D, Math.Pow returns
            // NaN.
            double k = (1 + Math.Pow(1 - T / C, D));
            return A / Math.Pow(B, k);
        }
        
        ///<summary>
        ///计算公式值 7
        ///</summary>
        ///<param name="T">温度值</param>
        ///<param name="A">常数A</param>
        ///<param name="B">常数B</param>
        ///<param name="C">常数C</param>
        ///<param name="D">常数D</param>
        /// <param name="E">常数E</param>
        private double Eq106(double T, double A, double B, double C, double D, double E)
        {
            // 对比温度Tr。Tr = T/Tc；T为物质温度，Tc为临界温度
            double Tr = T / m_Tc;

            // 相态指数，相态指数为对比温度的3次多项式
            double a1 = B + C * Tr + D * Math.Pow(Tr, 2) + E * Math.Pow(Tr, 3);

            // 临界点附近参数与温度指数函数的乘积
            double a2 = A * Math.Pow((1 - Tr), a1);

            // Uses the stored m_Tc rather than a coefficient. At Tr = 1 the result is 0 for a
            // positive exponent, and above Tc a non-integer exponent gives NaN.
            return a2;
        }

        ///<summary>
        ///计算公式值 8
        ///</summary>
        ///<param name="T">温度值</param>
        ///<param name="A">常数A</param>
        ///<param name="B">常数B</param>
        ///<param name="C">常数C</param>
        ///<param name="D">常数D</param>
        /// <param name="E">常数E</param>
        private double Eq107(double T, double A, double B, double C, double D, double E)
        {
            // If C or E is 0, the term 0/sinh(0) is NaN, and B·NaN stays NaN even when B is 0.
            // Such a correlation therefore needs non-zero C and E.
            double k1 = Math.Pow((C / T / Math.Sinh(C / T)), 2);
            double k2 = Math.Pow((E / T / Math.Cosh(E / T)), 2);

            return A + B * k1 + D * k2;
        }

        ///<summary>
        ///计算公式值 9
        ///</summary>
        ///<param name="T">温度值</param>
        ///<param name="A">常数A</param>
        ///<param name="B">常数B</param>
        ///<param name="C">常数C</param>
        ///<param name="D">常数D</param>
        /// <param name="E">常数E</param>
        private double Eq114(double T, double A, double B, double C, double D, double E)
        {
            double Tr = T / m_Tc;
            double k1 = 1 - Tr;
            // Divides by 1 - Tr, so a T equal to Tc makes this term infinite.
            double C1 = Math.Pow(A, 2) / k1;
            double C2 = B - 2 * A * C * k1;
            double C3 = A * D * Math.Pow(k1, 2);
            double C4 = 1D / 3D * Math.Pow(C, 2) * Math.Pow(k1, 3);
            double C5 = 0.5 * C * D * Math.Pow(k1, 4);
            double C6 = 0.2 * Math.Pow(D, 2) * Math.Pow(k1, 5);

            return C1 + C2 - C3 - C4 - C5 - C6;
        }
        
        ///<summary>
        ///计算公式值 10
        ///</summary>
        ///<param name="T">温度值</param>
        ///<param name="A">常数A</param>
        ///<param name="B">常数B</param>
        ///<param name="C">常数C</param>
        ///<param name="D">常数D</param>
        /// <param name="E">常数E</param>
        private double Eq116(double T, double A, double B, double C, double D, double E)
        {
                        // 对比温度Tr。Tr = T/Tc；T为物质温度，Tc为临界温度
            double Tr = T / m_Tc;
            double _1_Tr = 1-Tr;

            // Powers of 1 - Tr with fractional exponents, so a T above Tc gives NaN.
            return A + B * Math.Pow(_1_Tr, 0.35) + C * Math.Pow(_1_Tr, 2f / 3f) + D * _1_Tr + E * Math.Pow(_1_Tr, 4f / 3f);
        }

        /// <summary>
        /// 求实时气相密度
        /// </summary>
        /// <param name="P">气相压力</param>
        public double GetVD(double P)
        {
            double a = m_SV;
            double b = 1;
            double c = -P / (8314 * T);

            // Solves SV·ρ² + ρ − P/(RT) = 0 for the molar density and takes the smaller positive
            // root: with a positive SV the other root is negative.
            double x1 = (-b + Math.Sqrt(b * b - 4 * a * c)) / (2 * a);
            double x2 = (-b - Math.Sqrt(b * b - 4 * a * c)) / (2 * a);

            double x = x2;
            if(x1<x2 || x2<0 && x1>0)
                x = x1;

            // x is a molar density, so multiplying by MW gives a mass density.
            double D = x*m_MW;
            // With SV = 0 the quadratic degenerates: x1 is 0/0 = NaN and x2 is -∞. Then x2 is
            // kept, D becomes infinite, and the ideal-gas density P·MW/(8314·T) is used instead.
            if (double.IsInfinity(D))
                D = P * m_MW / (8314 * T);
            return D;
        }

        /// <summary>
        /// T is left at 0, so the caller must set T (after MW and Tc, which are set here) before
        /// reading any temperature-dependent property.
        /// </summary>
        public static DIPPRMaterial GetMaterial(DB.DIPPR DIPPR)
        {
            try
            {
                DIPPRMaterial M = new DIPPRMaterial();
                if (DIPPR.LFL.HasValue)
                    M.LFL = DIPPR.LFL.Value;
                else
                    M.LFL = 0;

                if (DIPPR.UFL.HasValue)
                    M.UFL = DIPPR.UFL.Value;
                else
                    M.UFL = 0;

                // MW, BP and Tc are required. Nullable.Value throws InvalidOperationException when
                // one is missing, and the catch below rethrows it.
                M.MW = DIPPR.MW.Value;
                M.BP = DIPPR.BP.Value;
                M.Tc = DIPPR.Tc.Value;
               
                // Without Pc or a vapour-pressure correlation, the material is returned with only
                // LFL, UFL, MW, BP and Tc set. Every correlation number stays 0, so setting T
                // yields 0 for all cached properties.
                if (!DIPPR.Pc.HasValue || !DIPPR.VPEq.HasValue)
                    return M;

                M.Pc = DIPPR.Pc.Value;
                
                if (!DIPPR.HC.HasValue)
                    M.HC = 0;
                else
                    M.HC = DIPPR.HC.Value / DIPPR.MW.Value;

                // Once Pc and VPEq exist, every coefficient of the VP, LD, HV, CpL, CpV and SV
                // correlations is required, and a missing one throws.
                M.m_VPEq = DIPPR.VPEq.Value;
                M.m_VPA = DIPPR.VPa.Value;
                M.m_VPB = DIPPR.VPb.Value;
                M.m_VPC = DIPPR.VPc.Value;
                M.m_VPD = DIPPR.VPd.Value;
                M.m_VPE = DIPPR.VPe.Value;

                M.m_LDEq = DIPPR.LDEq.Value;
                M.m_LDA = DIPPR.LDa.Value;
                M.m_LDB = DIPPR.LDb.Value;
                M.m_LDC = DIPPR.LDc.Value;
                M.m_LDD = DIPPR.LDd.Value;
                M.m_LDE = DIPPR.LDe.Value;

                M.m_HVEq = DIPPR.HVEq.Value;
                M.m_HVA = DIPPR.HVa.Value;
                M.m_HVB = DIPPR.HVb.Value;
                M.m_HVC = DIPPR.HVc.Value;
                M.m_HVD = DIPPR.HVd.Value;
                M.m_HVE = DIPPR.HVe.Value;

                M.m_CpLEq = DIPPR.CpLEq.Value;
                M.m_CpLA = DIPPR.CpLa.Value;
                M.m_CpLB = DIPPR.CpLb.Value;
                M.m_CpLC = DIPPR.CpLc.Value;
                M.m_CpLD = DIPPR.CpLd.Value;
                M.m_CpLE = DIPPR.CpLe.Value;

                M.m_CpVEq = DIPPR.CpVEq.Value;
                M.m_CpVA = DIPPR.CpVa.Value;
                M.m_CpVB = DIPPR.CpVb.Value;
                M.m_CpVC = DIPPR.CpVc.Value;
                M.m_CpVD = DIPPR.CpVd.Value;
                M.m_CpVE = DIPPR.CpVe.Value;

                M.m_SVEq = DIPPR.SVEq.Value;
                M.m_SVA = DIPPR.SVa.Value;
                M.m_SVB = DIPPR.SVb.Value;
                M.m_SVC = DIPPR.SVc.Value;
                M.m_SVD = DIPPR.SVd.Value;
                M.m_SVE = DIPPR.SVe.Value;

                // Viscosity is optional; an m_MuLEq of 0 makes the MuL getter report 0.
                if (DIPPR.MuLEq.HasValue)
                {
                    M.m_MuLEq = DIPPR.MuLEq.Value;
                    M.m_MuLA = DIPPR.MuLa.Value;
                    M.m_MuLB = DIPPR.MuLb.Value;
                    M.m_MuLC = DIPPR.MuLc.Value;
                    M.m_MuLD = DIPPR.MuLd.Value;
                    M.m_MuLE = DIPPR.MuLe.Value;
                }
                else
                    M.m_MuLEq = 0;

                // AIT and FP fall back to 0 when absent, as LFL and UFL do.
                if (DIPPR.AIT.HasValue)
                    M.AIT = DIPPR.AIT.Value;
                else
                    M.AIT = 0;

                if (DIPPR.FP.HasValue)
                    M.FP = DIPPR.FP.Value;
                else
                    M.FP = 0;

                return M;
            }
            catch
            {
                // Rethrows the original exception with its stack trace, so callers see the failing
                // .Value access.
                throw;
            }
        }
    }
}

using System;

namespace ConsequenceModule.Material
{
    /// <summary>
    /// 수용액 물질: 온도(T)와 질량분율(Fraction, %)에 따른 용질의 물성
    /// </summary>
    public class LanrinoMaterial
    {
        private const double WaterMW = 18.015;
        private DB.LanrinoSolution m_Solution;
        private DIPPRMaterial m_Solute;

        /// <param name="Solution">수용액 자료</param>
        /// <param name="Solute">용질의 DIPPR 물성 (증기압)</param>
        public LanrinoMaterial(DB.LanrinoSolution Solution, DIPPRMaterial Solute)
        {
            m_Solution = Solution;
            m_Solute = Solute;
        }

        /// <summary>
        /// 온도 K
        /// </summary>
        public double T
        {
            get { return m_Solute.T; }
            set { m_Solute.T = value; }
        }

        /// <summary>
        /// 질량분율 %
        /// </summary>
        public double Fraction { get; set; }

        /// <summary>
        /// 용질의 분자량
        /// </summary>
        public double MW
        {
            get { return m_Solution.MW; }
        }

        /// <summary>
        /// 수용액 밀도 kg/m3 (LDEq 100: 온도의 다항식, 105: DIPPR 105식 kmol/m3 * MW)
        /// </summary>
        public double LD
        {
            get
            {
                double A = m_Solution.LDa, B = m_Solution.LDb, C = m_Solution.LDc, D = m_Solution.LDd;
                if (m_Solution.LDEq == 105)
                    return A / Math.Pow(B, 1 + Math.Pow(1 - T / C, D)) * MW;
                return A + B * T + C * Math.Pow(T, 2) + D * Math.Pow(T, 3);
            }
        }

        /// <summary>
        /// 용질의 분압 Pa (라울의 법칙: 몰분율 * 순수 용질 증기압)
        /// </summary>
        public double VP
        {
            get
            {
                double mol1 = (Fraction / 100) / MW;
                double mol2 = (1 - Fraction / 100) / WaterMW;
                return m_Solute.VP * mol1 / (mol1 + mol2);
            }
        }
    }
}

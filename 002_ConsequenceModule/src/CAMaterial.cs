/*
 * Presents one hazardous material to the consequence models through a single set of property
 * getters. Each getter asks GetPropertyValue, which picks the source that MaterialType selects: a
 * ratio-weighted blend of the DIPPRMaterial components in DIPPRs, the object in UM, the object in
 * AM, or a two-component Raoult mixture. The property is looked up by name with reflection, so the
 * source types must expose double properties with exactly these names. T and Fraction are pushed
 * into the source objects at the moment they are assigned, so MaterialType and the components must
 * be in place first.
 */
using System.Collections.Generic;
using DB;
using ConsequenceModule.Material;

namespace ConsequenceModule
{
    /// <summary>
    /// 表示危险化学品的类
    /// </summary>
    public class CAMaterial
    {
        private double _T;

        /// <summary>
        /// Percentage from 0 to 100. The Raoult branch reads it as the mass share of the second
        /// component, and for LanrinoSolutions it is copied into AM.
        /// </summary>
        private double _Fraction;

        public MaterialType MaterialType { get; set; }

        public CompositionType CompositionType { get; set; }

        public UserMaterial UM { get; set; }

        public LanrinoMaterial AM { get; set; }

        /// <summary>
        /// 获取属性值
        /// </summary>
        /// <param name="PropertyName">属性名</param>
        public double GetPropertyValue(string PropertyName)
        {
            double val = 0;
            System.Reflection.PropertyInfo p;
            // Any MaterialType not handled here leaves val at 0.
            switch (MaterialType)
            {
                case MaterialType.DIPPR:
                case MaterialType.Composition:
                    // Weighted sum in which Ratio is a percentage. Components with MW 18 and 46 at
                    // Ratio 60 and 40 give 0.6·18 + 0.4·46 = 29.2. Ratios are not normalised, so
                    // they must add up to 100 for a true average.
                    foreach (DIPPRMaterial M in DIPPRs)
                    {
                        p = M.GetType().GetProperty(PropertyName);
                        val += (double)p.GetValue(M, null) * M.Ratio / 100; //各组份属性值与比例之积
                    }
                    break;
                case MaterialType.UserDefine:
                    p = UM.GetType().GetProperty(PropertyName);
                    val = (double)p.GetValue(UM, null);
                    break;
                case MaterialType.LanrinoSolutions:
                    p = AM.GetType().GetProperty(PropertyName);
                    // A property that AM does not expose reads as 0 instead of failing.
                    if (p != null)
                        val = (double)p.GetValue(AM, null);
                    else
                        val = 0;
                    break;
                case MaterialType.Raoult:
                    //求拉乌尔定理 组份的比例
                    DIPPRMaterial DM1 = DIPPRs[0];
                    DIPPRMaterial DM2 = DIPPRs[1];

                    // Converts mass shares to moles. Fraction 50 with MW 18 and 46 gives mol1 =
                    // 0.5/18 ≈ 0.0278 and mol2 = 0.5/46 ≈ 0.0109.
                    double mol1 = (1 - this.Fraction / 100) / DM1.MW;
                    double mol2 = (this.Fraction / 100) / DM2.MW;

                    // For that example the mole fractions are 0.719 and 0.281. They are written
                    // into the first two components' Ratio as fractions, not percentages, and they
                    // stay there after the call.
                    double ratio1 = mol1 / (mol1 + mol2);
                    double ratio2 = mol2 / (mol1 + mol2);
                    DM1.Ratio = ratio1;
                    DM2.Ratio = ratio2;

                    // VP is the partial pressure of the second component alone: its vapour
                    // pressure times its mole fraction.
                    if (PropertyName == "VP")
                        val = DM2.VP * ratio2;
                    else
                        foreach (DIPPRMaterial M in DIPPRs)
                        {
                            p = M.GetType().GetProperty(PropertyName);
                            // Ratio is already a fraction here, so there is no division by 100.
                            // Any component after the first two is weighted by whatever Ratio it
                            // already holds.
                            val += (double)p.GetValue(M, null) * M.Ratio; 
                        }
                    break;       
            }
            return val;
        }

        public double T //K
        {
            get { return _T; }
            set
            {
                _T = value;
                // DIPPR components re-evaluate their temperature-dependent properties when their T
                // is set. UserDefine receives nothing, so its values do not follow T.
                switch (MaterialType)
                {
                    case MaterialType.DIPPR:
                    case MaterialType.Composition:
                    case MaterialType.Raoult: 
                        foreach (DIPPRMaterial DM in DIPPRs)
                            DM.T = _T;
                        break;
                    case MaterialType.LanrinoSolutions:
                        AM.T = _T;
                        break;
                }
            }
        }

        public double Fraction  //%
        {
            get { return _Fraction; }
            set
            {
                _Fraction = value;
 
                // Only AM receives the value; the Raoult branch reads Fraction later, when a
                // property is requested.
                switch (MaterialType)
                {
                    case MaterialType.LanrinoSolutions:
                        AM.Fraction = _Fraction;
                        break;

                }
            }
        }

        /// <summary>
        /// 分子量
        /// </summary>
        public double MW
        {
            // Every read re-runs the reflection lookup, and in the Raoult case it also rewrites
            // the component Ratios.
            get { return GetPropertyValue("MW"); }
        }

        /// <summary>
        /// 常压下的沸点
        /// </summary>
        public double BP
        {
            get { return GetPropertyValue("BP"); }
        }

        /// <summary>
        /// 临界温度
        /// </summary>
        public double Tc
        {
            get { return GetPropertyValue("Tc"); }
        }

        /// <summary>
        /// 临界温度时的压力
        /// </summary>
        public double Pc
        {
            get { return GetPropertyValue("Pc"); }
        }

        /// <summary>
        /// 蒸气压
        /// </summary>
        public double VP
        {
            get { return GetPropertyValue("VP"); }
        }


        /// <summary>
        /// 液体密度
        /// </summary>
        public double LD
        {
            get { return GetPropertyValue("LD"); }
        }

        /// <summary>
        /// 燃烧热J/Kg 
        /// </summary>
        public double HC
        {
            get { return GetPropertyValue("HC"); }
        }

        /// <summary>
        /// 汽化热 J/kg
        /// </summary>
        public double HV
        {
            get { return GetPropertyValue("HV"); }
        }

        /// <summary>
        /// 液体比热
        /// </summary>
        public double CpL
        {
            get { return GetPropertyValue("CpL"); }
        }

        /// <summary>
        /// 蒸气比热
        /// </summary>
        public double CpV
        {
            get { return GetPropertyValue("CpV"); }
        }

        /// <summary>
        /// 液体的比容积 m3/mol
        /// </summary>
        public double SV
        {
            get { return GetPropertyValue("SV"); }
        }

        /// <summary>
        /// 液体粘稠度 泊
        /// </summary>
        public double MuL
        {
            get { return GetPropertyValue("MuL"); }
        }

        /// <summary>
        /// 液体危险化学品的爆炸下限
        /// </summary>
        public double LFL
        {
            get { return GetPropertyValue("LFL"); }
        }

        /// <summary>
        /// 液体危险化学品的爆炸上限
        /// </summary>
        public double UFL
        {
            get { return GetPropertyValue("UFL"); }
        }

        /// <summary>
        /// 液体危险化学品的引燃温度
        /// </summary>
        public double AIT
        {
            get { return GetPropertyValue("AIT"); }
        }

        /// <summary>
        /// 液体危险化学品的常压液体闪点
        /// </summary>
        public double FP
        {
            get { return GetPropertyValue("FP"); }
        }

        /// <summary>
        /// 求实时气相密度
        /// </summary>
        /// <param name="P">气相压力</param>
        public double GetVD(double P)
        {
            // R = 8314 J/(kmol·K), so with P in Pa and MW in kg/kmol this ideal-gas density is in
            // kg/m³. For example, P = 101325, MW = 29 and T = 300 give about 1.18.
            double R = 8314;
            double D = P * MW / (R * T);
            return D;
        }

        /// <summary>
        /// 求蒸气份额
        /// </summary>
        public double GetVaporFraction()
        {
            //假设没有能量的损失
            double h1 = CpL * (T - BP); 
            double h2 = HV;

            // Liquid superheat divided by latent heat. CpL 2000, T 350, BP 330 and HV 800000 give
            // 2000·20/800000 = 0.05. The ratio is not clamped, so a T below BP gives a negative
            // value.
            double x1 = h1 / h2;

            return x1;
        }

        /// <summary>
        /// 化学物质是由多种复合或非复合的化学物质组成的
        /// </summary>
        public List<DIPPRMaterial> DIPPRs = new List<DIPPRMaterial>();
    }
}

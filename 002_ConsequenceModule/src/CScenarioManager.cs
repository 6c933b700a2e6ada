/*
 * Holds one release scenario (vessel, release type, hole and pipe sizes, heights, reduction
 * ratios, indoor sealing and environment) and builds hazard effects from it. GetReleaseRate picks
 * a release model by ReleaseType, GetTotalRelease combines that rate with Duration, and GetEffect
 * uses both together with pool evaporation and dense-gas tests to construct a fire, explosion or
 * dispersion effect. Vessel and Env must be set before any of these calls. GetEffect writes
 * results back into DispersionQ, IsDense, PoolRadius and, for open heads, Vessel.DikeD.
 */
using System;
using System.Linq;

namespace ConsequenceModule
{
    /// <summary>
    /// 각각의 시나리오 조건들을 보유
    /// </summary>
    public class CScenarioManager
    {
        string m_Text = string.Empty;
        CVessel m_Vessel = null;
        /// <summary>
        /// Defaults to catastrophic rupture, so GetReleaseRate uses CCatastrophicRupture unless the
        /// type is changed.
        /// </summary>
        ReleaseType m_ReleaseType = ReleaseType.CATASTROPHIC_RUPTURE;
        double m_H = 0;
        double m_D = 0;
        double m_L = 0;
        double m_Cd = 0;
        double m_BottomH = 0;
        /// <summary>
        /// Stays null unless it is passed to the constructor or set through Env; the dense-gas
        /// tests and effects read it.
        /// </summary>
        private CEnvironment m_Env;

        /// <summary>
        /// 물 반응성 물질 (지정시 확산 물질로 사용)
        /// </summary>
        public CAMaterial WaterReactivityMaterial;
        /// <summary>
        /// 물 반응성 물질의 방출률 배수
        /// </summary>
        public double WaterReactivityMultiplier;

        /// <summary>
        /// 배관이나 노즐의 높이 간격
        /// </summary>
        public double BottomH
        {
            get { return m_BottomH; }
            set { m_BottomH = value; }
        }

        /// <summary>
        /// 방출계수
        /// </summary>
        public double Cd
        {
            get { return m_Cd; }
            set { m_Cd = value; }
        }

        public SealGrade SealGrade { get; set; }
        /// <summary>
        /// 폭발효율
        /// </summary>
        public double Etha { get; set; }
        /// <summary>
        /// TNO 폭굉 강도
        /// </summary>
        public int ChargeStrength { get; set; }

        /// <summary>
        /// 풀의 반경
        /// </summary>
        public double PoolRadius { get; set; }
        /// <summary>
        /// 사용자 입력 방출률 (kg/s)
        /// </summary>
        public double ForceReleaseRate
        {
            get { return _ForceReleaseRate; }
            set { _ForceReleaseRate = value; }
        }
        /// <summary>
        /// 저장된 벽면/지붕/천정의 전 면이 파손됨
        /// 저장 용기 바닥에 60도 이상의 틈이 발생하고 방출된 고체나 액체가 바닥으로 퍼지는 경우
        /// 상압 탱크에 불검지 소화계 없이 저장되어 있고 1기압과 130도 이상으로 가열시
        /// </summary>
        public bool HeadOpen { get; set; }
        /// <summary>
        /// 방출 시작시 지붕,벽면등의 전체 면적 ,지붕의 뚜껑 면적
        /// </summary>
        public double HeadArea { get; set; }
        /// <summary>
        /// 지속시간
        /// </summary>
        public double Duration
        {
            get { return m_Duration; }
            set { m_Duration = value; }
        }
        /// <summary>
        /// 실내유출
        /// </summary>
        public bool Interior { get; set; }
        /// <summary>
        /// 방출량 감소 비율
        /// </summary>
        public double Ratio { get; set; }
        /// <summary>
        /// 수동 방호에 의한 방출량 감소 비율
        /// </summary>
        public double PassiveRatio { get; set; }
        /// <summary>
        /// 고밀도 가스 여부
        /// </summary>
        public bool IsDense { get; set; }
        /// <summary>
        /// 확산 방출률 (kg/s)
        /// </summary>
        public double DispersionQ { get; set; }

        private double m_Duration = 0;

        public CScenarioManager(string Text)
        {
            m_Text = Text;
            Ratio = 0;
            PassiveRatio = 0;
            // Reductions start at 0 so nothing is reduced unless they are set.
            ChargeStrength = 10;
        }
        /// <summary>
        /// 환경을 받는 시나리오 생성자
        /// </summary>
        /// <param name="Text">시나리오명</param>
        /// <param name="Env">환경</param>
        public CScenarioManager(string Text, CEnvironment Env)
            : this(Text)
        {
            m_Env = Env;
        }
        /// <summary>
        /// 방출량을 조회 (지속시간이 없으면 전체 질량, 있으면 방출률*지속시간)
        /// </summary>
        /// <returns>방출량(kg)</returns>
        public double GetTotalRelease()
        {
            double du = Vessel.Mass;
            if (m_Duration == 0)
                return du;
            else
            {
                double dv = GetReleaseRate() * m_Duration;
                // A model rate of exactly 0 falls back to the user-supplied rate.
                if (dv == 0)
                    dv = ForceReleaseRate * m_Duration;

                if (dv > du)
                    return du;
                else
                    return dv;
            }
        }
        /// <summary>
        /// 시나리오명
        /// </summary>
        public string Text
        {
            get { return m_Text; }
            set { m_Text = value; }
        }
        /// <summary>
        /// 환경 설정
        /// </summary>
        public CEnvironment Env
        {
            get { return m_Env; }
            set { m_Env = value; }
        }
        /// <summary>
        /// 방출 유형
        /// </summary>
        public ReleaseType ReleaseType
        {
            get { return m_ReleaseType; }
            set { m_ReleaseType = value; }
        }
        /// <summary>
        /// 방출 유형명
        /// </summary>
        public string ReleaseTypeA
        {
            get
            {
                // Display labels for each release type; any other value throws.
                switch (m_ReleaseType)
                {
                    case ConsequenceModule.ReleaseType.CATASTROPHIC_RUPTURE: return "완전파열";
                    case ConsequenceModule.ReleaseType.VESSEL_LEAK: return "용기누출";
                    case ConsequenceModule.ReleaseType.PIPE_RUPTURE: return "파이프누출";
                    case ConsequenceModule.ReleaseType.USER_DEFINE: return "사용자정의";
                    default: throw new Exception("Invalid ReleaseType!");
                }
            }
        }
        /// <summary>
        /// 방출 높이 (m)
        /// </summary>
        public double H
        {
            get { return m_H; }
            set { m_H = value; }
        }
        /// <summary>
        /// 방출 구멍 직경 (m)
        /// </summary>
        public double D
        {
            get { return m_D; }
            set { m_D = value; }
        }
        /// <summary>
        /// 배관 길이 (m)
        /// </summary>
        public double L
        {
            get { return m_L; }
            set { m_L = value; }
        }

        /// <summary>
        /// 물질 설정
        /// </summary>
        public CVessel Vessel
        {
            get { return m_Vessel; }
            set { m_Vessel = value; }
        }

        private double _ForceReleaseRate;

        /// <summary>
        /// 방출률 조회 (kg/s)
        /// </summary>
        /// <returns>방출률 (kg/s)</returns>
        public double GetReleaseRate(out PHASE Phase)
        {
            CReleaseModel ReleaseModel;
            switch (this.ReleaseType)
            {
                case ConsequenceModule.ReleaseType.CATASTROPHIC_RUPTURE:
                    ReleaseModel = new CCatastrophicRupture(m_Vessel);
                    break;
                case ConsequenceModule.ReleaseType.VESSEL_LEAK:
                    ReleaseModel = new CVesselLeak(m_Vessel, m_H, m_D, m_Cd);
                    break;
                case ConsequenceModule.ReleaseType.PIPE_RUPTURE:
                    ReleaseModel = new CPipeRupture(m_Vessel, m_L, m_D, m_H);
                    break;
                case ConsequenceModule.ReleaseType.USER_DEFINE:
                    // For user-defined releases no model runs; the phase comes straight from the
                    // vessel.
                    Phase = Vessel.Phase;
                    return ForceReleaseRate;
                default:
                    throw new Exception("Invalid Release Type");
            }
            return ReleaseModel.GetReleaseRate(out Phase);
        }
        /// <summary>
        /// 방출률 조회 (kg/s)
        /// </summary>
        /// <returns>방출률 (kg/s)</returns>
        public double GetReleaseRate()
        {
            PHASE tmp;
            return GetReleaseRate(out tmp);
        }

        /// <summary>
        /// Dense-gas test on the vessel material: a buoyancy term from the gas-to-air density
        /// difference is combined with the volume flow and wind speed, and the cube root of the
        /// ratio is compared with 0.15. Air density uses the ideal gas with 287.05 at one
        /// atmosphere and Env.Ta.
        /// </summary>
        public bool IsDenseGasCCPS(double Qm)
        {
            double ρgas = Vessel.Material.GetVD(101325);
            double ρair = 101325 / (287.05 * (Env.Ta));
            double Qv = Qm / ρgas;

            //부력항
            double esilon = 9.8 * ((ρgas - ρair) / ρair);


            //중력  속도비 항
            double LCVr = Math.Sqrt(Qv / Env.u);


            //두항의 비율
            double Gr = (esilon * Qv) / (Math.Pow(Env.u, 3) * LCVr);


            double A = Math.Pow(Gr, 1.0 / 3.0);

            if (A > 0.15)
                return true;
            else
                return false;
        }


        /// <summary>
        /// Dense-gas test used by GetEffect: Gr = g·(ρgas−ρair)·Qv / (ρair·u·A), where A is the
        /// pool or hole area. Values from 0.003 upwards count as dense, and a gas lighter than air
        /// gives a negative Gr and therefore false.
        /// </summary>
        public bool IsDenseGas(CAMaterial M, double Qm, double A)
        {

            double g = 9.8;

            // 증기 밀도
            double ρgas = M.GetVD(101325);
            //주변환경공기
            double ρair = 101325 / (287.05 * Env.Ta);

            //체적유량
            double Qv = Qm / ρgas;

            //부력항
            double esilon = g * (ρgas - ρair) * Qv;

            //속도비 항
            double LCVr = ρair * Env.u * A;


            //두항의 비율
            double Gr = esilon / LCVr;

            //0.003 미만이면 그냥 대기확산
            if (Gr < 0.003)
                return false;
            else
                return true;

        }

        /// <summary>
        /// 저장탱크 저장물질의 풀화재 방출률 계산 (kg/s)
        /// </summary>
        /// <param name="PoolArea">화재 면적</param>
        /// <param name="u">풍속</param>
        /// <returns></returns>
        public double GetPoolReleaseRate(double PoolArea, double u)
        {
            CAMaterial M = m_Vessel.Material;
            double poolarea_squarefeet;
            double M0;
            double pool_air_molecular_diffusion_velocity_ft;
            double Z0 = 1;
            double velocity_correlation_coefficient;
            // pool area use unit 
            // 1 m²= 10.76391  feet²
            //1 feet²= 0.092903 m²
            poolarea_squarefeet = PoolArea * 10.76391;

            double vaporpressure = M.VP * 0.007501;    // Pa->torr로 단위 변환

            // With Z0 = 1 the factor is 0.1^0.6 ≈ 0.251, so the wind used is about a quarter of
            // the one given.
            velocity_correlation_coefficient = Math.Pow(Z0 / 10, 0.6);

            u = u * velocity_correlation_coefficient;

            pool_air_molecular_diffusion_velocity_ft = 0.0035 * Math.Pow(u, 0.78) * Math.Pow(M.MW, 2.0 / 3.0) * poolarea_squarefeet * vaporpressure;
            // Divided by the material temperature M.T.
            M0 = pool_air_molecular_diffusion_velocity_ft / M.T;
            // Pounds per minute are converted to kg/s (0.453592 kg per lb, 60 s per minute).
            M0 = M0 * 0.453592 / 60;
            return M0;

        }

        /// <summary>
        /// Sizes the pool from the spilled mass, returns its area through PoolArea, and evaporates
        /// from that area.
        /// </summary>
        public double GetPoolReleaseRate2(double Mass, double DikeD, double u, out double PoolArea)
        {
            PoolArea = GetPoolArea2(Mass, DikeD);

            double val = GetPoolReleaseRate(PoolArea, u);


            return val;
        }


        private double GetPoolArea2(double Mass, double DikeD)
        {
            CAMaterial M = m_Vessel.Material;
            double Vol = Mass / M.LD;
            // Diameter of a 0.01 m deep layer of the spilled liquid. For example, 1000 kg at
            // density 800 is 1.25 m³, giving a 125 m² pool about 12.6 m across.
            double D = Math.Sqrt((4 * Vol) / (Math.PI * 0.01));


            double Aaaa;
            // DikeD 0 means there is no dike; otherwise the dike diameter caps the pool.
            if (DikeD == 0.0)
            {
                Aaaa = D;
            }
            else
                Aaaa = Math.Min(D, DikeD);

            double PoolArea = Math.PI * Aaaa * Aaaa / 4;


            return PoolArea;
        }
        /// <summary>
        /// 위험효과 조회
        /// </summary>
        /// <param name="Type">위험효과 유형</param>
        /// <returns></returns>
        public CEffect GetEffect(EFFECT_TYPE Type, ref PHASE Phase)
        {
            double Mass = 0; //지속시간내 유출량
            double TotalMass = 0; //총질량
            double MassFract = 0; //질량분율
            double PoolArea1 = 0;
            double PoolArea = 0;
            // Stays LIQUID when the head is open, because no release model is run then.
            Phase = PHASE.LIQUID;

            double RelMass;
            double LiquidRelMass;

            if (!HeadOpen)
            {
                // The rate from the release model; it is used as both the vapour and the liquid
                // rate unless the phase splits it below.
                Mass = GetReleaseRate(out Phase); //비등끓는점에 따른 LIQUID SUPERHEATED SATURATED SUBCOOLED 

                if (Phase == PHASE.SATURATED)
                {
                    double DH = H;
                    // A saturated release at a non-negative height is treated as vapour, so the
                    // split below applies to saturated releases only when H < 0.
                    if (DH >= 0)
                        Phase = PHASE.VAPOR;
                }
                // Reachable only when H < 0; materials without a liquid heat capacity are treated
                // as plain liquid.
                if (m_Vessel.Material.CpL == 0 && Phase == PHASE.SATURATED)
                    Phase = PHASE.LIQUID;

                TotalMass = GetTotalRelease();


                //증기질량 //액체질량
                RelMass = Mass;
                LiquidRelMass = Mass;

                if (Phase == PHASE.SATURATED || Phase == PHASE.SUBCOOLED)
                {
                    // Flash fraction: the vapour part goes to RelMass and the rest to
                    // LiquidRelMass, and MassFract records the liquid share.
                    double Frame = m_Vessel.Material.GetVaporFraction();
                    RelMass = Mass * Frame;
                    LiquidRelMass = Mass * (1 - Frame);
                    MassFract = 1 - Frame;
                }
                else if (Phase == PHASE.LIQUID)
                    MassFract = 1;
                else
                    MassFract = 0;
            }
            else
            {
                // An open head releases nothing through an orifice; instead the vessel's DikeD is
                // overwritten with the diameter of a circle of area HeadArea, so later pool sizing
                // uses the opening.
                RelMass = LiquidRelMass = 0;
                Vessel.DikeD = Math.Sqrt((HeadArea * 4) / Math.PI);
            }


            CEffect Effect;
            switch (Type)
            {
                case EFFECT_TYPE.FIREBALL:
                    // The fireball uses the full vessel inventory, not the released amount.
                    Effect = new CFireBall(m_Vessel, m_Env);
                    break;
                case EFFECT_TYPE.POOLFIRE:
                    // The liquid rate is passed as the pool-fire quantity, and DikeD caps the pool
                    // diameter.
                    Effect = new CPoolFire(m_Vessel.Material, LiquidRelMass, Vessel.DikeD, m_Env);
                    break;
                case EFFECT_TYPE.JETFIRE:
                    Effect = new CJetFire(m_Vessel.Material, Mass, m_H, m_Env, true);
                    break;
                case EFFECT_TYPE.VCE:
                    double VCEMass;
                    //액체누출일 경우 증발률
                    if (Phase == PHASE.LIQUID)
                    {
                        // A liquid spill contributes the pool evaporation rate over 600 s, capped
                        // at the total release.
                        DispersionQ = GetPoolReleaseRate2(TotalMass, Vessel.DikeD, m_Env.u, out PoolArea1);
                        VCEMass = DispersionQ * (60 * 10);
                        if (VCEMass > TotalMass)
                            VCEMass = TotalMass;
                    }
                    else
                        VCEMass = TotalMass;

                    // The passive reduction is always applied; the general Ratio is skipped for
                    // the scenario named "최악".
                    VCEMass = VCEMass * (1 - PassiveRatio);
                    if (m_Text != "최악")
                        VCEMass = VCEMass * (1 - Ratio);

                    Effect = new CTNOVCE(m_Vessel.Material, VCEMass, ChargeStrength, Etha, m_Env);
                    break;
                case EFFECT_TYPE.GPLUME:
                    double GplumeMass;
                    //액체누출일 경우 증발률
                    if (Phase == PHASE.LIQUID)
                    {
                        // A closed vessel sizes the pool from the total release and DikeD, while
                        // an open head evaporates from HeadArea directly.
                        if (!HeadOpen)
                            DispersionQ = GetPoolReleaseRate2(TotalMass, Vessel.DikeD, m_Env.u, out PoolArea);
                        else
                        {
                            DispersionQ = GetPoolReleaseRate(HeadArea, m_Env.u);
                            PoolArea = HeadArea;
                        }
                        // The radius of a circle with the pool area.
                        PoolRadius = Math.Sqrt((4 * PoolArea) / Math.PI) / 2;
                    }
                    else
                        DispersionQ = RelMass;
                    // The rate is saved before the reductions; the CSLAB branch later uses it for
                    // TotalMass/GplumeMass.
                    GplumeMass = DispersionQ;

                    if (m_Text != "최악")
                        DispersionQ = DispersionQ * (1 - Ratio);
                    DispersionQ = DispersionQ * (1 - PassiveRatio);

                    #region 실내유출
                    // Indoor releases are reduced further by seal grade, more strongly for
                    // liquids; for example, 일반형 keeps 10% of a liquid rate and 55% otherwise.
                    // Other SealGrade values leave the rate unchanged.
                    if (Interior)
                    {
                        //방출량의 감소효과
                        switch (SealGrade)
                        {
                            case SealGrade.일반형:
                                if (Phase == PHASE.LIQUID)
                                    DispersionQ *= 0.1;
                                else
                                    DispersionQ *= 0.55;
                                break;
                            case SealGrade.밀폐형:
                                if (Phase == PHASE.LIQUID)
                                    DispersionQ *= 0.01;
                                else
                                    DispersionQ *= 0.3;
                                break;
                            case SealGrade.봉쇄형:
                                if (Phase == PHASE.LIQUID)
                                    DispersionQ *= 0.001;
                                else
                                    DispersionQ *= 0.17;
                                break;
                        }
                    }
                    #endregion

                    bool bIsPool;
                    if (Phase == PHASE.LIQUID)
                        bIsPool = true;
                    else
                        bIsPool = false;

                    double PoolA;
                    if (bIsPool)
                    {
                        PoolA = PoolArea;
                    }
                    else
                        PoolA = Math.PI * D * D / 4;


                    CAMaterial SindoGas;
                    if (WaterReactivityMaterial == null)
                        SindoGas = Vessel.Material;
                    else
                    {
                        SindoGas = WaterReactivityMaterial;
                        // The multiplier applies after every reduction above.
                        DispersionQ *= WaterReactivityMultiplier;
                    }
                    // The dense-gas result is stored in IsDense, so callers can read which model
                    // was chosen.
                    IsDense = IsDenseGas(SindoGas, DispersionQ, PoolA);
                    double H0;
                    // Pools release at ground level, while other releases start at H plus BottomH.
                    if (bIsPool)
                        H0 = 0;
                    else
                        H0 = H + BottomH;

                    if (IsDense && Vessel.Material.MaterialType != MaterialType.LanrinoSolutions)
                    {
                        CAMaterial VirtualMaterial;
                        if (Vessel.Material.MaterialType == ConsequenceModule.MaterialType.Raoult)
                        {
                            double virtualT1 = Vessel.Material.T;
                            DIPPRMaterial tt = Vessel.Material.DIPPRs.Single(t => t.BP != 273.15 + 100);
                            tt.Ratio = 100;
                            VirtualMaterial = new CAMaterial() { MaterialType = MaterialType.DIPPR };
                            VirtualMaterial.DIPPRs.Add(tt);
                            VirtualMaterial.T = virtualT1;
                        }
                        else
                        {
                            VirtualMaterial = SindoGas;
                        }
                        // Ratio of total mass to the unreduced dispersion rate, passed to CSLAB
                        // with the reduced rate.
                        double QmR = TotalMass / GplumeMass;
                        Effect = new CSLAB(VirtualMaterial, bIsPool, DispersionQ, TotalMass, QmR, MassFract, PoolA, H0, Env);
                    }
                    else
                        Effect = new CGPlume(DispersionQ, SindoGas.MW, H0, m_Env);

                    break;
                default:
                    // Any other effect type throws.
                    throw new Exception("CScenarioManager::GetEffect => Invalid Effect");
            }


            return Effect;
        }

    }
}

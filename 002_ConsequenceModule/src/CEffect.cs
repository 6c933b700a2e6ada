/*
 * Models hazard effects that turn a release into values at a distance: fire effects give radiant
 * heat in W/m², and dispersion effects give concentration in ppm. Each concrete class works out
 * its geometry once in the constructor, using the material, the mass or release rate, and a shared
 * CEnvironment. GetValue or GetConc then evaluates a closed-form expression, and GetDistance
 * inverts it by bisection inside a fixed bracket, calling the evaluator at every step. CPoolFire
 * changes the material's T while it is being built and restores it before the constructor returns.
 */
using System;
using System.Linq;

namespace ConsequenceModule
{
    /// <summary>
    /// 위험효과를 나타내는 가장 추상적인 개념
    /// </summary>
    public abstract class CEffect
    {
        /// <summary>
        /// Set by each concrete constructor; the base class leaves it at the enum default.
        /// </summary>
        protected EFFECT_TYPE m_Type;
        protected EFFECT_CATEGORY m_Category;
        /// <summary>
        /// Shared environment read by every formula at evaluation time, so changing its properties
        /// after construction changes later GetValue/GetConc results but not values the
        /// constructors have already computed.
        /// </summary>
        protected CEnvironment m_Env;
        protected string m_Text;
        /// <summary>
        /// Caller-owned slot; nothing in these classes reads it.
        /// </summary>
        protected Object m_Tag;

        /// <summary>
        /// Internal, so only types in this assembly can derive from CEffect.
        /// </summary>
        internal CEffect(CEnvironment Env)
        {
            m_Env = Env;
        }
        /// <summary>
        /// 텍스트
        /// </summary>
        public string Text { get { return m_Text; } }
        public object Tag
        {
            get { return m_Tag; }
            set { m_Tag = value; }
        }
        /// <summary>
        /// 위험효과 유형
        /// </summary>
        public EFFECT_TYPE Type { get { return m_Type; } }
        /// <summary>
        /// 위험효과 유형 (FIRE - DISPERSION)
        /// </summary>
        public EFFECT_CATEGORY Category
        {
            get { return m_Category; }
            set { m_Category = value; }
        }
    }
    /// <summary>
    /// 화재효과
    /// </summary>
    public abstract class CFireExplosion : CEffect
    {
        /// <summary>
        /// 방출량 GetValue값 을 통해 피해거리를 산출한다.
        /// (GetValue에서 산출한 값을 이분법으로 검색하여 거리를 산출한다.)
        /// </summary>
        /// <param name="E"></param>
        /// <returns></returns>
        public abstract double GetDistance(double E);
        /// <summary>
        /// Hazard value at horizontal distance x; GetDistance searches this function for a target
        /// value.
        /// </summary>
        public abstract double GetValue(double x);

        public CFireExplosion(CEnvironment Env) : base(Env) { }
    }
    /// <summary>
    /// 확산
    /// </summary>
    public abstract class CDispersion : CEffect
    {
        /// <summary>
        /// 대기압
        /// </summary>
        private const double Pa = 101325;
        /// <summary>
        /// Molecular weight used by the ppm conversions below; the Gaussian plume receives it from
        /// the scenario's chosen gas.
        /// </summary>
        protected double m_MW;
        /// <summary>
        /// Release height, used as the plume centreline height in the reflection terms.
        /// </summary>
        protected double m_H;

        public CDispersion(double MW, double H, CEnvironment Env)
            : base(Env)
        {
            m_MW = MW;
            m_H = H;
        }


        /// <summary>
        /// 대기확산농도에서 ppm으로 변환
        /// </summary>
        /// <param name="C"></param>
        /// <returns></returns>
        public double C2PPM(double C)
        {
            // Ideal-gas conversion at the fixed pressure Pa, not m_Env.Pa. For example, with MW 17
            // and Ta 298.15, C = 1 gives 8314·298.15·1e6/(101325·17) ≈ 1.44e6 ppm.
            return C * 8314 * m_Env.Ta * 1e6 / (Pa * m_MW);
        }
        /// <summary>
        /// ppm에서 대기확산농도로 변환
        /// </summary>
        /// <param name="PPM"></param>
        /// <returns></returns>
        public double PPM2C(double PPM)
        {
            // Exact inverse of C2PPM with the same fixed pressure and current Ta, so
            // PPM2C(C2PPM(c)) returns c.
            return PPM * Pa * m_MW / (8314 * m_Env.Ta * 1e6);
        }
        /// <summary>
        /// 대기확산 농도(ppm)
        /// </summary>
        /// <param name="x">거리</param>
        /// <param name="y">폭</param>
        /// <param name="z">높이</param>
        /// <returns></returns>
        public abstract double GetConc(double x, double y, double z);
        /// <summary>
        /// 피해거리 (m)
        /// </summary>
        /// <param name="z">높이</param>
        /// <param name="C">농도</param>
        /// <returns></returns>
        public abstract double GetDistance(double z, double C);
        /// <summary>
        /// 피해폭 (m)
        /// </summary>
        /// <param name="x">거리</param>
        /// <param name="z">높이</param>
        /// <param name="C">농도</param>
        /// <returns></returns>
        public abstract double GetIsopleths(double x, double z, double C);
    }
    /// <summary>
    /// 화구 (FireBall)
    /// </summary>
    public class CFireBall : CFireExplosion
    {
        private CAMaterial m_Material;
        private double m_Mass;
        /// <summary>
        /// Humidity-dependent pressure term from RH and Ta; it feeds the atmospheric transmissivity
        /// factor in GetValue.
        /// </summary>
        private double m_Pw;
        private double m_DInit;
        private double m_DMax;
        private double m_tBLEVE;
        private double m_hBLEVE;

        /// <summary>
        /// 초기직경
        /// </summary>
        public double InitDiameter { get { return m_DInit; } }
        /// <summary>
        /// 최대직경
        /// </summary>
        public double MaxDiameter { get { return m_DMax; } }
        /// <summary>
        /// 최대 직경 중심 높이
        /// </summary>
        public double Height { get { return m_hBLEVE; } }
        /// <summary>
        /// 지속시간
        /// </summary>
        public double Duration { get { return m_tBLEVE; } }

        /// <summary>
        /// All geometry depends only on Mass. For example, 1000 kg gives DMax = 5.8·10 = 58 m,
        /// height 0.7·58 = 40.6 m and duration 0.45·10 = 4.5 s.
        /// </summary>
        public CFireBall(CAMaterial Material, double Mass, CEnvironment Env)
            : base(Env)
        {
            m_Type = EFFECT_TYPE.FIREBALL;
            m_Category = EFFECT_CATEGORY.FIRE;
            m_Text = "FireBall";

            m_Material = Material;
            m_Mass = Mass;
            // At the default environment (RH 70, Ta 298.15), exp(14.4114 − 5328/298.15) ≈ 0.0315,
            // so m_Pw ≈ 101325·0.7·0.0315 ≈ 2230.
            m_Pw = 101325 * m_Env.RH / 100 * Math.Exp(14.4114 - 5328.0 / m_Env.Ta);

            m_DMax = 5.8 * Math.Pow(m_Mass, 1.0 / 3.0);  // Eq.5-14 Lees
            m_DInit = 1.3 * m_DMax; // Page 3-123 MHIDAS manual
            m_hBLEVE = 0.7 * m_DMax; // Eq.5-14 Lees

            // The duration correlation switches at 30000; for example, 64000 gives 2.6·64000^(1/6)
            // ≈ 2.6·6.3 ≈ 16.4 s.
            if (Mass <= 30000)
                m_tBLEVE = 0.45 * Math.Pow(Mass, 1 / 3.0);  // Eq.5-15b Lees
            else
                m_tBLEVE = 2.6 * Math.Pow(Mass, 1 / 6.0);  // Eq.5-15b Lees
        }
        /// <summary>
        /// Uses the vessel's entire Mass, not the amount released, so a fireball always models the
        /// full inventory.
        /// </summary>
        public CFireBall(CVessel Vessel, CEnvironment Env)
            : this(Vessel.Material, Vessel.Mass, Env)
        {
        }
        /// <summary>
        /// 화구 복사열 (에너지 W/m²)
        /// </summary>
        /// <param name="x">거리</param>
        /// <returns>에너지(W/m²)</returns>
        public override double GetValue(double x)
        {
            // HC is divided by 1000 before use; CPoolFire applies the same scaling.
            double Hc = m_Material.HC / 1000;
            double MW = m_Material.MW;

            // Slant distance from the fireball centre at height m_hBLEVE to a ground point at x,
            // shortened by the radius. This value goes non-positive near the centre, where the
            // power in the next line is then undefined or infinite.
            double Lx = Math.Sqrt(Math.Pow(m_hBLEVE, 2) + Math.Pow(x, 2)) - m_DMax / 2; //화구중심으로부터 거리(접으로 온 경우 길이수정)      
            // Transmissivity falls slowly with both the humidity term and the path length
            // (exponent −0.09).
            double tV = 2.02 * Math.Pow(m_Pw * Lx, -0.09); // Lees Eq.5.22
            // Emitted power per unit surface: 35% of the combustion energy spread over the surface
            // area π·D² and the duration.
            double E = 0.35 * (m_Mass * Hc) / (Math.PI * Math.Pow(m_DMax, 2) * m_tBLEVE);
            double VF;
            // Within x < height the view factor uses the height as its numerator; beyond it, it
            // uses x. Both share the same (x²+h²)^1.5 denominator.
            if (x < m_hBLEVE)
                VF = m_hBLEVE * Math.Pow(m_DMax / 2, 2) / Math.Pow(Math.Pow(x, 2) + Math.Pow(m_hBLEVE, 2), 1.5);  // Lees Eq. 5.23
            else
                VF = x * Math.Pow(m_DMax / 2, 2) / Math.Pow(Math.Pow(x, 2) + Math.Pow(m_hBLEVE, 2), 1.5);  // Lees Eq. 5.23

            // Received flux is the product of transmissivity, surface power and view factor.
            double Q = tV * E * VF;  // Lees Eq. 5.19
            return Q;
        }
        /// <summary>
        /// 이분법을 이용해서 GetValue값(복사열) 으로 해당 Vessel의 피해거리를 산출
        /// </summary>
        /// <param name="E">참조하려는 복사열</param>
        /// <returns>피해거리</returns>
        public override double GetDistance(double E)
        {
            // The search bracket is fixed at 1 m to 10 km; targets whose crossing lies outside it
            // cannot be found.
            double X1 = 1;
            double X2 = 10000;
            double tX;
            double Temp;
            int i = 0;

            double dist;
            while (true)
            {
                tX = (X1 + X2) / 2;

                // The sign of the product tells whether the crossing lies above the midpoint (same
                // sign as at X1) or below it.
                Temp = F(E, X1) * F(E, tX);
                // The stop test is on the product of the two residuals, not on the bracket width,
                // so how close the result gets depends on the size of the values.
                if (Math.Abs(Temp) < 0.00001)
                    Temp = 0;

                if (Temp == 0)
                {
                    dist = tX;
                    break;
                }

                // Same sign: the crossing lies between tX and X2, so the lower bound moves up.
                if (Temp > 0)
                    X1 = tX;
                else if (Temp < 0)
                    X2 = tX;

                // After 101 midpoints without meeting the tolerance, −1 is returned as a "not
                // found" result.
                if (i == 100)
                {
                    dist = -1;
                    break;
                }
                i++;
            }
            return dist;
        }
        /// <summary>
        /// Residual whose root is the distance where the flux equals TempQr.
        /// </summary>
        protected double F(double TempQr, double x)
        {
            return GetValue(x) - TempQr;
        }
    }
    /// <summary>
    /// 대기확산(Gaussian plume)
    /// </summary>
    public class CGPlume : CDispersion
    {
        /// <summary>
        /// Source mass release rate; it is the numerator of the plume formula and is used in
        /// GetIsopleths.
        /// </summary>
        protected double m_Qm;

        /// <summary>
        /// No computation happens here; the dispersion spreads are worked out on each call from the
        /// current environment.
        /// </summary>
        public CGPlume(double Qm, double MW, double H, CEnvironment Env)
            : base(MW, H, Env)
        {
            m_Type = EFFECT_TYPE.GPLUME;
            m_Category = EFFECT_CATEGORY.DISPERSION;
            m_Text = "대기확산";
            m_Qm = Qm;
        }
        /// <summary>
        /// 연기중심으로부터 수평거리(x)에서 x축의 연기중심선에서의 수평거리 (oy)와 연기중심선으로부터 높이 (oz)를 산출
        /// </summary>
        /// <param name="x">거리</param>
        /// <param name="oy">oy</param>
        /// <param name="oz">oz</param>
        private void GetParam(double x, out double oy, out double oz)
        {
            // These stay 0 if AreaType matches neither branch; other stabilities throw inside the
            // switches.
            oy = 0;
            oz = 0;

            // Urban curves pair A with B and E with F, while the rural branch gives each class its
            // own curve. For example, rural D at x = 1000 gives oy = 80/√1.1 ≈ 76.3 and oz =
            // 60/√2.5 ≈ 37.9.
            if (m_Env.AreaType == AREATYPE.URBAN)
            {
                switch (m_Env.Stability)
                {
                    case STABILITY.A:
                    case STABILITY.B:
                        oy = 0.32 * x * Math.Pow(1 + 0.0004 * x, -0.5);
                        oz = 0.24 * x * Math.Pow(1 + 0.001 * x, 0.5);
                        break;
                    case STABILITY.C:
                        oy = 0.22 * x * Math.Pow(1 + 0.0004 * x, -0.5);
                        oz = 0.20 * x;
                        break;
                    case STABILITY.D:
                        oy = 0.16 * x * Math.Pow(1 + 0.0004 * x, -0.5);
                        oz = 0.14 * x * Math.Pow(1 + 0.0003 * x, -0.5);
                        break;
                    case STABILITY.E:
                    case STABILITY.F:
                        oy = 0.11 * x * Math.Pow(1 + 0.0004 * x, -0.5);
                        oz = 0.08 * x * Math.Pow(1 + 0.0015 * x, -0.5);
                        break;
                    default:
                        throw new Exception("Invalid Stability");
                }
            }
            else if (m_Env.AreaType == AREATYPE.RURAL)
            {
                // Rural E and F use an exponent of −1 on the vertical spread, so oz levels off
                // towards 0.03/0.0003 = 100 m and 0.016/0.0003 ≈ 53 m at large x.
                switch (m_Env.Stability)
                {
                    case STABILITY.A:
                        oy = 0.22 * x * Math.Pow(1 + 0.0001 * x, -0.5);
                        oz = 0.20 * x;
                        break;
                    case STABILITY.B:
                        oy = 0.16 * x * Math.Pow(1 + 0.0001 * x, -0.5);
                        oz = 0.12 * x;
                        break;
                    case STABILITY.C:
                        oy = 0.11 * x * Math.Pow(1 + 0.0001 * x, -0.5);
                        oz = 0.08 * x * Math.Pow(1 + 0.0002 * x, -0.5);
                        break;
                    case STABILITY.D:
                        oy = 0.08 * x * Math.Pow(1 + 0.0001 * x, -0.5);
                        oz = 0.06 * x * Math.Pow(1 + 0.0015 * x, -0.5);
                        break;
                    case STABILITY.E:
                        oy = 0.06 * x * Math.Pow(1 + 0.0001 * x, -0.5);
                        oz = 0.03 * x * Math.Pow(1 + 0.0003 * x, -1);
                        break;
                    case STABILITY.F:
                        oy = 0.04 * x * Math.Pow(1 + 0.0001 * x, -0.5);
                        oz = 0.016 * x * Math.Pow(1 + 0.0003 * x, -1);
                        break;
                    default:
                        throw new Exception("Invalid Stability");
                }
            }
        }
        /// <summary>
        /// 대기확산 농도(ppm)
        /// </summary>
        /// <param name="x">거리</param>
        /// <param name="y">폭</param>
        /// <param name="z">높이</param>
        /// <returns></returns>
        public override double GetConc(double x, double y, double z)
        {
            // Upwind points give zero concentration; at x = 0 the spreads are zero and the formula
            // would divide by zero.
            if (x < 0)
                return 0;
            double oy;
            double oz;
            GetParam(x, out oy, out oz);
            double H = m_H;
            // Gaussian plume with ground reflection: the second exponential is an image source at
            // −H. The crosswind factor uses y/oy, and the whole expression is scaled by Qm over
            // 2π·oy·oz·u.
            double CInMg = m_Qm / (2 * Math.PI * oy * oz * m_Env.u) * Math.Exp(-0.5 * Math.Pow(y / oy, 2)) * (Math.Exp(-0.5 * Math.Pow((z - H) / oz, 2)) + Math.Exp(-0.5 * Math.Pow((z + H) / oz, 2)));


            // The mass concentration is converted so callers and the distance search work in ppm.
            double CInPPM = this.C2PPM(CInMg);
            return CInPPM;
        }
        /// <summary>
        /// 이분법으로 검색하는 피해거리 (m)
        /// </summary>
        /// <param name="z">높이</param>
        /// <param name="C">농도</param>
        /// <returns></returns>
        public override double GetDistance(double z, double ppm)
        {
            // This first scan walks the centreline (y = 0) at height z in 0.1 m steps up to 2000 m
            // to find the first point where the concentration starts falling, that is, just past
            // the peak, which for an elevated source is not at the source.
            double RX1 = double.NaN;
            double RX2 = 1;
            for (double x = 1; x < 2000; x += 0.1)
            {
                double RY = GetConc(x, 0, z);
                // On the first pass RY < NaN is false, so there is no break and the first value is
                // stored.
                if (RX1 != double.NaN && RY < RX1)
                {
                    // The bisection's lower bound starts past the peak, so the search finds the
                    // downwind crossing where the falling concentration meets ppm. If no drop is
                    // seen, RX2 stays 1.
                    RX2 = x;
                    break;
                }
                RX1 = RY;
            }

            // Upper bound of the bisection is 100 km.
            double dx2 = 100000;
            int Round = 0;
            while (true)
            {
                double M = (RX2 + dx2) / 2;
                double T = F(RX2, z, ppm) * F(M, z, ppm);
                // For targets below 1 ppm the product is divided by ppm, so small residuals are
                // not judged converged too early against the fixed 1e-5 tolerance.
                if (ppm < 1)
                    T = T / ppm;
                
                // Returns the midpoint once the scaled product of residuals is near zero.
                if (Math.Abs(T) < 0.00001)
                    return M;

                if (T > 0)
                    RX2 = M;
                else if (T < 0)
                    dx2 = M;

                // After 51 midpoints without convergence the loop stops and 0 is returned.
                if (Round == 50)
                {
                    break;
                }
                Round++;
            }
            return (0);
        }
        /// <summary>
        /// 피해폭 (m)
        /// </summary>
        /// <param name="x">거리</param>
        /// <param name="z">높이</param>
        /// <param name="C">농도</param>
        /// <returns></returns>
        public override double GetIsopleths(double x, double z, double ppm)
        {
            double H = m_H;
            double oy;
            double oz;
            // The target ppm is turned back into mass concentration so it can be compared with the
            // raw Gaussian expression.
            double C = this.PPM2C(ppm);
            GetParam(x, out oy, out oz);

            // The same vertical reflection factor as in GetConc, since (H−z)² equals (z−H)².
            double v1 = Math.Exp(-0.5 * Math.Pow((H - z) / oz, 2)) + Math.Exp(-0.5 * Math.Pow((H + z) / oz, 2));
            // Solves C = Qm·v1·exp(−y²/2oy²)/(2π·oy·oz·u) for y, giving the half-width y = oy·√v2.
            double v2 = -2 * Math.Log(C * (2 * Math.PI * oy * oz * m_Env.u) / (m_Qm * v1));
            // A negative v2 means the centreline concentration at x is already below the target,
            // so the width is clamped to 0 instead of taking the root of a negative number.
            if (v2 < 0)
                v2 = 0;

            double ret = oy * Math.Sqrt(v2);

            return ret;
        }

        /// <summary>
        /// Residual on the centreline (y = 0) used by the bisection.
        /// </summary>
        private double F(double x, double z, double Val)
        {
            double D = GetConc(x, 0, z);
            return D - Val;
        }
    }
    /// <summary>
    /// POOLFIRE
    /// </summary>
    public class CPoolFire : CFireExplosion
    {
        private CAMaterial m_Material;
        private double m_D;
        /// <summary>
        /// Pool area, π·D²/4.
        /// </summary>
        private double m_A;
        /// <summary>
        /// Mass burning rate per unit area: liquid density times the burn coefficient b.
        /// </summary>
        private double m_mB;
        private double m_Pw;
        /// <summary>
        /// Flame tilt in radians, from the wind criterion in the constructor.
        /// </summary>
        private double m_Angle;
        /// <summary>
        /// Flame height, from the correlation on S and D.
        /// </summary>
        private double m_a;

        /// <summary>
        /// 저장물질 풀화재
        /// </summary>
        /// <param name="M">저장물질</param>
        /// <param name="Qm">폭발량</param>
        /// <param name="D">최대 반경</param>
        /// <param name="Env">환경</param>
        public CPoolFire(CAMaterial M, double Qm, double D, CEnvironment Env)
            : base(Env)
        {
            m_Type = EFFECT_TYPE.POOLFIRE;
            m_Category = EFFECT_CATEGORY.FIRE;
            m_Text = "풀화재";

            m_Material = M;

            // T is changed below to evaluate vapour density at the boiling point, so the caller's
            // value is saved here.
            double OldT = M.T;
            // Effective heat of vaporisation: the latent heat plus the sensible heat to move the
            // liquid between ambient temperature and its boiling point, using the absolute
            // difference.
            double HV = M.HV + M.CpL * Math.Abs(M.BP - m_Env.Ta);
            double b = (1.27e-6 * M.HC) / HV;
            m_mB = M.LD * b;

            double S, g, V;
            // With no release quantity, the given diameter is used directly; otherwise the pool is
            // sized from the released volume.
            if (Qm == 0)
                m_D = D;
            else
            {
                double Vol = Qm / M.LD;
                // Diameter implied by the released volume and b; it is capped by D unless D is 0,
                // which means no limit.
                double R = 2 * Math.Sqrt(Vol / (Math.PI * b));
                m_D = R;
                if (D == 0.0)
                    m_D = R;
                else
                {
                    if (R < D)
                        m_D = R;
                    else
                        m_D = D;
                }
            }

            // The area uses the final diameter, so the cap above affects both area and radiation.
            m_A = Math.PI * Math.Pow(m_D, 2) / 4;

            // Dimensionless burning-rate group: mB over 1.2·√(g·D).
            S = m_mB / (1.2 * Math.Sqrt(9.81 * m_D));
            // Flame height grows with the pool diameter and with S^0.61.
            m_a = 42 * Math.Pow(S, 0.61) * m_D; //  4000 Lee page3-201 from Frdedman

            // GetVD is evaluated with T at the boiling point, so the vapour density refers to
            // boiling vapour.
            M.T = M.BP;
            V = M.GetVD(m_Env.Pa);
            // Buoyancy-velocity term; its cube root scales the wind speed in the tilt criterion.
            g = 9.81 * m_mB * m_D / V;

            // Calculate internal angle.
            double alpha;
            // Wind speed relative to the cube root of the buoyancy term decides the tilt.
            alpha = m_Env.u / Math.Pow(g, 1f / 3f);  // Lees 7/98 Eq.5.59
            // At or below 1 the flame stands upright. Above 1 the tilt is acos(1/√alpha); for
            // example, alpha = 4 gives acos(0.5) ≈ 1.047 rad (60°).
            if (alpha <= 1)
                m_Angle = 0;
            else
                m_Angle = Math.Acos(1 / Math.Sqrt(alpha));  // Lees 7/98 Eq.5.58

            // Restores the material's temperature, because CAMaterial is shared with the vessel
            // and later calls.
            M.T = OldT;
            // Same humidity term as CFireBall, but scaled by m_Env.Pa instead of a fixed
            // atmosphere.
            m_Pw = (m_Env.RH / 100) * Math.Exp(14.4114 - 5328 / m_Env.Ta) * m_Env.Pa;
        }

        /// <summary>
        /// GetValue값(복사열)으로 해당 사조건의 위험영향 거리를 산출
        /// </summary>
        /// <param name="Qr">GetValue에서 나온 복사열</param>
        /// <param name="x">거리</param>
        /// <returns>위험영향거리</returns>
        protected double F(double Qr, double x)
        {
            // Residual whose root is the distance where the pool-fire flux equals Qr.
            return GetValue(x) - Qr;
        }
        /// <summary>
        /// 이분법을 이용해서 GetValue값(복사열) 으로 해당 사조건(Vessel)의 위험영향 거리를 산출
        /// </summary>
        /// <param name="E">참조하려는 복사열</param>
        /// <returns>피해거리</returns>
        public override double GetDistance(double E)
        {
            // The search starts at the pool edge, since GetValue treats every point inside the
            // pool as the edge.
            double X1 = m_D / 2;
            double X2 = 10000;
            double tX;
            double Temp;
            int i = 0;

            double dist;
            while (true)
            {
                tX = (X1 + X2) / 2;

                Temp = F(E, X1) * F(E, tX);
                // The tolerance on the product is looser than CFireBall's, matching the larger
                // flux values here.
                if (Math.Abs(Temp) < 0.01)
                    Temp = 0;

                if (Temp == 0)
                {
                    dist = tX;
                    break;
                }

                if (Temp > 0)
                    X1 = tX;
                else if (Temp < 0)
                    X2 = tX;

                // After 101 midpoints without convergence, −1 is returned.
                if (i == 100)
                {
                    dist = -1;
                    break;
                }
                i++;
            }
            return dist;
        }
        /// <summary>
        /// 거리로 해당 사조건(Vessel)의 풀화재 위험영향 값을 조회(복사열:W/m²)
        /// </summary>
        /// <param name="x">거리(m)</param>
        /// <returns>위험영향값</returns>
        public override double GetValue(double x)
        {

            CAMaterial M = m_Material;

            // x is turned into distance beyond the pool edge, clamped to 0 inside the pool.
            if (x < m_D / 2)
                x = 0;
            else
                x = x - (m_D / 2);
            

            // D/2 + x restores the distance from the centre for outside points, so the flame is
            // treated as a point source at half the flame height above the pool centre.
            double Rp = Math.Sqrt(Math.Pow(m_a / 2, 2) + Math.Pow(m_D / 2 + x, 2)); //화재지점 중심으로부터 거리
            // Point-source geometric factor, 1/(4π·Rp²).
            double Fq = 1 / (4 * Math.PI * Math.Pow(Rp, 2));
            double tV = 2.02 * Math.Pow(m_Pw * Rp, -0.09); // Lees Eq.5.22
            // 40% of the combustion power (mB·HC/1000·A) is radiated, reduced by transmissivity
            // and spread over the sphere of radius Rp.
            double R = tV * 0.4 * m_mB * M.HC / 1000 * m_A * Fq;

            return R;
        }
        /// <summary>
        /// 화염의 기울기(radian)
        /// </summary>
        public double Angle { get { return m_Angle; } }
        /// <summary>
        /// 화염의 높이
        /// </summary>
        public double Height { get { return m_a; } }
        /// <summary>
        /// 화재발생지점의 반경
        /// </summary>
        public double PoolD { get { return m_D; } }
    }
}

/*
 * Holds the ambient conditions that every effect model reads: temperature in K, pressure, wind
 * speed and direction, relative humidity, atmospheric stability class and area type. The values
 * can come from defaults, can be given explicitly, or the stability can be derived from the time
 * of day, month, wind speed and weather. Effect objects keep a reference to this instance and read
 * its properties when they evaluate, so later changes through the setters show up in those
 * evaluations.
 */
using System;

namespace ConsequenceModule
{
    /// <summary>
    /// 위험효과 산출용 환경정보
    /// </summary>
    public class CEnvironment
    {
        /// <summary>
        /// Absolute temperature; the ppm conversions and transmissivity terms divide by it, so it
        /// must be non-zero.
        /// </summary>
        private double m_Ta;
        private double m_Pa;
        /// <summary>
        /// Wind speed; the Gaussian plume divides by it, so 0 gives infinite concentrations.
        /// </summary>
        private double m_u;
        private double m_Direction;
        private double m_RH;
        /// <summary>
        /// Stability class that selects the dispersion coefficient curves in CGPlume.
        /// </summary>
        private STABILITY m_Stability;
        private AREATYPE m_AreaType;

        /// <summary>
        /// 환경정보 초기화
        /// </summary>
        public CEnvironment()
        {
            // Defaults are 25 °C, one standard atmosphere, 2 m/s, 70% RH, class F and urban.
            m_Ta = 273.15 + 25;
            m_Pa = 101325;
            m_u = 2;
            m_Direction = 0;
            m_RH = 70;
            m_Stability = STABILITY.F;
            m_AreaType = AREATYPE.URBAN;
        }
        /// <summary>
        /// Chains to the explicit constructor with a placeholder stability of A, then replaces it
        /// with the class derived from the time, wind and weather.
        /// </summary>
        public CEnvironment(double Ta, double Pa, double u, double Direction, double RH, DateTime DateTime, WEATHER W, AREATYPE AreaType)
            : this(Ta, Pa, u, Direction, RH, STABILITY.A, AreaType)
        {
            // DateTime is read only here; the instance does not store it.
            m_Stability = GetStability(DateTime, u, W);
        }
        public CEnvironment(double Ta, double Pa, double u, double Direction, double RH, STABILITY Stability, AREATYPE AreaType)
        {
            m_Ta = Ta;
            m_Pa = Pa;
            m_u = u;
            m_Direction = Direction;
            m_RH = RH;
            m_Stability = Stability;
            m_AreaType = AreaType;
        }
        /// <summary>
        /// 주변 환경 온도 (K)
        /// </summary>
        public double Ta
        {
            get { return m_Ta; }
            set { m_Ta = value; }
        }
        /// <summary>
        /// 주변 압력 (Pa)
        /// </summary>
        public double Pa
        {
            get { return m_Pa; }
            set { m_Pa = value; }
        }
        /// <summary>
        /// 풍속 (m/s)
        /// </summary>
        public double u
        {
            get { return m_u; }
            set { m_u = value; }
        }
        /// <summary>
        /// 풍향(deg)
        /// </summary>
        public double Direction
        {
            get { return m_Direction; }
            set { m_Direction = value; }
        }
        /// <summary>
        /// 습도 (%)
        /// </summary>
        public double RH
        {
            get { return m_RH; }
            set { m_RH = value; }
        }
        /// <summary>
        /// 배출안정도
        /// </summary>
        public STABILITY Stability
        {
            get { return m_Stability; }
            set { m_Stability = value; }
        }
        /// <summary>
        /// 지역
        /// </summary>
        public AREATYPE AreaType
        {
            get { return m_AreaType; }
            set { m_AreaType = value; }
        }

        /// <summary>
        /// 풍속과 날짜 정보를 이용해서 대기 안정등급을 산출
        /// </summary>
        /// <param name="dt">발생일</param>
        /// <param name="u">풍속</param>
        /// <param name="Weather">날씨</param>
        /// <returns></returns>
        private STABILITY GetStability(DateTime dt, double u, WEATHER Weather)
        {
            STABILITY result;
            // For example, 14:00 in July with u = 2.5 falls in the [2,3) summer branch and gives
            // A.
            if ((dt.Hour >= 6) && (dt.Hour < 18))
            {
                // The wind bands are u < 2, [2,3), [3,4), [4,6) and ≥ 6; a NaN wind speed fails
                // every test and lands in the last band.
                if (u < 2)
                {
                    // Months 6–8 form one season, 3–5 and 9–11 share another, and the remaining
                    // months form the third.
                    if ((dt.Month >= 6) && (dt.Month <= 8))
                        result = STABILITY.A;
                    else if ((dt.Month >= 3 && dt.Month <= 5) || (dt.Month >= 9 && dt.Month <= 11))
                        result = STABILITY.A;
                    else
                        result = STABILITY.B;
                }
                else if (u >= 2 && u < 3)
                {
                    if ((dt.Month >= 6) && (dt.Month <= 8))
                        result = STABILITY.A;
                    else if ((dt.Month >= 3 && dt.Month <= 5) || (dt.Month >= 9 && dt.Month <= 11))
                        result = STABILITY.B;
                    else
                        result = STABILITY.C;
                }
                else if (u >= 3 && u < 4)
                {
                    if ((dt.Month >= 6) && (dt.Month <= 8))
                        result = STABILITY.B;
                    else if ((dt.Month >= 3 && dt.Month <= 5) || (dt.Month >= 9 && dt.Month <= 11))
                        result = STABILITY.B;
                    else
                        result = STABILITY.C;
                }
                else if (u >= 4 && u < 6)
                {
                    if ((dt.Month >= 6) && (dt.Month <= 8))
                        result = STABILITY.C;
                    else if ((dt.Month >= 3 && dt.Month <= 5) || (dt.Month >= 9 && dt.Month <= 11))
                        result = STABILITY.C;
                    else
                        result = STABILITY.D;
                }
                else
                {
                    if ((dt.Month >= 6) && (dt.Month <= 8))
                        result = STABILITY.C;
                    else if ((dt.Month >= 3 && dt.Month <= 5) || (dt.Month >= 9 && dt.Month <= 11))
                        result = STABILITY.D;
                    else
                        result = STABILITY.D;
                }
            }
            else
            {
                // At night with u < 2 both weather values give F.
                if (u < 2)
                {
                    switch (Weather)
                    {
                        case WEATHER.SUNNY:
                            result = STABILITY.F;
                            break;
                        case WEATHER.CLOUDY:
                            result = STABILITY.F;
                            break;
                        default:
                            throw new Exception("Invalid Weather");
                    }
                }
                else if (u >= 2 && u < 3)
                {
                    // For example, 22:00 with u = 2.5 gives E when SUNNY and F when CLOUDY.
                    switch (Weather)
                    {
                        case WEATHER.SUNNY:
                            result = STABILITY.E;
                            break;
                        case WEATHER.CLOUDY:
                            result = STABILITY.F;
                            break;
                        default:
                            throw new Exception("Invalid Weather");
                    }
                }
                else if (u >= 3 && u < 4)
                {
                    switch (Weather)
                    {
                        case WEATHER.SUNNY:
                            result = STABILITY.D;
                            break;
                        case WEATHER.CLOUDY:
                            result = STABILITY.E;
                            break;
                        default:
                            throw new Exception("Invalid Weather");
                    }
                }
                else if (u >= 4 && u < 6)
                {
                    // From 4 m/s upwards the night class is D for either weather value.
                    switch (Weather)
                    {
                        case WEATHER.SUNNY:
                            result = STABILITY.D;
                            break;
                        case WEATHER.CLOUDY:
                            result = STABILITY.D;
                            break;
                        default:
                            throw new Exception("Invalid Weather");
                    }
                }
                else
                {
                    switch (Weather)
                    {
                        case WEATHER.SUNNY:
                            result = STABILITY.D;
                            break;
                        case WEATHER.CLOUDY:
                            result = STABILITY.D;
                            break;
                        default:
                            throw new Exception("Invalid Weather");
                    }
                }
            }
            return result;
        }
    }
}

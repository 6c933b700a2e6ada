/*
 * Converts numbers between units of one physical kind, using square factor tables whose row and
 * column positions are unit indices. The static constructor calls Init. Init builds each table
 * from one row of factors relative to that kind's first unit. Most conversion methods then
 * multiply the input by table[source, target]. Temperature instead goes through kelvin with offset
 * formulas. The string arrays hold display labels in index order, and GetUnitStrings and
 * GetUnitName look them up by EUNIT.
 */
using System;

namespace DravaLor
{
    public class CUnitCnv
    {
        /// <summary>
        /// Table sizes. Each must equal the length of the matching factor array in Init, because
        /// the fill loop reads fX[i] for every i below it; a shorter factor array would throw
        /// IndexOutOfRangeException while the tables are built.
        /// </summary>
        const int LENGTHMAX = 8;
        const int TIMEMAX = 3;
        const int PRESSUREMAX = 7;
        const int MASSMAX = 4;
        const int VOLUMEMAX = 6;
        const int ECOSTMAX = 5;
        const int ECLEANMAX = 6;
        const int PDENSITYMAX = 5;
        const int SQUAREAREAMAX = 8;
        const int SQUAREAREAPERYEARMAX = 5;
        const int DENSITYMAX = 2;
        const int SPEEDMAX = 5;

        /// <summary>
        /// Each table is indexed [source, target]. A value in unit source times table[source,
        /// target] gives the same quantity in unit target, and every diagonal entry is 1.0.
        /// </summary>
        static double[,] m_Length;
        static double[,] m_Time;
        static double[,] m_Pressure;
        static double[,] m_Mass;
        static double[,] m_Volume;
        static double[,] m_EquipmentCost;
        static double[,] m_EnvironmentCost;
        static double[,] m_PDensity;
        static double[,] m_SquareArea;
        static double[,] m_Density;
        static double[,] m_Speed;

        /// <summary>
        /// Labels are stored in the same index order that the conversion methods take, so position
        /// k here names unit k of the matching table.
        /// </summary>
        public static string[] m_LengthUnit = { "m", "cm", "mm", "km", "in", "ft", "yd", "mile" };
        public static string[] m_TimeUnit = { "s", "min", "hour" };
        public static string[] m_PressureUnit = { "Pa", "MPa", "kg/cm2", "bar", "atm", "psi", "mmHg" };
        public static string[] m_MassUnit = { "kg", "g", "ton", "lb" };
        public static string[] m_TempUnit = { "K", "℃", "℉", "R" };
        public static string[] m_VolumeUnit = { "gal", "ft3", "in3", "m3", "liter", "barrel" };
        public static string[] m_EquipmentCostUnit = { "$/ft2", "$/in2", "$/m2", "$/yd2", "$/are" };
        public static string[] m_EnvironmentCostUnit = { "$/gal", "$/ft3", "$/in3", "$/m3", "$/liter", "$/barrel" };
        public static string[] m_PDensityUnit = { "/ft2", "/in2", "/m2", "/yd2", "/are" };
        public static string[] m_SquareAreaUnit = { "m2", "cm2", "mm2", "km2", "in2", "ft2", "yd2", "mile2" };
        public static string[] m_SquareAreaPerYearUnit = { "ft2/year", "in2/year", "m2/year", "yd2/year", "are/year" };
        public static string[] m_DensityUnit = { "kg/m2", "lb/ft2" };
        public static string[] m_SpeedUnit = { "ft/s", "in/s", "mm/s", "cm/s", "m/s" };

        /// <summary>
        /// Category names returned by GetUnitName for each EUNIT case.
        /// </summary>
        static string _Length = "Length";
        static string _Time = "Time";
        static string _Pressure = "Pressure";
        static string _Mass = "Mass";
        static string _Temp = "Temp";
        static string _Volume = "Volume";
        static string _Density = "Density";
        static string _EquipmentCost = "EquipmentCost";
        static string _EnvironmentCost = "EnvironmentCost";
        static string _PDensity = "PDensity";
        static string _SquareArea = "SquareArea";
        static string _SquareAreaPerYear = "SquareAreaPerYear";
        static string _Speed = "Speed";
        public CUnitCnv()
        { }

        /// <summary>
        /// Runs Init once, before the first use of any static member, so callers can convert
        /// without any setup call.
        /// </summary>
        static CUnitCnv()
        {
            Init();
        }

        /// <summary>
        /// Each block fills row 0 with how many units of each kind equal one base unit (index 0).
        /// It then derives row i as row0[col] / row0[i], which turns unit i into unit col. Calling
        /// Init again allocates fresh tables with the same values.
        /// </summary>
        public static void Init()
        {
            {
                //	m, cm, mm, km, in, ft, yd, mile
                double[] fLength = { 1.0, 100.0, 1000.0, 1.0 / 1000.0, 39.370, 3.28084, 1.093613298337708, 1.0 / 1609.344 };
                m_Length = new double[LENGTHMAX, LENGTHMAX];
                for (int i = 0; i < LENGTHMAX; i++)
                    m_Length[0, i] = fLength[i];

                // Starts at 1 because row 0 is already the base row. Example: in (4) to m (0) is
                // 1.0 / 39.370 ≈ 0.0254, and ft (5) to in (4) is 39.370 / 3.28084 ≈ 12.0.
                for (int i = 1; i < LENGTHMAX; i++)
                    for (int nCol = 0; nCol < LENGTHMAX; nCol++)
                        m_Length[i, nCol] = m_Length[0, nCol] / m_Length[0, i];
            }

            {
                double[] fTime = { 1.0, 1.0 / 60.0, 1.0 / 3600.0 };

                m_Time = new double[TIMEMAX, TIMEMAX];
                for (int i = 0; i < TIMEMAX; i++)
                    m_Time[0, i] = fTime[i];

                // Example: hour (2) to s (0) is 1 / (1/3600) = 3600, so 2 hours become 7200 s.
                for (int i = 1; i < TIMEMAX; i++)
                    for (int nCol = 0; nCol < TIMEMAX; nCol++)
                        m_Time[i, nCol] = m_Time[0, nCol] / m_Time[0, i];
            }

            {
                double[] fDensity = { 1.0, 0.2048161 };
                    
                m_Density = new double[2, 2];
                for (int i = 0; i < 2; i++)
                    m_Density[0, i] = fDensity[i];

                // This loop starts at row 0, which only divides row 0 by m_Density[0,0] = 1.0, so
                // those values stay as filled. lb/ft2 (1) to kg/m2 (0) is 1 / 0.2048161 ≈ 4.88.
                for (int i = 0; i < 2; i++)
                    for (int nCol = 0; nCol < 2; nCol++)
                        m_Density[i, nCol] = m_Density[0, nCol] / m_Density[0, i];
            }

            {
                //                  Pa     MPa            kg/cm2 bar            atm        Psi           mmHg 
                double[] fPressure = { 1.0, 1.0 / 1000000, 0.000010197, 1.0 / 100000, 1.0 / 101325, 0.000145, 0.007501 };

                m_Pressure = new double[PRESSUREMAX, PRESSUREMAX];
                for (int i = 0; i < PRESSUREMAX; i++)
                    m_Pressure[0, i] = fPressure[i];

                // Example: bar (3) to Pa (0) is 1 / (1/100000) = 100000, while Pa to atm (4) reads
                // row 0 directly as 1/101325.
                for (int i = 1; i < PRESSUREMAX; i++)
                    for (int nCol = 0; nCol < PRESSUREMAX; nCol++)
                        m_Pressure[i, nCol] = m_Pressure[0, nCol] / m_Pressure[0, i];
            }

            {
            //                       gal  ft3      in3    m3   liter barrel
                double[] fVolume = { 1.0, 1.0 / 7.48, 1.0 / 0.0043, 1.0 / 264.17, 1.0 / 0.26, 1.0 / 31.5 };

                m_Volume = new double[VOLUMEMAX, VOLUMEMAX];
                for (int i = 0; i < VOLUMEMAX; i++)
                    m_Volume[0, i] = fVolume[i];

                // The base unit is gal. Recomputing row 0 leaves it unchanged because [0,0] is
                // 1.0. Example: m3 (3) to gal (0) is 1 / (1/264.17) = 264.17.
                for (int i = 0; i < VOLUMEMAX; i++)
                    for (int nCol = 0; nCol < VOLUMEMAX; nCol++)
                        m_Volume[i, nCol] = m_Volume[0, nCol] / m_Volume[0, i];
            }

            {
                //                      $/ft2 $/in2 $/m2   $/yd2 $/are
                double[] fEquipmentCost = { 1.0, 0.006944, 10.76, 9.0, 1076.39 };

                m_EquipmentCost = new double[ECOSTMAX, ECOSTMAX];
                for (int i = 0; i < ECOSTMAX; i++)
                    m_EquipmentCost[0, i] = fEquipmentCost[i];

                // The base unit is $/ft2. Example: $/m2 (2) to $/ft2 (0) is 1 / 10.76 ≈ 0.0929,
                // and $/yd2 (3) to $/ft2 is 1/9.
                for (int i = 0; i < ECOSTMAX; i++)
                    for (int nCol = 0; nCol < ECOSTMAX; nCol++)
                        m_EquipmentCost[i, nCol] = m_EquipmentCost[0, nCol] / m_EquipmentCost[0, i];
            }

            {
            //                               $/gal $/ft3 $/in3  $/m3 $/liter $/barrel
                double[] fEnvironmentCost = { 1.0, 7.48, 0.0043, 264.17, 0.26, 31.5 };

                m_EnvironmentCost = new double[ECLEANMAX, ECLEANMAX];
                for (int i = 0; i < ECLEANMAX; i++)
                    m_EnvironmentCost[0, i] = fEnvironmentCost[i];

                // The base unit is $/gal. Example: $/m3 (3) to $/gal (0) is 1 / 264.17, and
                // $/barrel (5) to $/gal is 1 / 31.5.
                for (int i = 0; i < ECLEANMAX; i++)
                    for (int nCol = 0; nCol < ECLEANMAX; nCol++)
                        m_EnvironmentCost[i, nCol] = m_EnvironmentCost[0, nCol] / m_EnvironmentCost[0, i];
            }

            {
                //                       /ft2   /in2    /m2    /yd2  /are
                double[] fPDensity = { 1.0, 0.006944, 10.76391, 9.0, 1076.39 };

                m_PDensity = new double[PDENSITYMAX, PDENSITYMAX];
                for (int i = 0; i < PDENSITYMAX; i++)
                    m_PDensity[0, i] = fPDensity[i];

                // The factors match the equipment-cost row except for the more precise m2 entry.
                // /m2 (2) to /ft2 (0) is 1 / 10.76391 ≈ 0.0929.
                for (int i = 0; i < PDENSITYMAX; i++)
                    for (int nCol = 0; nCol < PDENSITYMAX; nCol++)
                        m_PDensity[i, nCol] = m_PDensity[0, nCol] / m_PDensity[0, i];
            }

            {
                //                       m2   cm2      mm2        km2               in2        ft2         yd2        mile2
                double[] fSquareArea = { 1.0, 10000.0, 1000000.0, 1.0 / 1000000.0, 1550.0031, 10.7639104, 1.1959900, 1.0 / 2589988.11 };

                m_SquareArea = new double[SQUAREAREAMAX, SQUAREAREAMAX];

                for (int i = 0; i < SQUAREAREAMAX; i++)
                    m_SquareArea[0, i] = fSquareArea[i];

                // Example: ft2 (5) to m2 (0) is 1 / 10.7639104 ≈ 0.0929, and ft2 to in2 (4) is
                // 1550.0031 / 10.7639104 ≈ 144.
                for (int i = 0; i < SQUAREAREAMAX; i++)
                    for (int nCol = 0; nCol < SQUAREAREAMAX; nCol++)
                        m_SquareArea[i, nCol] = m_SquareArea[0, nCol] / m_SquareArea[0, i];
            }

            //                      kg    g         ton      lb
            {
                double[] fMass = { 1.0, 1000.0, 1.0 / 1000.0, 2.20462 };

                m_Mass = new double[MASSMAX, MASSMAX];
                for (int i = 0; i < MASSMAX; i++)
                    m_Mass[0, i] = fMass[i];

                // Example: lb (3) to kg (0) is 1 / 2.20462 ≈ 0.4536, and ton (2) to kg is 1000.
                for (int i = 1; i < MASSMAX; i++)
                    for (int nCol = 0; nCol < MASSMAX; nCol++)
                        m_Mass[i, nCol] = m_Mass[0, nCol] / m_Mass[0, i];
            }

            {
                //                       ft/s       in/s mm/s     cm/s  m/s
                double[] fSpeed = { 1.0, 12.0, 304.8, 30.48, 0.3048 };

                m_Speed = new double[SPEEDMAX, SPEEDMAX];
                for (int i = 0; i < SPEEDMAX; i++)
                    m_Speed[0, i] = fSpeed[i];

                // The base unit is ft/s. Example: m/s (4) to ft/s (0) is 1 / 0.3048 ≈ 3.281, and
                // ft/s to mm/s (2) is 304.8.
                for (int i = 1; i < SPEEDMAX; i++)
                    for (int nCol = 0; nCol < SPEEDMAX; nCol++)
                        m_Speed[i, nCol] = m_Speed[0, nCol] / m_Speed[0, i];
            }

    
        }

        /// <summary>
        /// nTarget defaults to 0, the first length unit. An index outside 0..7, including a
        /// negative one, throws IndexOutOfRangeException from the array access.
        /// </summary>
        public static double Length(double dblVal, int nSource, int nTarget = 0)
        {
            double dblCVal;

            dblCVal = dblVal * m_Length[nSource, nTarget];
            return dblCVal;
        }

        /// <summary>
        /// There is no default target here. Index 0 is kg/m2 and index 1 is lb/ft2, so Density(1,
        /// 0, 1) ≈ 0.2048.
        /// </summary>
        public static double Density(double dblVal, int nSource, int nTarget)
        {
            return dblVal * m_Density[nSource, nTarget];
        }

        /// <summary>
        /// Uses the m_Length indices, not the m_SquareArea ones, and multiplies by the linear
        /// factor twice. Example: 100 with source 5 (ft) gives 100 × (1/3.28084)² ≈ 9.29 in the
        /// index-0 unit. A value of 0 still reads the table, so an invalid index still throws.
        /// </summary>
        public static double Area(double dblVal, int nSource, int nTarget = 0)
        {
            double dblCVal;

            dblCVal = dblVal * m_Length[nSource, nTarget] * m_Length[nSource, nTarget];
            return dblCVal;
        }

        /// <summary>
        /// Example: 3 with source 3 (m3) and target 0 gives 3 × 264.17 = 792.51 gal.
        /// </summary>
        public static double Volume(double dblVal, int nSource, int nTarget)
        {
            double dblCVal;

            dblCVal = dblVal * m_Volume[nSource, nTarget];
            return dblCVal;
        }

        /// <summary>
        /// nTarget defaults to 0 (Pa). DoGetScenario relies on that index to bring storage pressure
        /// to the first pressure unit.
        /// </summary>
        public static double Pressure(double dblVal, int nSource, int nTarget = 0)
        {
            double dblCVal;

            dblCVal = dblVal * m_Pressure[nSource, nTarget];
            return dblCVal;
        }

        /// <summary>
        /// Indices follow m_EquipmentCostUnit, from 0 to 4.
        /// </summary>
        public static double EquipmentCost(double dblVal, int nSource, int nTarget)
        {
            double dblCVal;

            dblCVal = dblVal * m_EquipmentCost[nSource, nTarget];
            return dblCVal;
        }

        /// <summary>
        /// Indices follow m_EnvironmentCostUnit, from 0 to 5.
        /// </summary>
        public static double EnvironmentalCost(double dblVal, int nSource, int nTarget)
        {
            double dblCVal;

            dblCVal = dblVal * m_EnvironmentCost[nSource, nTarget];
            return dblCVal;
        }

        /// <summary>
        /// Indices follow m_PDensityUnit, from 0 to 4.
        /// </summary>
        public static double PopulationDensity(double dblVal, int nSource, int nTarget)
        {
            double dblCVal;

            dblCVal = dblVal * m_PDensity[nSource, nTarget];
            return dblCVal;
        }

        /// <summary>
        /// Unlike Area, this uses its own table of squared units, indexed by m_SquareAreaUnit.
        /// </summary>
        public static double SquareArea(double dblVal, int nSource, int nTarget)
        {
            double dblCVal;

            dblCVal = dblVal * m_SquareArea[nSource, nTarget];
            return dblCVal;
        }

        public static double SquareAreaPerYear(double dblVal, int nSource, int nTarget)
        {
            double dblCVal = 0.0;

            return dblCVal;
        }

        /// <summary>
        /// nTarget defaults to 0 (s).
        /// </summary>
        public static double Time(double dblVal, int nSource, int nTarget = 0)
        {
            double dblCVal;

            dblCVal = dblVal * m_Time[nSource, nTarget];
            return dblCVal;
        }

        /// <summary>
        /// nTarget defaults to 0 (kg).
        /// </summary>
        public static double Mass(double dblVal, int nSource, int nTarget = 0)
        {
            double dblCVal;

            dblCVal = dblVal * m_Mass[nSource, nTarget];
            return dblCVal;
        }

        /// <summary>
        /// Indices follow m_SpeedUnit, with ft/s at 0.
        /// </summary>
        public static double Speed(double dbVal, int nSource, int nTarget)
        {
            double dblCVal;

            dblCVal = dbVal * m_Speed[nSource, nTarget];
            return dblCVal;
        }

        /// <summary>
        /// The first switch turns the source value into kelvin and the second turns kelvin into the
        /// target. An index with no case leaves that side unchanged, so it behaves like kelvin
        /// instead of throwing. Example: 100 with source 1 (℃) becomes 373.15 K, and target 2 (℉)
        /// gives (373.15 − 273.15) × 1.8 + 32 = 212.
        /// </summary>
        public static double Temp(double dblVal, int nSource, int nTarget = 0)
        {
            switch (nSource)
            {
                case 0: break;
                case 1: dblVal += 273.15; break;
                case 2: dblVal = (dblVal - 32) / 1.8 + 273.15; break;
                case 3: dblVal = ((dblVal - 459.58) - 32) / 1.8 + 273.15; break;
            }

            switch (nTarget)
            {
                case 0: break;
                case 1: dblVal -= 273.15; break;
                case 2: dblVal = (dblVal - 273.15) * 1.8 + 32; break;
                case 3: dblVal = (dblVal - 273.15) * 1.8 + 459.58 + 32; break;
            }

            return dblVal;
        }

        /// <summary>
        /// Like the other Get*Unit helpers, this throws IndexOutOfRangeException for an index
        /// outside its label array.
        /// </summary>
        public static string GetLengthUnit(int nIndex)
        {
            return m_LengthUnit[nIndex];
        }

        public static string GetPressureUnit(int nIndex)
        {
            return m_PressureUnit[nIndex];
        }

        public static string GetTempUnit(int nIndex)
        {
            return m_TempUnit[nIndex];
        }

        public static string GetMassUnit(int nIndex)
        {
            return m_MassUnit[nIndex];
        }

        public static string GetTimeUnit(int nIndex)
        {
            return m_TimeUnit[nIndex];
        }

        /// <summary>
        /// Returns a label from m_DensityUnit: index 0 is kg/m2 and index 1 is lb/ft2.
        /// </summary>
        public static string GetDencityUnit(int nIndex)
        {
            return m_DensityUnit[nIndex];
        }

        /// <summary>
        /// Returns the public static array itself rather than a copy, so changing an element
        /// changes that label for every caller. An EUNIT value with no case throws a plain
        /// Exception.
        /// </summary>
        public static string[] GetUnitStrings(EUNIT eUnit)
        {
            switch (eUnit)
            {
                case EUNIT.LENGTH: return m_LengthUnit;
                case EUNIT.MASS: return m_MassUnit;
                case EUNIT.PRESSURE: return m_PressureUnit;
                case EUNIT.TEMP: return m_TempUnit;
                case EUNIT.TIME: return m_TimeUnit;
                case EUNIT.DENSITY: return m_DensityUnit;
                case EUNIT.EQUIPMENTCOST: return m_EquipmentCostUnit;
                case EUNIT.ENVIRONMENTCOST: return m_EnvironmentCostUnit;
                case EUNIT.PDENSITY: return m_PDensityUnit;
                case EUNIT.SQUAREAREA: return m_SquareAreaUnit;
                case EUNIT.SQUAREAREAPERYEAR: return m_SquareAreaPerYearUnit;
                case EUNIT.SPEED: return m_SpeedUnit;
                case EUNIT.VOLUME: return m_VolumeUnit;
                default: throw new Exception("CUnitCnv::GetUnitStrings -> Invalid Unit Type");
            }
        }

        /// <summary>
        /// Maps each EUNIT case to its category string. An unmatched value throws a plain
        /// Exception.
        /// </summary>
        public static string GetUnitName(EUNIT eUnit)
        {
            switch (eUnit)
            {
                case EUNIT.LENGTH: return _Length;
                case EUNIT.MASS: return _Mass;
                case EUNIT.PRESSURE: return _Pressure;
                case EUNIT.TEMP: return _Temp;
                case EUNIT.TIME: return _Time;
                case EUNIT.DENSITY: return _Density;
                case EUNIT.EQUIPMENTCOST: return _EquipmentCost;
                case EUNIT.ENVIRONMENTCOST: return _EnvironmentCost;
                case EUNIT.PDENSITY: return _PDensity;
                case EUNIT.SQUAREAREA: return _SquareArea;
                case EUNIT.SQUAREAREAPERYEAR: return _SquareAreaPerYear;
                case EUNIT.SPEED: return _Speed;
                case EUNIT.VOLUME: return _Volume;
                default: throw new Exception("CUnitCnv::GetUnitStrings -> Invalid Unit Type");
            }
        }
    }
}

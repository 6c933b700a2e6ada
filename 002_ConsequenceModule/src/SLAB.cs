/*
 * Runs a dispersion calculation through the external program SLABApp.exe. GetContour gathers
 * source and weather parameters, writes them one per line to SLAB.PARAM in the application base
 * directory, starts the program and waits for it. It then copies the contour from SLABResult.json
 * into the caller's array and deletes that file. GetDistance calls GetContour for one
 * concentration and returns the last point of the first row. Both files sit at fixed paths, so
 * concurrent calls share them.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.IO;
using Newtonsoft.Json;

namespace ConsequenceModule
{
    public class CSLAB : CEffect
    {
        [DllImport("SLAB32.DLL", EntryPoint = "SLAB32")]
        private static extern System.Int32 SLAB32(
            System.Single[,] Arr,
            System.Int32 IDSPL_I,
            System.Single WMS_I,
            System.Single CPS_I,
            System.Single TBP_I,
            System.Single CMED0_I,
            System.Single DHE_I,
            System.Single CPSL_I,
            System.Single RHOSL_I,
            System.Single TS_I,
            System.Single QS_I,
            System.Single AS_I,
            System.Single TSD_I,
            System.Single HS_I,
            System.Single TAV_I,
            System.Single TA_I,
            System.Single UA_I,
            System.Single RH_I,
            System.Single Z_I,
            System.Single STAB_I,
            System.Single CVLOC_I);

        private CAMaterial _Material;
        private double _Qm;
        private double _TotalMass;

        /// <summary>流出持续时间</summary>
        private double _TSD;
        private double _LiquidFraction;
        private double _H;
        private double _ReleaseArea;
        private bool _HasPool;

        /// <summary>
        /// Only stores its arguments; all the work happens in GetContour.
        /// </summary>
        public CSLAB(CAMaterial M, bool HasPool, double Qm, double TotalMass, double TSD, double LiquidFraction, double ReleaseArea, double H, CEnvironment Env) : base(Env)
        {
            _Material = M;
            _HasPool = HasPool;
            _Qm = Qm;
            _LiquidFraction = LiquidFraction;
            _H = H;
            _ReleaseArea = ReleaseArea;
            _TotalMass = TotalMass;
            _TSD = TSD;
        }

        public int GetContour(double ppm, float[,] Data)
        {            
            // The material's T is moved to BP so the properties below are evaluated at the boiling
            // point, then restored from a float copy. The shared CAMaterial is changed in the
            // meantime.
            float TA = (float)this._Material.T;
            this._Material.T = this._Material.BP;
           
            float MW = (float)(this._Material.MW / 1000.0);
            float CPS = (float)this._Material.CpV;
            float TBP = (float)this._Material.BP;
            float DHE = (float)this._Material.HV;
            float CPSL = (float)this._Material.CpL;
            float RHOSL = (float)this._Material.LD;
            this._Material.T = TA;

            int IDSPL;
            if (_HasPool)
                IDSPL = 1;
            else
                IDSPL = 2;
            float QS = (float)_Qm;
            float AS = (float)_TotalMass;
            float CMED0 = (float)0;
            float HS = (float)_H;
            float AreaSourceEmission = (float)_ReleaseArea;
            float TSD = (float)_TSD;
            // Capped at 180 whatever TSD is.
            float TempReleaseTime = (float)Math.Min(TSD, 180);
            float[] A = new float[6] { 1, 2, 3, 4, 5, 6 };

            float TAV = (float)(m_Env.Ta);
            float UA = (float)m_Env.u;
            float RH = (float)m_Env.RH;
            // Zero-based index of the stability letter: 'A' gives 0 and STAB 1, and 'F' gives 5
            // and STAB 6. A letter past F would index outside A's six entries.
            int pos = m_Env.Stability.ToString()[0] - 0x41; //=A

            //Z : Surface Roughness： 表面粗さ (cm)
            float Z;
            if (m_Env.AreaType == AREATYPE.URBAN)
                Z = (float)14;
            else
                Z = (float)1;

            float STAB = (float)A[pos];

            // A pool release starts at height 0, so with the 0.1 added below HS becomes 0.1. Other
            // releases use H + 0.1.
            if (_HasPool)
                HS = (float)0;
 
            HS += (float)(0.1); //SLABの都合で、最低0.1 ingtの事。0.0の場合、すごく時間がかかります

            // Values are written one per line in a fixed order. The line after RHOSL holds the
            // material temperature, while TAV holds the ambient temperature.
            string path = AppDomain.CurrentDomain.BaseDirectory + "SLAB.PARAM";
            StreamWriter sw= new StreamWriter(path);
            sw.WriteLine(IDSPL);
            sw.WriteLine(MW); 
            sw.WriteLine(CPS); 
            sw.WriteLine(TBP); 
            sw.WriteLine(CMED0);
            sw.WriteLine(DHE); 
            sw.WriteLine(CPSL); 
            sw.WriteLine(RHOSL); 
            sw.WriteLine(TA); 
            sw.WriteLine(QS);
            sw.WriteLine(AreaSourceEmission); 
            sw.WriteLine(TSD); 
            sw.WriteLine(HS);
            sw.WriteLine(TempReleaseTime); 
            sw.WriteLine(TAV); 
            sw.WriteLine(UA); 
            sw.WriteLine(RH); 
            sw.WriteLine(Z); 
            sw.WriteLine(STAB);
            sw.WriteLine(ppm);
            sw.Close();

            System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo();
            info.UseShellExecute = false;
            info.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            info.FileName = AppDomain.CurrentDomain.BaseDirectory + "SLABApp.exe";
            info.CreateNoWindow = true;
            info.RedirectStandardInput = false;
            info.RedirectStandardOutput = false;
            
            System.Diagnostics.Process p = System.Diagnostics.Process.Start(info);
            // Blocks until the program exits, with no time limit.
            p.WaitForExit();

            string strResult = AppDomain.CurrentDomain.BaseDirectory + "SLABResult.json";

            // A missing result file, or a result with Count 0, gives 0.
            if (File.Exists(strResult))
            {
                string s = File.ReadAllText(strResult);
                SLABResult result = JsonConvert.DeserializeObject<SLABResult>(s);
                if (result.Count == 0) return 0;

                // Copies only as far as Data's own dimensions, so result.Data must be at least
                // that large in both directions.
                for (int i = 0; i < Data.GetLength(0); i++)
                {
                    for (int j = 0; j < Data.GetLength(1); j++)
                    {
                        Data[i, j] = result.Data[i, j];
                    }
                }
                    
                // Deleting the file stops a later call from reading this run's result if the
                // program writes none.
                File.Delete(strResult);

                return result.Count;
            }
            else
                return 0;
        }

        public double GetDistance(double ppm)
        {
            // The buffer is 5 rows by 61 points. Count is clamped to 61 so the index stays in
            // range, and Data[0, Count-1] is returned as the distance.
            float[,] Data = new float[5, 61];
            int Count = GetContour(ppm, Data);
            if (Count == 0) return 0;
            if (Count > 61) Count = 61;
            float dist = Data[0, Count-1];
            return dist;
        }
    }

    /// <summary>
    /// Shape of SLABResult.json as read by Json.NET: a point count and a two-dimensional float
    /// array.
    /// </summary>
    public class SLABResult
    {
        public int Count { get; set; }
        public float[,] Data { get; set; }
    }
}

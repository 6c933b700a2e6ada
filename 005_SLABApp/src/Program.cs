/*
 * Reads twenty newline-separated values from SLAB.PARAM next to the executable and passes them to
 * the native SLAB32 routine, along with a 5×61 float array for it to fill. It then writes the
 * routine's return value and the array to SLABResult.json and deletes the parameter file.
 */
using System;
using System.IO;
using Newtonsoft.Json;

namespace SLABApp {
    class Program {
        [System.Runtime.InteropServices.DllImport("SLAB32.DLL", EntryPoint = "SLAB32")]
        private static extern Int32 SLAB32(float[,] Arr, Int32 idspl_i, float wms_i,
            float cps_i, float tbp_i, float cmed0_i, float dhe_i, float cpsl_i,
            float rhosl_i, float ts_i, float qs_i, float As_i, float tsd_i,
            float hs_i, float tav_i, float ta_i, float ua_i, float rh_i,
            float z_i, float stab_i, float cvloc_i);

        static void Main(string[] args) {
            string paramFile = AppDomain.CurrentDomain.BaseDirectory + "SLAB.PARAM";
            StreamReader fp = new StreamReader(paramFile);
            string text = fp.ReadToEnd();
            // Values are read by position. Fewer than twenty lines throws, and extra lines are
            // ignored. A trailing '\r' from CRLF line endings is tolerated because float.Parse
            // allows trailing whitespace.
            string[] tokens = text.Split('\n');
            fp.Close();

            // The array's shape of 5 rows by 61 columns is fixed here. The JSON output keeps it as
            // five nested arrays of 61 values.
            float[,] Arr = new float[5, 61];
            int idsplI = Int32.Parse(tokens[0]);
            float wmsI = float.Parse(tokens[1]);
            float cpsI = float.Parse(tokens[2]);
            float tbpI = float.Parse(tokens[3]);
            float cmed0I = float.Parse(tokens[4]);
            float dheI = float.Parse(tokens[5]);
            float cpslI = float.Parse(tokens[6]);
            float rhoslI = float.Parse(tokens[7]);
            float tsI = float.Parse(tokens[8]);
            float qsI = float.Parse(tokens[9]);
            float AsI = float.Parse(tokens[10]);
            float tsdI = float.Parse(tokens[11]);
            float hsI = float.Parse(tokens[12]);
            float tavI = float.Parse(tokens[13]);
            float taI = float.Parse(tokens[14]);
            float uaI = float.Parse(tokens[15]);
            float rhI = float.Parse(tokens[16]);
            float zI = float.Parse(tokens[17]);
            float stabI = float.Parse(tokens[18]);
            float cvlocI = float.Parse(tokens[19]);

            // Only the last value is rescaled before the call; for example, a token of 5000 is
            // passed as 0.005.
            int idsplO = SLAB32(Arr, idsplI, wmsI, cpsI, tbpI, cmed0I, dheI, cpslI, rhoslI, tsI, qsI, AsI, tsdI, hsI, tavI,
                taI, uaI, rhI, zI, stabI, (float)(cvlocI / 1000000.0));

            SLABResult result = new SLABResult { Count = idsplO, Data = Arr };
            string json = JsonConvert.SerializeObject(result);
            File.WriteAllText(AppDomain.CurrentDomain.BaseDirectory + "SLABResult.json", json);

            // The delete runs only after the JSON is written, so any earlier exception leaves
            // SLAB.PARAM in place.
            File.Delete(paramFile);
        }
    }

    /// <summary>
    /// The property names Count and Data become the keys in SLABResult.json.
    /// </summary>
    public class SLABResult {
        private int _count;
        private float[,] _data;

        public int Count { get => _count; set => _count = value; }
        public float[,] Data { get => _data; set => _data = value; }
    }
}

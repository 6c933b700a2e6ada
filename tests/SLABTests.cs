/*
 * Drives the dense-gas dispersion path in two ways. The first is the consequence module's CSLAB
 * effect, run in a separate AppDomain based on the output folder. The second starts SLABApp.exe
 * directly on a parameter file. Both depend on the shared Output path. A successful run removes
 * SLAB.PARAM and leaves SLABResult.json beside the executable. A failed run leaves the parameter
 * file and writes no result.
 */
using System;
using System.Diagnostics;
using System.IO;
using ConsequenceModule;
using Xunit;

namespace Tests
{
    public class SLABTests
    {
        /// <summary>
        /// Trimming and then appending gives exactly one closing separator, whether or not the
        /// domain's base directory already had one.
        /// </summary>
        static readonly string Output = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;

        // runs in a domain based on the output folder: CSLAB starts BaseDirectory + "SLABApp.exe", and the
        // xunit domain's base directory lacks its closing separator under Mono
        public class DenseGas : MarshalByRefObject
        {
            /// <summary>
            /// Each call builds a fresh chlorine vapour scenario, so successive calls differ only
            /// in the forced release rate.
            /// </summary>
            public double Distance(double Rate, out bool IsDense)
            {
                var S = ConsequenceModuleTests.Scenario(ConsequenceModuleTests.Chlorine(), PHASE.VAPOR, ReleaseType.USER_DEFINE);
                S.ForceReleaseRate = Rate;
                PHASE Phase = PHASE.VAPOR;
                var Slab = (CSLAB)S.GetEffect(EFFECT_TYPE.TOXIC, ref Phase);
                IsDense = S.IsDense;
                return Slab.GetDistance(3);
            }
        }

        [Fact]
        public void DenseGasDistanceGrowsWithReleaseRate()
        {
            // The new domain's base is Output, so CSLAB finds SLABApp.exe there. It is unloaded in
            // finally even when an assertion fails.
            var Domain = AppDomain.CreateDomain("SLAB", null, new AppDomainSetup { ApplicationBase = Output });
            try
            {
                // DenseGas derives from MarshalByRefObject, so Job is a proxy: Distance runs
                // inside the new domain and IsDense comes back across it.
                var Job = (DenseGas)Domain.CreateInstanceAndUnwrap(typeof(DenseGas).Assembly.FullName, typeof(DenseGas).FullName);
                bool IsDense;
                double Small = Job.Distance(0.1, out IsDense);
                Assert.True(IsDense);
                double Large = Job.Distance(1, out IsDense);
                Assert.InRange(Small, 100, 10000);
                // Ten times the release rate must give more than twice the distance.
                Assert.True(Large > Small * 2);
                // CSLAB's run must not leave its parameter file behind.
                Assert.False(File.Exists(Output + "SLAB.PARAM"));
            }
            finally
            {
                AppDomain.Unload(Domain);
            }
        }

        static int RunSLABApp(params string[] Lines)
        {
            File.WriteAllLines(Output + "SLAB.PARAM", Lines);
            var P = Process.Start(new ProcessStartInfo(Output + "SLABApp.exe") { UseShellExecute = false, RedirectStandardError = true });
            // Standard error is drained before WaitForExit, so the child cannot block on a full
            // pipe while the test waits for it to exit.
            P.StandardError.ReadToEnd();
            P.WaitForExit();
            return P.ExitCode;
        }

        [Fact]
        public void SLABAppAnswersOneParameterFile()
        {
            string Result = Output + "SLABResult.json";
            // chlorine, 1 kg/s from 0.1 m, 25 C, 1.5 m/s, town roughness, stability F, 3 ppm
            Assert.Equal(0, RunSLABApp("2", "0.0709", "480", "239.1", "0", "288000", "926", "1560", "298.15", "1", "0.00785",
                "600", "0.1", "180", "298.15", "1.5", "50", "14", "6", "3"));
            // A successful run consumes the parameter file.
            Assert.False(File.Exists(Output + "SLAB.PARAM"));
            var R = Newtonsoft.Json.JsonConvert.DeserializeObject<SLABResult>(File.ReadAllText(Result));
            File.Delete(Result);
            // Of the 61 result points, the last one has concentration row 1 at the 3 ppm target
            // (3e-6). Row 0 at that point lies between 1000 and 10000.
            Assert.Equal(61, R.Count);
            Assert.InRange(R.Data[0, 60], 1000, 10000);
            Assert.Equal(3e-6, R.Data[1, 60], 8);

            // A file of only three lines must fail. The test then deletes the leftover parameter
            // file so that later runs start clean.
            Assert.NotEqual(0, RunSLABApp("2", "0.0709", "480"));
            Assert.True(File.Exists(Output + "SLAB.PARAM"));
            Assert.False(File.Exists(Result));
            File.Delete(Output + "SLAB.PARAM");
        }
    }
}

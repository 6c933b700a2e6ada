/*
 * Builds DIPPR property rows for three substances, wraps each as a single-component material and
 * places it in a scenario with fixed weather and a fixed vessel. The tests then call the
 * scenario's release-rate, effect and dispersion methods and compare the results with hand-worked
 * values. Many of them find the distance to a threshold and read the effect back at that distance,
 * so GetDistance and GetValue or GetConc must invert each other. GetEffect writes the release
 * phase and DispersionQ, so later assertions read state left by that call.
 */
using System;
using ConsequenceModule;
using ConsequenceModule.Material;
using DB;
using Xunit;

namespace Tests
{
    public class ConsequenceModuleTests
    {
        // DIPPR rows (Perry's correlations): VP eq 101 Pa, LD eq 105 kmol/m3, HV eq 106 J/kmol, CpL eq 100, CpV eq 107 J/kmol K
        internal static DIPPR Propane()
        {
            // The SV fields are zero, so no second virial coefficient is set unless a test changes
            // them.
            return new DIPPR { MW = 44.096, BP = 231.11, Tc = 369.83, Pc = 4.248e6, HC = 2.0431e9, LFL = 2.1, UFL = 9.5,
                VPEq = 101, VPa = 59.078, VPb = -3492.6, VPc = -6.0669, VPd = 1.0919e-5, VPe = 2,
                LDEq = 105, LDa = 1.3757, LDb = 0.27453, LDc = 369.83, LDd = 0.29359, LDe = 0,
                HVEq = 106, HVa = 2.9209e7, HVb = 0.78237, HVc = -0.77319, HVd = 0.39246, HVe = 0,
                CpLEq = 100, CpLa = 98000, CpLb = 0, CpLc = 0, CpLd = 0, CpLe = 0,
                CpVEq = 107, CpVa = 0.5192e5, CpVb = 1.9245e5, CpVc = 1.6265e3, CpVd = 1.168e5, CpVe = 723.6,
                SVEq = 0, SVa = 0, SVb = 0, SVc = 0, SVd = 0, SVe = 0 };
        }

        internal static DIPPR Chlorine()
        {
            // HC is 0 and no flammability limits are set; only the gas-line test uses this row.
            return new DIPPR { MW = 70.906, BP = 239.12, Tc = 417.15, Pc = 7.711e6, HC = 0,
                VPEq = 101, VPa = 71.334, VPb = -3855, VPc = -8.5171, VPd = 0.012378, VPe = 1,
                LDEq = 105, LDa = 2.23, LDb = 0.27645, LDc = 417.15, LDd = 0.2926, LDe = 0,
                HVEq = 106, HVa = 3.068e7, HVb = 0.8458, HVc = -0.9001, HVd = 0.453, HVe = 0,
                CpLEq = 100, CpLa = 63936, CpLb = 46.35, CpLc = -0.1623, CpLd = 0, CpLe = 0,
                CpVEq = 107, CpVa = 0.29142e5, CpVb = 0.09176e5, CpVc = 0.949e3, CpVd = 0.1003e5, CpVe = 425,
                SVEq = 0, SVa = 0, SVb = 0, SVc = 0, SVd = 0, SVe = 0 };
        }

        internal static DIPPR Ammonia()
        {
            return new DIPPR { MW = 17.031, BP = 239.82, Tc = 405.65, Pc = 11.28e6, HC = 3.168e8,
                VPEq = 101, VPa = 90.483, VPb = -4669.7, VPc = -11.607, VPd = 0.017194, VPe = 1,
                LDEq = 105, LDa = 3.5383, LDb = 0.25443, LDc = 405.65, LDd = 0.2888, LDe = 0,
                HVEq = 106, HVa = 3.1523e7, HVb = 0.3914, HVc = -0.2289, HVd = 0.2309, HVe = 0,
                CpLEq = 100, CpLa = 80000, CpLb = 0, CpLc = 0, CpLd = 0, CpLe = 0,
                CpVEq = 107, CpVa = 0.3329e5, CpVb = 0.2679e5, CpVc = 2.036e3, CpVd = 0.3e5, CpVe = 882,
                SVEq = 0, SVa = 0, SVb = 0, SVc = 0, SVd = 0, SVe = 0 };
        }

        // a pure DIPPR material, its one component at 100 %, as 004 builds it
        static CAMaterial Material(DIPPR Row)
        {
            // MaterialType.DIPPR tells the material to use its DIPPRs list.
            var M = new CAMaterial { MaterialType = MaterialType.DIPPR };
            var D = DIPPRMaterial.GetMaterial(Row);
            // Ratio 100 gives the one component the whole share.
            D.Ratio = 100;
            M.DIPPRs.Add(D);
            return M;
        }

        // 004's worst-case weather (25 C, 1.5 m/s, F), a 6 t vessel at 25 C and 7.5 bar(g), 5 cm hole 2 m below the level
        internal static CScenarioManager Scenario(DIPPR Row, PHASE Phase, ReleaseType Type, AREATYPE Area = AREATYPE.URBAN)
        {
            return Scenario(Material(Row), Phase, Type, Area);
        }

        static CScenarioManager Scenario(CAMaterial M, PHASE Phase, ReleaseType Type, AREATYPE Area)
        {
            var S = new CScenarioManager("대안", new CEnvironment(298.15, 101325, 1.5, 0, 50, STABILITY.F, Area));
            // The vessel takes the material, temperature in K, gauge pressure in Pa (7.5e5 is 7.5
            // bar), mass in kg and the stored phase.
            S.Vessel = new CVessel(M, 298.15, 7.5e5, 6000, Phase, VESSEL_TYPE.TANK);
            S.ReleaseType = Type;
            // L is the pipe length used in the pipe friction factor. Cd 0.61 is the orifice
            // coefficient of the vessel leak model.
            S.H = 2; S.D = 0.05; S.L = 10; S.Cd = 0.61;
            // Etha is the same 0.03 fraction that the explosion test passes to CTNTVCE directly.
            S.Etha = 0.03;
            return S;
        }

        // propane liquid 491.05 kg/m3; hole area 0.0019635 m2; sqrt(2 (Pg/LD + 9.8 H)) = 55.62 m/s
        // pipe: Cd = 1/sqrt(1 + 4 f L/D + 1.5) = 0.3969 with f = (4 log10(3.7 D/0.000046))^-2
        // rupture: 004 gives the whole 6000 kg over 600 s as the rate (EvaluationPage.xaml.cs:1222-1223)
        [Theory]
        [InlineData(ReleaseType.VESSEL_LEAK, 32.71)]
        [InlineData(ReleaseType.PIPE_RUPTURE, 21.28)]
        [InlineData(ReleaseType.CATASTROPHIC, 10.0)]
        public void ReleaseRateOfEachModel(ReleaseType Type, double Expected)
        {
            PHASE Phase;
            var S = Scenario(Propane(), PHASE.LIQUID, Type);
            // Only the catastrophic model returns this forced rate. The two hole models ignore it,
            // as their expected values show.
            S.ForceReleaseRate = 6000 / 600.0;
            // Vessel leak: 0.61 × 0.0019635 × 491.05 × 55.62 = 32.71 kg/s. The pipe model replaces
            // 0.61 with 0.3969 and gives 21.28 kg/s.
            Assert.Equal(Expected, S.GetReleaseRate(out Phase), 2);
            Assert.Equal(PHASE.LIQUID, Phase);
        }

        // a gas line at atmospheric pressure releases nothing (the expansion-factor iteration did not end there)
        [Fact]
        public async System.Threading.Tasks.Task GasLineAtZeroGaugeReleasesNothing()
        {
            var S = Scenario(Chlorine(), PHASE.VAPOR, ReleaseType.PIPE_RUPTURE);
            S.Vessel = new CVessel(Material(Chlorine()), 298.15, 0, 6000, PHASE.VAPOR, VESSEL_TYPE.TANK);
            // The call runs on its own task, so a loop that never ends shows up as a failed
            // assertion and not as a hung test run.
            var Rate = System.Threading.Tasks.Task.Run(() => S.GetReleaseRate(out PHASE Phase));
            // WhenAny returns whichever task finishes first. The rate task must finish before the
            // 10 s delay does.
            Assert.Same(Rate, await System.Threading.Tasks.Task.WhenAny(Rate, System.Threading.Tasks.Task.Delay(10000)));
            Assert.Equal(0, Rate.Result);
        }

        // SV rho^2 + rho - P/RT = 0: with a positive second virial coefficient (0.1 m3/kmol) propane
        // vapour at 1 atm and 25 C is a little lighter than the ideal 1.802 kg/m3, not negative
        [Fact]
        public void VapourDensityTakesThePositiveRootOfTheVirialEquation()
        {
            var Row = Propane();
            // With equation 100 and only SVa set, the second virial coefficient is a constant 0.1
            // m3/kmol.
            Row.SVEq = 100; Row.SVa = 0.1;
            var M = DIPPRMaterial.GetMaterial(Row);
            M.T = 298.15;
            // P/RT = 101325 / (8314 × 298.15) = 0.040876 kmol/m3. The root is (−1 + sqrt(1 + 4 ×
            // 0.1 × 0.040876)) / 0.2 = 0.040705 kmol/m3, and × 44.096 that gives 1.795 kg/m3.
            Assert.Equal(1.795, M.GetVD(101325), 3);
        }

        [Theory]
        [InlineData(EFFECT_TYPE.FIREBALL, 250, 450)]
        [InlineData(EFFECT_TYPE.POOLFIRE, 30, 150)]
        [InlineData(EFFECT_TYPE.JETFIRE, 20, 100)]
        public void FireDistanceTo5kW(EFFECT_TYPE Type, double Min, double Max)
        {
            PHASE Phase = PHASE.LIQUID;
            var Fire = (CFireExplosion)Scenario(Propane(), PHASE.LIQUID, ReleaseType.VESSEL_LEAK).GetEffect(Type, ref Phase);
            // The threshold is 5 kW/m2. Reading the value back at the returned distance must give
            // about 5 again, so the distance search has to converge.
            double Dist = Fire.GetDistance(5);
            Assert.InRange(Dist, Min, Max);
            Assert.InRange(Fire.GetValue(Dist), 4.8, 5.2);
        }

        [Fact]
        public void ExplosionDistanceTo1psi()
        {
            PHASE Phase = PHASE.VAPOR;
            var TNO = (CFireExplosion)Scenario(Propane(), PHASE.VAPOR, ReleaseType.VESSEL_LEAK).GetEffect(EFFECT_TYPE.VCE, ref Phase);
            // 6894.73326 Pa is 1 psi. With 0 decimal places both sides are rounded to whole
            // pascals.
            double Dist = TNO.GetDistance(6894.73326);
            Assert.InRange(Dist, 100, 300);
            Assert.Equal(6894.7, TNO.GetValue(Dist), 0);

            // 3 % of 6 t propane at 46.3 MJ/kg is 1780 kg TNT; 1 psi at about 25 m/kg^(1/3)
            var TNT = new CTNTVCE(Material(Propane()), 6000, 0.03, new CEnvironment());
            Dist = TNT.GetDistance(6894.73326);
            // 1780^(1/3) ≈ 12.1, and 12.1 × 25 ≈ 303 m, which lies inside this range.
            Assert.InRange(Dist, 280, 330);
            Assert.Equal(6894.7, TNT.GetValue(Dist), 0);
        }

        [Fact]
        public void LightGasPlumeDistanceToEndpoint()
        {
            PHASE Phase = PHASE.VAPOR;
            var S = Scenario(Ammonia(), PHASE.VAPOR, ReleaseType.VESSEL_LEAK);
            // Assert.IsType fails unless the effect is a CGPlume, and it returns the effect cast
            // to that type.
            var Plume = Assert.IsType<CGPlume>(S.GetEffect(EFFECT_TYPE.GPLUME, ref Phase));
            // Ammonia vapour is lighter than air, so the scenario must not choose the dense-gas
            // path.
            Assert.False(S.IsDense);
            double Dist = Plume.GetDistance(1, 150);
            Assert.InRange(Dist, 300, 3000);
            // Reading back at the found distance must give the 150 endpoint to the nearest unit.
            Assert.Equal(150, Plume.GetConc(Dist, 0, 1), 0);
        }

        [Fact]
        public void ReleasePhaseFollowsHeightHeatCapacityAndSolution()
        {
            // saturated liquid released at or above ground flashes to vapour, below ground stays two-phase
            PHASE Phase = PHASE.LIQUID;
            // Phase is passed by ref and overwritten with the release phase that the scenario
            // decides.
            Scenario(Propane(), PHASE.SATURATED, ReleaseType.VESSEL_LEAK).GetEffect(EFFECT_TYPE.FIREBALL, ref Phase);
            Assert.Equal(PHASE.VAPOR, Phase);
            var S = Scenario(Propane(), PHASE.SATURATED, ReleaseType.VESSEL_LEAK);
            // A negative H places the hole below ground.
            S.H = -1;
            S.GetEffect(EFFECT_TYPE.FIREBALL, ref Phase);
            Assert.Equal(PHASE.SATURATED, Phase);

            // without a liquid heat capacity the flash fraction is unknown: liquid
            var Row = Propane();
            // Equation 100 with CpLa, CpLb and CpLc all 0 gives a liquid heat capacity of zero.
            Row.CpLa = 0;
            S = Scenario(Row, PHASE.SATURATED, ReleaseType.VESSEL_LEAK);
            S.H = -1;
            S.GetEffect(EFFECT_TYPE.FIREBALL, ref Phase);
            Assert.Equal(PHASE.LIQUID, Phase);

            // an aqueous solution leaks as liquid, evaporates from its pool and disperses as a light plume
            var Solution = new LanrinoSolution { MW = 17.031, LDEq = 100, LDa = 907, MinFraction = 1, MaxFraction = 30 };
            var Solute = DIPPRMaterial.GetMaterial(Ammonia());
            var M = new CAMaterial { MaterialType = MaterialType.LanrinoSolutions, AM = new LanrinoMaterial(Solution, Solute) };
            M.Fraction = 25;
            S = Scenario(M, PHASE.SATURATED, ReleaseType.VESSEL_LEAK, AREATYPE.URBAN);
            Assert.IsType<CGPlume>(S.GetEffect(EFFECT_TYPE.GPLUME, ref Phase));
            Assert.Equal(PHASE.LIQUID, Phase);
            // x(NH3) = (0.25/17.031) / (0.25/17.031 + 0.75/18.015) = 0.2607 of the pure vapour pressure
            Assert.InRange(M.VP / Solute.VP, 0.2606, 0.2608);
            Assert.Equal(907, M.LD);
            // A positive source shows that the pool evaporation fed the plume.
            Assert.True(S.DispersionQ > 0);
        }

        [Theory]
        [InlineData(SealGrade.일반형, PHASE.LIQUID, 0.1)]
        [InlineData(SealGrade.밀폐형, PHASE.LIQUID, 0.01)]
        [InlineData(SealGrade.봉쇄형, PHASE.LIQUID, 0.001)]
        [InlineData(SealGrade.일반형, PHASE.VAPOR, 0.55)]
        [InlineData(SealGrade.밀폐형, PHASE.VAPOR, 0.3)]
        [InlineData(SealGrade.봉쇄형, PHASE.VAPOR, 0.17)]
        public void IndoorReleaseIsReducedBySealGrade(SealGrade Grade, PHASE Phase, double Factor)
        {
            var S = Scenario(Ammonia(), Phase, ReleaseType.VESSEL_LEAK);
            PHASE P = Phase;
            S.GetEffect(EFFECT_TYPE.GPLUME, ref P);
            // The outdoor source is read first, because the second GetEffect call on the same
            // scenario overwrites DispersionQ.
            double Outdoor = S.DispersionQ;
            S.Interior = true;
            S.SealGrade = Grade;
            S.GetEffect(EFFECT_TYPE.GPLUME, ref P);
            // The indoor source must be the outdoor one times the grade factor. Liquid factors run
            // 0.1, 0.01 and 0.001, and vapour factors 0.55, 0.3 and 0.17.
            Assert.Equal(Outdoor * Factor, S.DispersionQ, 9);
        }

        // ground-level centreline at 1 km: C = Q / (pi sy sz u), Briggs sigmas
        [Theory]
        [InlineData(AREATYPE.URBAN, STABILITY.A, 270.449, 339.411)]
        [InlineData(AREATYPE.URBAN, STABILITY.D, 135.225, 122.788)]
        [InlineData(AREATYPE.URBAN, STABILITY.F, 92.967, 50.596)]
        [InlineData(AREATYPE.RURAL, STABILITY.D, 76.277, 37.947)]
        [InlineData(AREATYPE.RURAL, STABILITY.F, 38.139, 12.308)]
        public void PlumeSpreadFollowsAreaAndStability(AREATYPE Area, STABILITY Stability, double Sy, double Sz)
        {
            // The plume gets a source of 1 and a molar mass of 17.031 in a 2 m/s wind, so the
            // expected concentration is 1 / (π Sy Sz × 2).
            var Plume = new CGPlume(1, 17.031, 0, new CEnvironment(298.15, 101325, 2, 0, 50, Stability, Area));
            double C = 1 / (Math.PI * Sy * Sz * 2);
            // Urban D at x = 1000: σy = 0.16x / sqrt(1 + 0.0004x) = 135.225 and σz = 0.14x /
            // sqrt(1 + 0.0003x) = 122.788. C2PPM puts the expected value in the same units as
            // GetConc.
            Assert.InRange(Plume.GetConc(1000, 0, 0) / Plume.C2PPM(C), 0.9999, 1.0001);
        }
    }
}

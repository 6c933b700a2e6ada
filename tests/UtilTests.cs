/*
 * Tests how BelviRel.Util turns Material and Project rows into the consequence module's inputs:
 * CAMaterial, PHASE and CEnvironment. PlumeDistance runs one fixed ammonia vessel leak, so an
 * environment from Util.GetEnvironment can be compared with a hand-built CEnvironment through the
 * distance it yields. The other tests cover phase choice from stored-state strings, each
 * MaterialType kind, and which weather fields GetEnvironment reads. Shipped rows come from
 * OCAToolEntities.
 */
using System.Linq;
using BelviRel;
using ConsequenceModule;
using DB;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 004's builders (BelviRel.Util) that turn the facility's rows into the consequence module's
    /// input, the way EvalutionHelper and EvaluationPage join them.
    /// </summary>
    [Collection("OCAToolV5.dat")]
    public class UtilTests
    {
        public UtilTests()
        {
            // Calling the empty Init forces MonoHost's static constructor to run before EF or
            // DB.Node load.
            MonoHost.Init();
        }

        // the plume distance to 150 ppm of ammonia gas at 5 bar(g) leaking through a 1 cm hole
        static double PlumeDistance(Material Row, CEnvironment Env)
        {
            CAMaterial M = Util.GetCAMaterial(Row);
            M.T = 298.15;
            // Ammonia's molar mass confirms the row carries ammonia's data.
            Assert.Equal(17.031, M.MW, 6);
            // 5 bar(g) becomes absolute pressure: 5e5 + 101325 Pa.
            PHASE Phase = Util.GetPhaseFromString("기상", M.VP, 5e5 + 101325);
            Assert.Equal(PHASE.VAPOR, Phase);
            var S = new CScenarioManager("", Env) { Vessel = new CVessel(M, 298.15, 5e5, 1000, Phase, VESSEL_TYPE.TANK) };
            S.ReleaseType = ReleaseType.VESSEL_LEAK;
            S.D = 0.01; S.Cd = 0.61;
            // The toxic effect for this vapour leak must be exactly CGPlume, not another effect
            // type.
            var Plume = Assert.IsType<CGPlume>(S.GetEffect(EFFECT_TYPE.TOXIC, ref Phase));
            return Plume.GetDistance(1, 150);
        }

        // the shipped ammonia; statistical weather: 25 C, 50 %, 1.5 m/s from E (index 4), stability F (5), rural (1)
        [Fact]
        public void FacilityRowsFeedThePlumeModel()
        {
            Material Row;
            using (var db = new OCAToolEntities())
                Row = db.Materials.Include("DIPPR").Single(t => t.CASNo == "7664-41-7" && t.OCA == true);
            var Project = new Project { 기상정보타입 = 0, 통계기온 = 25, 통계습도 = 50, 통계풍속 = 1.5, 통계풍향인덱스 = 4, 대기안정도인덱스 = 5, 지표면굴곡도 = 1 };

            double Dist = PlumeDistance(Row, Util.GetEnvironment(Project));
            Assert.InRange(Dist, 50, 5000);
            // The statistical fields must equal 298.15 K, wind from 90°, stability F and rural
            // terrain. Wind index 4 × 22.5° gives 90°.
            Assert.Equal(PlumeDistance(Row, new CEnvironment(298.15, 101325, 1.5, 90, 50, STABILITY.F, AREATYPE.RURAL)), Dist, 6);

            // Index 3 sits between C (index 2) and F (index 5). The less stable air must give a
            // shorter plume.
            Project.대기안정도인덱스 = 3;
            Assert.True(PlumeDistance(Row, Util.GetEnvironment(Project)) < Dist);
        }

        /// <summary>
        /// For 액상 the cases give: VP 5e4 under 2e5 is LIQUID, 1e6 under 1.2e6 is SUBCOOLED, and 1e6
        /// over 8e5 is SATURATED. 고상 maps to LIQUID.
        /// </summary>
        [Theory]
        [InlineData("기상", 1e6, 2e5, PHASE.VAPOR)]
        [InlineData("포화액상", 1e6, 1e6, PHASE.SATURATED)]
        [InlineData("액상", 5e4, 2e5, PHASE.LIQUID)]
        [InlineData("액상", 1e6, 1.2e6, PHASE.SUBCOOLED)]
        [InlineData("액상", 1e6, 8e5, PHASE.SATURATED)]
        [InlineData("고상", 1e3, 101325, PHASE.LIQUID)]
        public void PhaseOfEachStoredState(string 저장상태, double VP, double Pabs, PHASE Expected)
        {
            Assert.Equal(Expected, 저장상태.GetPhaseFromString(VP, Pabs));
        }

        [Fact]
        public void MaterialOfEachSubstanceKind()
        {
            DIPPR Ammonia, Propane;
            using (var db = new OCAToolEntities())
            {
                Ammonia = db.DIPPRs.Single(t => t.Caption == "AMMONIA");
                Propane = db.DIPPRs.Single(t => t.Caption == "PROPANE");
            }
            var Mixture = new Material { MaterialType = 2, CompositionType = 2 };
            Mixture.CompositionMaterials.Add(new CompositionMaterial { Ratio = 60, DIPPR = Ammonia });
            Mixture.CompositionMaterials.Add(new CompositionMaterial { Ratio = 40, DIPPR = Propane });
            // Ratios 60 and 40 weight the components: 0.6×17.031 + 0.4×44.096 = 27.857.
            Assert.Equal(0.6 * 17.031 + 0.4 * 44.096, Mixture.GetCAMaterial().MW, 6);

            var User = new Material { MaterialType = 3, UserMaterial = new UserMaterial { MW = 30, BP = 250 } };
            Assert.Equal(250, User.GetCAMaterial().BP);

            // Type 5 takes MW and LD from LanrinoSolution (36.46, not ammonia's 17.031), even with
            // a DIPPR row attached.
            var Solution = new Material { MaterialType = 5, LanrinoSolution = new LanrinoSolution { MW = 36.46, LDEq = 100, LDa = 1100 } };
            Solution.DIPPR = ConsequenceModuleTests.Ammonia();
            CAMaterial M = Solution.GetCAMaterial();
            M.T = 298.15;
            M.Fraction = 20;
            Assert.Equal(36.46, M.MW);
            Assert.Equal(1100, M.LD);

            // Type 4 yields a material with zero molar mass.
            Assert.Equal(0, new Material { MaterialType = 4 }.GetCAMaterial().MW);
        }

        [Fact]
        public void EnvironmentFromTheChosenWeather()
        {
            var Project = new Project { 기상정보타입 = 1, 기온 = 10, 습도 = 70, 풍속 = 3, 풍향인덱스 = 8, 대기안정도인덱스 = 2, 지표면굴곡도 = 1, 통계기온 = 30 };
            CEnvironment Env = Util.GetEnvironment(Project);
            // 10 °C is 283.15 K. With type 1, 통계기온 (30) is ignored.
            Assert.Equal(283.15, Env.Ta, 6);
            // Index 8 × 22.5° is 180°.
            Assert.Equal(180, Env.Direction);
            Assert.Equal(STABILITY.C, Env.Stability);
            Assert.Equal(AREATYPE.RURAL, Env.AreaType);

            // Type 0 on this project, which sets only 통계기온 among the statistical fields, gives
            // null.
            Project.기상정보타입 = 0;
            Assert.Null(Util.GetEnvironment(Project));
            Project.기상정보타입 = 1;
            // A negative stability index also gives null.
            Project.대기안정도인덱스 = -1;
            Assert.Null(Util.GetEnvironment(Project));
        }
    }
}

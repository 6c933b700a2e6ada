/*
 * Integration tests for the entity model. Each test writes through one OCAToolEntities context,
 * disposes it, and then checks in a new context, so the asserts read what the database stored and
 * not objects the writing context still tracks. CreateProject builds a whole project tree, which
 * the first test reads back, edits and deletes. The second test stores one process with a material
 * list entry and two facility lists. The third checks computed properties on unsaved objects
 * alone, without a database.
 */
using System;
using System.Linq;
using DB;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The OCAToolEntities model on the OCAToolV5.dat that the build makes from 001_DB/OCAToolV5.sql,
    /// opened through the test config's connection string as the program opens it.
    /// </summary>
    [Collection("OCAToolV5.dat")]
    public class DBTests
    {
        /// <summary>
        /// xUnit makes a new instance of the class for each test, so MonoHost.Init runs before
        /// every test. The Collection attribute above keeps this class from running in parallel
        /// with other classes in the same collection.
        /// </summary>
        public DBTests()
        {
            MonoHost.Init();
        }

        /// <summary>
        /// A project as MainPage creates it, its menu nodes and 13 weather rows as
        /// TreeMenuContainerPage.InitTreeMenu adds them, a material list entry, and an evaluated
        /// facility with a model and its two scenarios as EvaluationPage adds them.
        /// </summary>
        static long CreateProject(OCAToolEntities db, string title)
        {
            Node node = new Node { 타이틀 = title, 노드타입 = "PROJECT" };
            Project project = new Project { 공정압력단위인덱스 = 1, 설명 = "", 생성날짜 = DateTime.Now, 해당연도 = 2024, 영역 = "[{\"X\":14135000,\"Y\":4518000}]" };
            node.Project = project;
            db.Nodes.AddObject(node);
            // Saved first so that the store assigns project.아이디, which each child below copies
            // into 프로젝트아이디.
            db.SaveChanges();

            Node process = null;
            // The order matters: PROCESS must come before MATERIAL_LIST and EVALUATION, which take
            // it as their parent, or they would get a null Parent. Saving each child at once gives
            // it its key before the next one is built.
            foreach (string type in new[] { "GENERAL", "WEATHER", "PROCESS", "MATERIAL_LIST", "EVALUATION" })
            {
                Node child = new Node { Parent = type == "MATERIAL_LIST" || type == "EVALUATION" ? process : project.Node, 노드타입 = type, 타이틀 = type, 프로젝트아이디 = project.아이디, 입력여부 = type != "PROCESS", 간이여부 = false };
                db.Nodes.AddObject(child);
                db.SaveChanges();
                if (type == "PROCESS") process = child;
            }
            Node baseWeather = db.Nodes.Single(t => t.프로젝트아이디 == project.아이디 && t.노드타입 == "WEATHER");
            // The thirteen Weather rows are never added to a set by hand. Assigning Node ties each
            // new object to the tracked WEATHER node, so the SaveChanges below stores them all, as
            // the count of 13 in the first test checks.
            for (int i = 1; i <= 13; i++)
            {
                Weather we = new Weather() { Month = i, Node = baseWeather, T = 20 + i, Humidity = 60, WindSpeed = 1.5, DirectionIndex = 4 };
            }
            db.SaveChanges();

            Material material = new Material { KNAME = "염소", ENAME = "Chlorine", CASNo = "7782-50-5", MaterialType = 1 };
            Node materialNode = process.Children.Single(t => t.노드타입 == "MATERIAL_LIST");
            // The material is saved through this entry. The facility below points at the same
            // object, so both end up on one Material row, which the Assert.Same in the first test
            // checks.
            db.MaterialLists.AddObject(new MaterialList { 공정아이디 = materialNode.Parent.아이디, 순서 = 1, 취급물질명 = "염소", Material = material });

            EvaluationFacility facility = new EvaluationFacility { 기기명 = "저장탱크", 위험요인 = "누출", 저장온도 = 25, 저장온도인덱스 = 1, 저장압력 = 5, 저장압력인덱스 = 2, 저장상태 = "액체", Material = material, X = 14135100, Y = 4518100, 다이크여부 = true, 다이크직경 = 10, 다이크직경인덱스 = 0 };
            FacilityModel model = new FacilityModel { 모델형태 = 1, 사용여부 = true, 누출공크기 = 10, 누출공크기인덱스 = 2, 누출률직접입력 = false, 대안누출률 = 0.5 };
            // Each model gets two scenarios: 최악 with radius 850 and 대안 with 120. Like the weather
            // rows, they are stored through their FacilityModel reference, and the model through
            // the facility.
            foreach (string category in new[] { "최악", "대안" })
            {
                Scenario tmp = new Scenario { FacilityModel = model, 사용여부 = false, 구분 = category, 피해반경 = category == "최악" ? 850 : 120 };
            }
            facility.FacilityModels.Add(model);
            process.Children.Single(t => t.노드타입 == "EVALUATION").EvaluationFacilities.Add(facility);
            db.SaveChanges();
            return project.아이디;
        }

        [Fact]
        public void ProjectTreeIsSavedReadBackEditedAndDeleted()
        {
            long id;
            using (var db = new OCAToolEntities())
                id = CreateProject(db, "DBTests project");

            using (var db = new OCAToolEntities())
            {
                Project project = db.Projects.Single(p => p.아이디 == id);
                Assert.Equal("DBTests project", project.Node.타이틀);
                // Five nodes carry the project's id: the ones made by the loop in CreateProject.
                Assert.Equal(5, db.Nodes.Count(t => t.프로젝트아이디 == id));
                Assert.Equal(5, project.Node.Nodes11.Count);
                Node process = project.Node.Children.Single(t => t.노드타입 == "PROCESS");
                Assert.Same(project, process.ProjectInfo);
                Assert.Equal(13, project.Node.Children.Single(t => t.노드타입 == "WEATHER").Weathers.Count);

                EvaluationFacility facility = process.Children.Single(t => t.노드타입 == "EVALUATION").EvaluationFacilities.Single();
                Assert.Equal("7782-50-5", facility.Material.CASNo);
                // The names are sorted before comparing, so the check holds whatever order the
                // scenarios load in.
                Assert.Equal(new[] { "대안", "최악" }, facility.FacilityModels.Single().Scenarios.Select(s => s.구분).OrderBy(s => s));
                MaterialList entry = db.MaterialLists.Single(m => m.공정아이디 == process.아이디);
                Assert.Same(facility.Material, entry.Material);

                facility.기기명 = "저장탱크 2";
                // One edit and one delete go in the same SaveChanges. The next context checks that
                // the name changed and that only the 최악 scenario remains.
                db.Scenarios.DeleteObject(facility.FacilityModels.Single().Scenarios.Single(s => s.구분 == "대안"));
                db.SaveChanges();
            }

            using (var db = new OCAToolEntities())
            {
                Assert.Equal("저장탱크 2", db.EvaluationFacilities.Single(f => f.Node.프로젝트아이디 == id).기기명);
                Assert.Equal("최악", db.Scenarios.Single(s => s.FacilityModel.EvaluationFacility.Node.프로젝트아이디 == id).구분);

                Project project = db.Projects.Single(p => p.아이디 == id);
                // Only the root node is deleted here. The last context asserts that the Project
                // row is gone with it.
                db.Nodes.DeleteObject(project.Node);
                db.SaveChanges();
            }

            using (var db = new OCAToolEntities())
                Assert.False(db.Projects.Any(p => p.아이디 == id));
        }

        [Fact]
        public void FacilityListComparisonsFollowTheMaterialOfItsListEntry()
        {
            long gas, liquid;
            using (var db = new OCAToolEntities())
            {
                Node process = new Node { 타이틀 = "공정", 노드타입 = "PROCESS" };
                // The thresholds for the asserts below are 급성 10, 만성 20 and 기타 5. Both facility
                // lists hold 함량 15 and differ only in 물질상태.
                MaterialList entry = new MaterialList { Node = process, 순서 = 1, Material = new Material { KNAME = "톨루엔", MaterialType = 1, 급성함량 = 10, 만성함량 = 20, 기타함량 = 5 } };
                FacilityList a = new FacilityList { Node = process, MaterialList = entry, 물질상태 = "기체", 함량 = 15, 순서 = 1 };
                FacilityList b = new FacilityList { Node = process, MaterialList = entry, 물질상태 = "액체", 함량 = 15, 순서 = 2 };
                // Only the process node is added. The entry and both facility lists reach the
                // context through their Node and MaterialList references, and their ids are read
                // after SaveChanges assigns them.
                db.Nodes.AddObject(process);
                db.SaveChanges();
                gas = a.아이디;
                liquid = b.아이디;
            }

            using (var db = new OCAToolEntities())
            {
                FacilityList a = db.FacilityLists.Single(f => f.아이디 == gas);
                FacilityList b = db.FacilityLists.Single(f => f.아이디 == liquid);
                // The gas list at 15 is expected to be 급성 (threshold 10) but not 만성 (20) or 기타.
                // The liquid list at the same 15 is expected to be 기타 (5) but not 급성. So 물질상태
                // changes the outcome for an equal 함량.
                Assert.True(a.급성여부);
                Assert.False(a.만성여부);
                Assert.False(a.기타여부);
                Assert.False(b.급성여부);
                Assert.True(b.기타여부);
            }
        }

        [Fact]
        public void ModelRateAndOffSiteFlagAndProjectType()
        {
            // No database is involved here. ReleaseRate gives 누출률 (2) when 누출률직접입력 is true and
            // 대안누출률 (0.5) when it is null. 장외여부 is false at 최악조건거리 0 and true at 150.
            Assert.Equal(2.0, new FacilityModel { 누출률직접입력 = true, 누출률 = 2, 대안누출률 = 0.5 }.ReleaseRate);
            Assert.Equal(0.5, new FacilityModel { 누출률직접입력 = null, 누출률 = 2, 대안누출률 = 0.5 }.ReleaseRate);
            Assert.False(new FacilityModel { 최악조건거리 = 0 }.장외여부);
            Assert.True(new FacilityModel { 최악조건거리 = 150 }.장외여부);
            // ProjectType maps the 보고서형태 string to the enum, and a Project with no value set gives
            // 위해관리.
            Assert.Equal(보고서형태.장외, new Project { 보고서형태 = "장외" }.ProjectType);
            Assert.Equal(보고서형태.위해관리, new Project().ProjectType);
        }
    }
}

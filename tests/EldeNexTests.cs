/*
 * Checks the EldeNex pipe server end to end. The test writes two projects, weather rows and
 * evaluation facilities with models and scenarios into OCAToolV5.dat, then starts EldeNex.exe
 * under mono. It sends JSON requests over the named pipe and asserts on the replies: command 1
 * lists projects, and command 2 returns the scenarios of one project. AskOnOneConnection carries
 * every request, and Ask wraps it for a single request.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Windows;
using DB;
using DravaLor;
using Newtonsoft.Json;
using Xunit;

namespace Tests
{
    /// <summary>
    /// EldeNex started as its own process beside the OCAToolV5.dat of the test output, which the
    /// test fills through OCAToolEntities; a pipe client sends it JSON lines, one reply a line.
    /// </summary>
    [Collection("OCAToolV5.dat")]
    public class EldeNexTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so MonoHost.Init runs before every test.
        /// </summary>
        public EldeNexTests()
        {
            MonoHost.Init();
        }

        /// <summary>
        /// Under Mono a pipe server instance is a Unix socket that keeps listening until EldeNex
        /// disposes it when its client leaves, so a client that comes back at once can reach the
        /// closing instance and be reset: the requests are then sent again to the next instance.
        /// </summary>
        static string Ask(string request)
        {
            // A single request yields a single reply line, which is returned.
            return AskOnOneConnection(request)[0];
        }

        /// <summary>
        /// Sends the requests in order on one connection and collects one reply line each. It makes
        /// at most five attempts; an IOException on the fifth is not caught and fails the test.
        /// </summary>
        static string[] AskOnOneConnection(params string[] requests)
        {
            for (int attempt = 1; ; attempt++)
            {
                try
                {
                    using (var client = new NamedPipeClientStream(".", "DRARADORServer", PipeDirection.InOut))
                    {
                        // Waits up to 20 s, which gives the freshly started server time to create
                        // its pipe.
                        client.Connect(20000);
                        // AutoFlush pushes each line out before ReadLine blocks waiting for the
                        // reply.
                        var writer = new StreamWriter(client) { AutoFlush = true };
                        var reader = new StreamReader(client);
                        // ToArray forces every write and read to happen inside the using block; a
                        // lazy Select would run after the pipe is disposed.
                        return requests.Select(request => { writer.WriteLine(request); return reader.ReadLine(); }).ToArray();
                    }
                }
                catch (IOException) when (attempt < 5)
                {
                    System.Threading.Thread.Sleep(100);
                }
            }
        }

        /// <summary>
        /// The id is read after SaveChanges, once the store has assigned it.
        /// </summary>
        static long AddProject(OCAToolEntities db, string title, string boundary)
        {
            Node node = new Node { 타이틀 = title, 노드타입 = "PROJECT" };
            node.Project = new Project { 설명 = "", 생성날짜 = DateTime.Now, 영역 = boundary };
            db.Nodes.AddObject(node);
            db.SaveChanges();
            return node.아이디;
        }

        [Fact]
        public void AnswersProjectsAndScenariosOnThePipe()
        {
            // Seoul City Hall (126.9780 E, 37.5665 N) and a facility 1 km east of it, in map metres.
            Point hall = new Point(14135126.30, 4518366.51), tank = new Point(14136126.30, 4518366.51);
            long withBoundary, without;
            using (var db = new OCAToolEntities())
            {
                withBoundary = AddProject(db, "EldeNex 사업장", JsonConvert.SerializeObject(new[] { hall, tank }));
                without = AddProject(db, "EldeNex 영역 없음", null);
                Node weather = new Node { Parent = db.Nodes.Single(n => n.아이디 == withBoundary), 타이틀 = "기상", 노드타입 = "WEATHER", 프로젝트아이디 = withBoundary };
                // Thirteen weather rows are added, and only Month 13 has T = 15. The expected Ta
                // of 288.15 is 15 + 273.15, so that row is the one the server reads.
                for (int i = 1; i <= 13; i++)
                    weather.Weathers.Add(new Weather { Month = i, T = i == 13 ? 15 : 0, Humidity = 70, WindSpeed = 2, DirectionIndex = 4 });
                Node evaluation = new Node { Parent = weather.Parent, 타이틀 = "평가", 노드타입 = "EVALUATION", 프로젝트아이디 = withBoundary };
                Material chlorine = new Material { KNAME = "염소", CASNo = "7782-50-5", MaterialType = 1 };
                // The test expects only the evaluated facility to yield a scenario.
                foreach (bool evaluated in new[] { true, false })
                {
                    EvaluationFacility facility = new EvaluationFacility { 기기명 = evaluated ? "저장탱크" : "예비탱크", 위험요인 = "누출", 평가여부 = evaluated, Material = chlorine, X = tank.X, Y = tank.Y, 저장온도 = 25, 저장온도인덱스 = 1, 저장압력 = 5, 저장압력인덱스 = 3, 저장상태 = "액화가스", 다이크여부 = true, 다이크직경 = 20, 다이크직경인덱스 = 0 };
                    // The test expects only the model marked final-worst to count. Its "최악"
                    // scenario gives EffectDistance 850, rather than 300 or 120.
                    foreach (bool worst in new[] { true, false })
                    {
                        FacilityModel model = new FacilityModel { 모델형태 = worst ? 1 : 2, 최종최악여부 = worst, 누출공크기 = 10, 누출공크기인덱스 = 2 };
                        model.Scenarios.Add(new Scenario { 구분 = "최악", 피해반경 = worst ? 850 : 300 });
                        model.Scenarios.Add(new Scenario { 구분 = "대안", 피해반경 = 120 });
                        facility.FacilityModels.Add(model);
                    }
                    evaluation.EvaluationFacilities.Add(facility);
                }
                db.SaveChanges();
            }

            // The path is quoted so spaces in the output directory survive. UseShellExecute must
            // be false for RedirectStandardOutput.
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EldeNex.exe") + "\"") { UseShellExecute = false, RedirectStandardOutput = true };
            // MONO_IOMAP=all makes Mono ignore case and backslash differences in file paths.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process server = Process.Start(start))
            {
                try
                {
                    var projects = JsonConvert.DeserializeObject<List<DRARADORProject>>(Ask("{\"CommandId\":1}"));
                    DRARADORProject site = projects.Single(p => p.ProjectID == withBoundary);
                    Assert.Equal("EldeNex 사업장", site.ProjectName);
                    Point[] boundary = JsonConvert.DeserializeObject<Point[]>(site.Boundary);
                    // The boundary is stored in map metres but returned in degrees, checked to 4
                    // places.
                    Assert.Equal(126.9780, boundary[0].X, 4);
                    Assert.Equal(37.5665, boundary[0].Y, 4);
                    // A project stored with a null boundary comes back with a null Boundary.
                    Assert.Null(projects.Single(p => p.ProjectID == without).Boundary);

                    var scenarios = JsonConvert.DeserializeObject<List<DRARADORScenario>>(Ask("{\"CommandId\":2,\"Param1\":\"" + withBoundary + "\"}"));
                    DRARADORScenario s = Assert.Single(scenarios);
                    Assert.Equal("저장탱크", s.FacilityName);
                    // The tank lies 1000 m east of the hall, so the expected longitude rises from
                    // 126.9780 to 126.98698.
                    Assert.Equal(126.98698, s.X, 4);
                    Assert.Equal(37.5665, s.Y, 4);
                    Assert.Equal("7782-50-5", s.CASNo);
                    // The stored temperature of 25 is expected back as 298.15, that is 25 +
                    // 273.15.
                    Assert.Equal(298.15, s.T, 6);
                    Assert.Equal(500000, s.Pg, 6);
                    Assert.Equal(20, s.DikeArea, 6);
                    Assert.Equal(0.01, s.LeakD, 9);
                    Assert.Equal(288.15, s.Ta, 6);
                    Assert.Equal(90, s.WindDirection);
                    Assert.Equal(850, s.EffectDistance);

                    // A null reply means ReadLine reached end of stream, so a non-numeric Param1
                    // closes the connection without any reply line.
                    Assert.Null(Ask("{\"CommandId\":2,\"Param1\":\"x\"}"));
                    // The server keeps answering after the bad request.
                    Assert.Contains(without.ToString(), Ask("{\"CommandId\":1}"));

                    // one connection is served request after request until the client leaves
                    string[] replies = AskOnOneConnection("{\"CommandId\":1}", "{\"CommandId\":2,\"Param1\":\"" + withBoundary + "\"}");
                    Assert.Contains("EldeNex 사업장", replies[0]);
                    Assert.Contains("저장탱크", replies[1]);
                }
                finally
                {
                    // Kill runs even when an assertion fails, so the server process does not
                    // outlive the test.
                    server.Kill();
                }
            }
        }
    }
}

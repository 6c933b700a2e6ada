/*
 * Runs a local named-pipe server that answers line-delimited JSON requests with project or
 * scenario data read from an SQLite file beside the executable. Main starts two tasks: one accepts
 * clients one at a time and dispatches each line's Command, and a watchdog kills the process after
 * a period with no new connections. The two tasks share sLastConnectionTime. DoGetProcess and
 * DoGetScenario each open their own connection, query, convert coordinates and units, and return a
 * JSON array string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Data.SQLite;
using System.Diagnostics;
using System.Windows;
using Newtonsoft;
using Newtonsoft.Json;
using System.IO.Pipes;
using System.Threading;
using System.IO;
using DravaLor;

namespace EldeNex
{
    class Program
    {
        static void Main(string[] args)
        {
            // Nothing in this code sets this event, so the WaitOne below only keeps Main blocked
            // while the background tasks run.
            AutoResetEvent bGoExit = new AutoResetEvent(false);
            // Checks every five minutes and kills the process once 300 seconds have passed since
            // the last accepted connection. Because the check period equals the limit, idle time
            // before the kill ranges from 5 to nearly 10 minutes. For a connection at t = 10 s,
            // the check at t = 300 s reads 290 s and passes, and the check at t = 600 s reads 590
            // s and kills.
            Action check = () =>
            {
                while (true)
                {
                    int seconds = (int)(DateTime.Now - sLastConnectionTime).TotalSeconds;
                    if (seconds >= 60*5)
                    {
                        System.Diagnostics.Process.GetCurrentProcess().Kill();
                    }
                    Thread.Sleep(1000 * 60 * 5);
                }
            };

            string json;
            Task.Factory.StartNew(() =>
            {
                while (true)
                {
                    // A new server instance is created for each client, so clients are served one
                    // after another. The next client can only connect after the previous
                    // connection ends and the loop comes back here.
                    NamedPipeServerStream pipeServer = new NamedPipeServerStream("DRARADORServer", PipeDirection.InOut);

                    Console.WriteLine("서버 응답 대기...");
                    pipeServer.WaitForConnection();

                    // Only accepting a connection resets the idle clock. Requests on an already
                    // open connection do not, so a long-lived client is still killed by the
                    // watchdog.
                    sLastConnectionTime = DateTime.Now;

                    try
                    {
                        // Open the named pipe. The reader and writer last for the connection:
                        // disposing them closes the pipe.
                        using (StreamReader reader = new StreamReader(pipeServer))
                        {
                            using (StreamWriter writer = new StreamWriter(pipeServer))
                            {
                                // Flushes each reply line as soon as it is written, so a client
                                // blocked on ReadLine receives it without the writer being closed.
                                writer.AutoFlush = true;

                                while (pipeServer.IsConnected)
                                {
                                    // Receive a request from client
                                    string clientData;
                                    // Each request is exactly one line of JSON. Null means the
                                    // client closed its end, which ends this connection.
                                    if ((clientData = reader.ReadLine()) != null)
                                    {
                                        // A malformed line, a line holding JSON null (which makes
                                        // cmd null), or any later exception lands in the empty
                                        // catch. That drops this connection, and the outer loop
                                        // waits for the next client.
                                        Command cmd = JsonConvert.DeserializeObject<Command>(clientData);
                                        // A CommandId with no case writes nothing, so the client
                                        // receives no reply for it.
                                        switch (cmd.CommandId)
                                        {
                                            case COMMANDID.CMD_GET_PROJECTS:
                                                json = DoGetProcess();
                                                writer.WriteLine(json);
                                                break;
                                            case COMMANDID.CMD_GET_SCENARIOS:
                                                // Param1 must parse as an int. Otherwise int.Parse
                                                // throws and the connection is dropped without a
                                                // reply.
                                                int projectId = int.Parse(cmd.Param1);
                                                json = DoGetScenario(projectId);
                                                writer.WriteLine(json);
                                                break;
                                        }
                                    }
                                    else
                                        break;
                                }
                            }
                        }
                    }
                    catch
                    { }
                }
            });
            // Starts the idle watchdog alongside the pipe loop.
            Task.Factory.StartNew(check);

            bGoExit.WaitOne();
        }

        /// <summary>
        /// Written by the pipe task and read by the watchdog. It is initialized when the class is
        /// initialized, so the first idle window counts from startup.
        /// </summary>
        static DateTime sLastConnectionTime = DateTime.Now;
        /// <summary>
        /// The inner join keeps only project IDs that also appear in Nodes, and a project matching
        /// several Nodes rows appears once per match. A NULL boundary column stays null. Otherwise
        /// the stored JSON point array is deserialized, passed through GeoTrans.VWorld2LonLat and
        /// reserialized, so Boundary holds the converted points as a JSON string.
        /// </summary>
        static string DoGetProcess()
        {
            string BaseDirectory = AppDomain.CurrentDomain.BaseDirectory;
            using (SQLiteConnection conn = new SQLiteConnection())
            {
                // Both query methods open this same database file in the executable's base
                // directory.
                conn.ConnectionString = string.Format("data source={0}", BaseDirectory + "\\OCAToolV5.dat");
                conn.Open();

                SQLiteCommand command = new SQLiteCommand(conn);

                command.CommandText = "SELECT Projects.아이디, 타이틀, 영역 FROM Projects INNER JOIN Nodes ON Projects.아이디 = Nodes.아이디 ORDER BY Projects.아이디";

                List<DravaLor.DRARADORProject> projectInfos = new List<DravaLor.DRARADORProject>();
                SQLiteDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    int ProjectID = Convert.ToInt32(reader["아이디"]);
                    string ProjectName = (string)reader["타이틀"];
                    string Boundary = null;
                    if (!(reader["영역"] is DBNull))
                        Boundary = (string)reader["영역"];

                    if (Boundary != null)
                    {
                        Point[] ptBoundary = JsonConvert.DeserializeObject<Point[]>(Boundary);
                        Point[] ptLonLatBoundary = GeoTrans.VWorld2LonLat(ptBoundary);

                        Boundary = JsonConvert.SerializeObject(ptLonLatBoundary);
                    }

                    DravaLor.DRARADORProject project = new DRARADORProject { ProjectID = ProjectID, ProjectName = ProjectName, Boundary = Boundary };

                    projectInfos.Add(project);
                }
                // These are explicit releases. The enclosing using block still disposes conn if an
                // exception skips them.
                reader.Close();
                reader.Dispose();

                command.Dispose();
                conn.Close();
                conn.Dispose();

                string json = JsonConvert.SerializeObject(projectInfos);

                return json;
            }
        }

        /// <summary>
        /// Reads one weather row, then every scenario row for the project. Each row's storage
        /// temperature, pressure, dike value and leak size are converted to index 0 of their
        /// CUnitCnv tables before the list is serialized.
        /// </summary>
        static string DoGetScenario(int ProjectID)
        {
            string BaseDirectory = AppDomain.CurrentDomain.BaseDirectory;
            SQLiteConnection conn = new SQLiteConnection();
            conn.ConnectionString = string.Format("data source={0}", BaseDirectory + "\\OCAToolV5.dat");
            conn.Open();

            SQLiteDataReader reader;

            SQLiteCommand command = new SQLiteCommand(conn);
            // The same command object is reused for the scenario query, so this parameter stays
            // bound there as well.
            command.Parameters.AddWithValue("@ProjectID", ProjectID);
            command.CommandText = string.Format(Res.WeatherSQL, ProjectID);
            reader = command.ExecuteReader();

            // Only the first weather row is used. If there is none, the field reads throw and
            // Main's catch drops the connection.
            reader.Read();
            // Adds the same 273.15 offset that CUnitCnv.Temp applies for index 1, so Ta is in
            // kelvin when T holds ℃.
            double Ta = Convert.ToDouble(reader["T"]) + 273.15;
            double RH = Convert.ToDouble(reader["Humidity"]);
            double u = Convert.ToDouble(reader["WindSpeed"]);
            // Turns the direction index into degrees: index 4 gives 90 and index 10 gives 225.
            double WindDirection = Convert.ToInt32(reader["DirectionIndex"]) * 22.5;

            reader.Close();
            reader.Dispose();

            command.CommandText = string.Format(Res.ScenarioSQL, ProjectID);
            List<DravaLor.DRARADORScenario> scenarios = new List<DRARADORScenario>();

            reader = command.ExecuteReader();
            while (reader.Read())
            {
                string FacilityName = (string)reader["기기명"];
                double X = Convert.ToDouble(reader["X"]);
                double Y = Convert.ToDouble(reader["Y"]);
                string Material = (string)reader["KNAME"];
                string CASNo = (string)reader["CASNo"];
                double T = Convert.ToDouble(reader["저장온도"]);
                int TIndex = Convert.ToInt32(reader["저장온도인덱스"]);
                double Pg = Convert.ToDouble(reader["저장압력"]);
                int PIndex = Convert.ToInt32(reader["저장압력인덱스"]);
                string Phase = (string)reader["저장상태"];
                // Only the value 1 counts as having a dike; any other number counts as no dike.
                bool HasDike = Convert.ToInt32(reader["다이크여부"]) == 1 ? true : false;
                // Without a dike the value stays 0, but DikeIndex is still read and passed to
                // CUnitCnv.Area. It must therefore be a valid length index (0 to 7), or the array
                // access throws even for 0.
                double DikeArea = 0.0;
                if (HasDike)
                    DikeArea = Convert.ToDouble(reader["다이크직경"]);
                int DikeIndex = Convert.ToInt32(reader["다이크직경인덱스"]);
                double LeakD = Convert.ToDouble(reader["누출공크기"]);
                int LeakDIndex = Convert.ToInt32(reader["누출공크기인덱스"]);
                double EffectDistance = Convert.ToDouble(reader["피해반경"]);

                // The stored X and Y go through GeoTrans.VWorld2LonLat, and the scenario keeps the
                // returned point's X and Y in place of the stored ones.
                Point ptPoint = GeoTrans.VWorld2LonLat(X, Y);

                // u and RH are copied as read, EffectDistance is stored without conversion, and
                // Stability is fixed at "D" for every scenario.
                DravaLor.DRARADORScenario scenario = new DRARADORScenario
                {
                    FacilityName = FacilityName,
                    X = ptPoint.X,
                    Y = ptPoint.Y,
                    Material = Material,
                    CASNo = CASNo,
                    T = CUnitCnv.Temp(T, TIndex, 0),
                    Pg = CUnitCnv.Pressure(Pg, PIndex, 0),
                    Phase = Phase,
                    HasDike = HasDike,
                    DikeArea = CUnitCnv.Area(DikeArea, DikeIndex, 0),
                    LeakD = CUnitCnv.Length(LeakD, LeakDIndex, 0),
                    Ta = Ta,
                    u = u,
                    RH = RH,
                    Stability = "D",
                    WindDirection = WindDirection,
                    EffectDistance = EffectDistance
                };
                scenarios.Add(scenario);
            }
            reader.Close();
            reader.Dispose();

            command.Dispose();
            conn.Close();
            conn.Dispose();

            string json = JsonConvert.SerializeObject(scenarios);
            return json;
        }
    }

    /// <summary>
    /// Request shape deserialized from each pipe line. CommandId picks the handler in Main, which
    /// reads only Param1, as the project ID for CMD_GET_SCENARIOS.
    /// </summary>
    public class Command
    {
        COMMANDID commandId;
        public COMMANDID CommandId
        {
            get { return commandId; }
            set { commandId = value; }
        }
        string param1;
        public string Param1
        {
            get { return param1; }
            set { param1 = value; }
        }
        string param2;
        public string Param2
        {
            get { return param2; }
            set { param2 = value; }
        }
        string param3;
        public string Param3
        {
            get { return param3; }
            set { param3 = value; }
        }
        string param4;
        public string Param4
        {
            get { return param4; }
            set { param4 = value; }
        }
    }
}

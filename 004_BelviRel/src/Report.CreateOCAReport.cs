using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;

using Aspose.Words;
using DB;
using BelviRel.Dialogs;
using Point = System.Windows.Point;

namespace BelviRel
{
    public partial class Report
    {
        /// <summary>
        /// The project being reported. CreateOCAReport sets it first, so GetDensity can read the
        /// project's pressure unit while the sections are built.
        /// </summary>
        static Project sProject;

        /// <summary>
        /// Builds the report from the report-tree nodes in the order given (the root first, then
        /// each subtree). Only selected nodes print; the node type picks the section. Per-process
        /// sections repeat for every process of the project, per-scenario sections for every
        /// scenario counted by ReportDlg, or for scenarios Start to End (1-based) when Full is
        /// false. A null FilePath saves to the temp folder and opens the file.
        /// </summary>
        public static void CreateOCAReport(Project Project, List<DB.Node> Nodes, string FilePath, bool Full, int Start, int End)
        {
            sProject = Project;
            string TemplatePath = AppDomain.CurrentDomain.BaseDirectory + "Template\\";

            // Only the template's styles and settings are kept; the sections are appended after.
            Document ReportDoc = new Document(TemplatePath + "Report.doc");
            ReportDoc.RemoveAllChildren();
            Action<Document> Append = (Doc) => ReportDoc.AppendDocument(Doc, ImportFormatMode.KeepSourceFormatting);

            var R = Util.GetRectFromString(Project.보고서영역);
            Geometry Geo = new Geometry(R.Left, R.Top, R.Width, R.Height, (int)Project.보고서W.Value, (int)Project.보고서H.Value, Project.줌레벨.Value);
            Bitmap bmProject = GetMapImage(Project, Geo);

            // The same scenarios, in the same order, as the total ReportDlg shows.
            var Scenarios = App.DB.Scenarios.Where((t) => t.FacilityModel.EvaluationFacility.Node.프로젝트아이디 == Project.아이디
                                                          && t.구분 == "대안"
                                                          && (t.사용여부 == true || t.FacilityModel.대안여부 == true)
                                                          && t.FacilityModel.대안조건반경 != null
                                                          && t.FacilityModel.EvaluationFacility.평가여부 == true)
                                            .OrderByDescending(t => t.구분).ThenBy(t => t.아이디).ToList();
            int FirstNo = 1;
            if (!Full)
            {
                FirstNo = Start;
                Scenarios = Scenarios.Skip(Start - 1).Take(End - Start + 1).ToList();
            }

            // A process is a node that holds a 취급시설개요 (ProcessInfo), in the order it was created.
            var Processes = App.DB.Nodes.Where(t => t.프로젝트아이디 == Project.아이디 && t.ProcessInfo != null).OrderBy(t => t.아이디).ToList();
            bool Is장외 = Project.ProjectType == 보고서형태.장외;

            foreach (DB.Node N in Nodes.Where(t => t.Selected))
            {
                switch (N.노드타입)
                {
                    case "COMPANY":
                        Append(GetCompanyInfo(Project, TemplatePath));
                        break;
                    case "MAINPROCESS":
                        Append(GetMainProcessInfo(Project, TemplatePath));
                        break;
                    case "PROCESS":
                        foreach (var P in Processes) Append(GetProcessInfo(P, TemplatePath));
                        break;
                    case "MATERIALLIST":
                        Append(GetMaterialList(Project, TemplatePath));
                        break;
                    case "MATERIALHARM":
                        Append(GetMaterialHarmInfo(Project, TemplatePath));
                        break;
                    case "AROUND":
                        Append(GetCompanyAroundInfo(Project, bmProject, Geo, TemplatePath));
                        break;
                    case "WEATHER":
                        // 기상정보타입 0 is the statistical (monthly) weather, anything else the user's values.
                        if (Project.기상정보타입 == 0) Append(GetWeatherInfo(Project, TemplatePath));
                        else Append(GetCustomWeatherInfo(Project, TemplatePath));
                        break;
                    case "FACILITY":
                        foreach (var P in Processes) Append(GetFacilityInfo(P, TemplatePath));
                        break;
                    case "HARMFACILITY":
                        foreach (var P in Processes) Append(GetHarmFacilityInfo(P, TemplatePath));
                        break;
                    case "FIXEDDETECTOR":
                        foreach (var P in Processes) Append(GetFixedDetectorInfo(P, TemplatePath));
                        break;
                    case "ROT":
                        foreach (var P in Processes) Append(GetROTList(P, TemplatePath, Is장외));
                        break;
                    case "PIPE":
                        foreach (var P in Processes) Append(GetPipeList(Project, P, TemplatePath));
                        break;
                    case "SAFETYVALVE":
                        foreach (var P in Processes) Append(Is장외 ? GetOCASafetyValveList(P, TemplatePath) : GetSafetyValveList(P, TemplatePath));
                        break;
                    case "ETCEQUIPMENT":
                        foreach (var P in Processes) Append(GetETCEquipmentInfo(P, TemplatePath));
                        break;
                    case "PREVENTEQUIPMENT":
                        foreach (var P in Processes) Append(GetPreventEquipmentInfo(P, TemplatePath));
                        break;
                    case "ABNORMALEQUIPMENT":
                        foreach (var P in Processes) Append(GetAbnormalEquipmentInfo(P, TemplatePath));
                        break;
                    case "EXPLOSIONPROOF":
                        foreach (var P in Processes) Append(GetExplosionProofInfo(P, TemplatePath));
                        break;
                    case "SCENARIOINFO":
                        foreach (var S in Scenarios) Append(GetScenarioInfo(Project, S, bmProject, null, TemplatePath));
                        break;
                    case "SCENARIOENVIRONMENT":
                        for (int i = 0; i < Scenarios.Count; i++)
                            Append(GetScenarioEnvironment(Project, Scenarios[i], bmProject, Geo, TemplatePath, (FirstNo + i).ToString()));
                        break;
                    case "TOTALRANGE":
                        Append(GetTotalRange(Project, bmProject, Geo, CompareCategory.독성대안, TemplatePath));
                        Append(GetTotalRange(Project, bmProject, Geo, CompareCategory.화재폭발대안, TemplatePath));
                        break;
                    case "FREQUENCY":
                        for (int i = 0; i < Scenarios.Count; i++)
                            Append(GetScenarioFrequency(Project, Scenarios[i], TemplatePath, (FirstNo + i).ToString()));
                        break;
                    case "RISK":
                        Append(GetRiskAnalysis(Project, TemplatePath));
                        break;
                    case "INHABITANT":
                        Append(GetInhabitantInfo(Project, TemplatePath));
                        break;
                    case "DATABASE":
                        // Fixed pages that go with their parent section; ReportDlg never shows them, so
                        // the title names the template.
                        Append(GetPlaneDoc(N.타이틀 + ".doc", TemplatePath));
                        break;
                }
            }

            if (FilePath == null)
            {
                FilePath = App.TempDirectory + "Report.doc";
                ReportDoc.Save(FilePath);
                System.Diagnostics.Process.Start(FilePath);
            }
            else
                ReportDoc.Save(FilePath);
        }

        /// <summary>
        /// Lists the process's facilities with their material, content, hazard marks and the
        /// handled quantity worked out from the design capacity (GetDensity, in tonnes).
        /// </summary>
        static Document GetHarmFacilityInfo(DB.Node ProcessNode, string TemplatePath)
        {
            Document doc = new Document(TemplatePath + "위해취급시설목록.doc");
            DocumentBuilder builder = new DocumentBuilder(doc);

            builder.MoveToMergeField("ProcessName");
            builder.Write(ProcessNode.타이틀);

            var ColumnList = new string[] { "순서", "구분기호", "설비명", "취급물질", "함량", "유해화학물질", "급성", "만성", "생태", "사대비", "설계용량", "취급량", "비고" };
            DataTable table = new DataTable() { TableName = "HarmFacilityList" };
            foreach (var item in ColumnList)
                table.Columns.Add(item);

            // As in GetFacilityInfo, a facility whose material list has no Material is left out.
            foreach (var F in ProcessNode.FacilityLists.OrderBy(t => t.순서))
            {
                if (F.MaterialList.Material == null) continue;
                table.Rows.Add(new object[]
                {
                    F.순서, F.구분기호, F.설비명, GetMaterialName(F), GetSafeDouble(F.함량, 1), GetMark(F.유해화학물질여부),
                    GetMark(F.급성여부), GetMark(F.만성여부), GetMark(F.생태여부), GetMark(F.사대비여부), F.설계용량, GetDensity(F), F.비고
                });
            }

            doc.MailMerge.CleanupOptions = Aspose.Words.MailMerging.MailMergeCleanupOptions.RemoveUnusedRegions;
            doc.MailMerge.ExecuteWithRegions(table);

            return doc;
        }

        /// <summary>
        /// Draws the report area (보고서영역 at 줌레벨) at the report map's pixel size, 보고서W × 보고서H,
        /// with the site boundary, the alternative effect circles, the facilities and the protect
        /// targets placed through Geo. The base-map tiles came from a map server outside the
        /// program, so the background stays plain. A null Geo (no report area saved) gives null.
        /// </summary>
        public static Bitmap GetMapImage(Project Project, Geometry Geo)
        {
            if (Geo == null) return null;
            return DrawMap(Project, Geo, (int)Project.보고서W.Value, (int)Project.보고서H.Value);
        }

        /// <summary>
        /// A scenario with its own map (개별지도) keeps its extent in 영역 and its zoom in 줌레벨; the
        /// picture is that extent at the zoom's scale. Any other scenario gives null, and the report
        /// uses the project map.
        /// </summary>
        public static Bitmap GetScenarioImage(Scenario S, Project Project)
        {
            if (S.개별지도 != true || S.영역 == null || !S.줌레벨.HasValue) return null;

            var R = Util.GetRectFromString(S.영역);
            // Pixels per map unit at this zoom, as in Geometry and SiteLocationPage.
            double Scale = 0.4186452656 / Math.Pow(2, 16 - S.줌레벨.Value);
            int Width = (int)Math.Round(R.Width * Scale);
            int Height = (int)Math.Round(R.Height * Scale);
            return DrawMap(Project, new Geometry(R.Left, R.Top, R.Width, R.Height, Width, Height, S.줌레벨.Value), Width, Height);
        }

        static Bitmap DrawMap(Project Project, Geometry Geo, int Width, int Height)
        {
            Bitmap bm = new Bitmap(Width, Height);
            using (Graphics g = Graphics.FromImage(bm))
            {
                g.Clear(Color.WhiteSmoke);

                if (Project.영역 != null)
                    using (var p = new Pen(Color.Red, 2))
                        g.DrawPolygon(p, Geo.LPToDP(Util.GetPointsFromString(Project.영역)));

                // The alternative scenarios with a radius, the same set GetTotalRange(Project) joins.
                foreach (var S in App.DB.Scenarios.Where(t => t.FacilityModel.EvaluationFacility.Node.프로젝트아이디 == Project.아이디 && t.구분 == "대안" && t.피해반경 > 0))
                {
                    var E = S.FacilityModel.EvaluationFacility;
                    if (!E.X.HasValue) continue;
                    var pc = Geo.LPToDP(new Point(E.X.Value, E.Y.Value));
                    float r = (float)Geo.LPToDP(S.피해반경);
                    using (var p = new Pen(Color.Orange, 2))
                        g.DrawEllipse(p, (float)pc.X - r, (float)pc.Y - r, r * 2, r * 2);
                }

                // Facilities of a change submission belong to that submission's own maps.
                Bitmap Marker = Res.MarkerIcon;
                foreach (var E in App.DB.EvaluationFacilities.Where(t => t.Node.프로젝트아이디 == Project.아이디 && t.변경제출아이디 == null && t.X != null))
                {
                    var pc = Geo.LPToDP(new Point(E.X.Value, E.Y.Value));
                    g.DrawImage(Marker, new System.Drawing.Point((int)(pc.X - Marker.Width / 2), (int)(pc.Y - Marker.Height / 2)));
                }

                Bitmap Protect = Res.ProtectIcon;
                foreach (var T in App.DB.ProtectTargets.Where(t => t.Node.프로젝트아이디 == Project.아이디))
                {
                    if (T.영역 != null)
                        using (var p = new Pen(Color.Blue, 2))
                            g.DrawPolygon(p, Geo.LPToDP(Util.GetPointsFromString(T.영역)));
                    if (!T.X.HasValue) continue;
                    var pc = Geo.LPToDP(new Point(T.X.Value, T.Y.Value));
                    g.DrawImage(Protect, new System.Drawing.Point((int)(pc.X - Protect.Width / 2), (int)(pc.Y - Protect.Height / 2)));
                }
            }
            return bm;
        }
    }
}

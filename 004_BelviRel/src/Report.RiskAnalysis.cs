/*
 * Fills a Word template with a project's risk analysis through Aspose.Words. GetRiskAnalysis
 * selects the qualifying scenarios and mail-merges one row per scenario into the ScenarioList
 * region. It then totals distance, population, scenario count and failure frequency, scores each
 * total with GetIndex, and writes totals and scores into fixed merge fields. Finally it inserts
 * two blocks per scenario: one from GetRiskAnalysis_SafetyFacility with mitigation-flag
 * checkboxes, and one from GetRiskAnalysis_ProtectTarget with counts of protected targets inside
 * the damage radius. TemplatePath is joined directly to each file name, so it must end with a
 * separator.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

using DB;

using Aspose.Words;
using Aspose.Words.Tables;
using Aspose.Words.Fields;
using Aspose.Words.MailMerging;
using ConsequenceModule;
using System.Drawing;

namespace BelviRel
{
    public partial class Report
    {
        /// <summary>
        /// Scenarios stays a deferred query, so every Count, Sum and foreach below evaluates it
        /// again instead of reusing one result.
        /// </summary>
        public static Document GetRiskAnalysis(Project Project, string TemplatePath)
        {
            Document Doc = new Document($"{TemplatePath}예방관리계획서14호서식.doc");
            DocumentBuilder MBuilder = new DocumentBuilder(Doc);

            long ProjectID = Project.아이디;
            // Keeps this project's scenarios, except those marked 최악, that are in use or belong to
            // an alternative model and whose facility is flagged for evaluation. The descending
            // 장외거리 order sets the row order and numbering of the merged table.
            var Scenarios = App.DB.Scenarios.Where(t => t.FacilityModel.EvaluationFacility.Node.프로젝트아이디 == ProjectID && t.구분 != "최악" && (t.사용여부 == true || t.FacilityModel.대안여부==true) && t.FacilityModel.EvaluationFacility.평가여부==true).OrderByDescending(t => t.장외거리);
            if (Scenarios.Count() == 0)
            {
                // With no qualifying scenario, the template comes back with its merge fields and
                // bookmarks untouched.
                return Doc;
            }

            // Drops table rows that the region merge leaves empty.
            Doc.MailMerge.CleanupOptions = MailMergeCleanupOptions.RemoveEmptyTableRows;
            string[] Cols = new string[] { "일련번호", "명칭", "빈도", "거리", "주민수" };
            // ExecuteWithRegions matches the table name to a region name in the template, and each
            // column name to a merge field inside that region.
            DataTable dt = new DataTable() { TableName = "ScenarioList" };
            foreach (string s in Cols)
            {
                dt.Columns.Add(s);
            }

            /* 주축(Main Table) 데이터 작성 */
            int No = 1;
            foreach (Scenario S in Scenarios)
            {
                FacilityModel FM = S.FacilityModel;
                EvaluationFacility EF = FM.EvaluationFacility;
                string Name = $"{EF.기기명}-{Util.GetModelName((ModelType)FM.모델형태)}";
                // Sums 빈도 × 갯수 over the "고장" entries, excluding the flange gasket/valve leak
                // entry. For example, 2e-6 × 3 plus 1e-6 × 1 gives 7e-6.
                double Freq = S.Frequencies.Where(t => t.구분 == "고장" && t.명칭 != "플랜지 가스켓/밸브 누출")
                                                            .Sum(a => a.빈도.Value * a.갯수.Value);
                double Pop = S.총인구수 == null ? 0 : S.총인구수.Value;
                double WPop = S.조업자수 == null ? 0 : S.조업자수.Value;

                double TTerminal = 0d;
                // A null 보고서형태 is treated like "위해" and adds workers to residents; any other
                // report type counts residents only.
                if (Project.보고서형태 == "위해" || Project.보고서형태 == null)
                    TTerminal = Pop + WPop;
                else
                    TTerminal = Pop;
                // For example, a frequency of 7e-6 prints as "7.0e-06 /yr" and a distance of 12.34
                // prints as "12.3 m".
                dt.Rows.Add(No, Name, String.Format("{0:0.0##e+00} /yr", Freq), $"{S.장외거리.ToString("F1")} m", $"{TTerminal.ToString()} 명");
                No++;
            }

            Doc.MailMerge.ExecuteWithRegions(dt);

            /* 합계 계산 */
            double SumDist = Math.Round( Scenarios.Sum(t => t.장외거리), 1);
            // Summing the nullable 총인구수 yields null when no value exists, and ?? 0 turns that into
            // zero.
            double SumTerminal = Scenarios.Sum(t => t.총인구수) ?? 0;
            double SumWTerminal = Scenarios.Where(t=>t.조업자수 != null).Sum(t => t.조업자수.Value);


            // Only scenarios with a positive 장외거리 are counted, while SumDist includes every
            // scenario.
            int TotalCount = Scenarios.Where(t => t.장외거리 > 0d).Count();
            double TotalFreq = 0d;
            // The sum runs in the database, which skips entries with a null 빈도 or 갯수. With no
            // failure entries at all it comes back null, which throws, and the catch makes the total 0.
            try
            {
                TotalFreq = Scenarios.Sum(t => t.Frequencies.Where(a => a.구분 == "고장" && a.명칭 != "플랜지 가스켓/밸브 누출")
                                                            .Sum(a => a.빈도.Value * a.갯수.Value));
            }
            catch
            {
                TotalFreq = 0;
            }

            double TotalTerminal;
            // Uses the same report-type rule as the per-row population.
            if (Project.보고서형태 == "위해" || Project.보고서형태 == null)
                TotalTerminal = SumTerminal + SumWTerminal;
            else
                TotalTerminal = SumTerminal;

            /* 점수화 */
            int nDistScore = GetIndex("장외거리", SumDist);

            int nTerminalScore = GetIndex("인구수", TotalTerminal);

            int nCountScore = GetIndex("장외시나리오수", TotalCount);
            // Frequency is scored per million years: 3e-6 /yr becomes 3.0, which scores 2.
            int nFreqScore = GetIndex("빈도", TotalFreq * 1e6);

            /* 고정된 곳에 넣는 테이블 채우기 */
            MBuilder.MoveToMergeField("A");
            // MoveToMergeField puts the cursor just after the named field and removes it, so each
            // written value takes the field's place.
            MBuilder.Write($"{TotalCount.ToString()} 개");
            MBuilder.MoveToMergeField("AScore");
            MBuilder.Write(nCountScore.ToString());

            MBuilder.MoveToMergeField("B");
            // Shows the same scaled value that was scored, for example "3.0 /100만년".
            MBuilder.Write($"{(TotalFreq * 1e6).ToString("F1")} /100만년");
            MBuilder.MoveToMergeField("BScore");
            MBuilder.Write(nFreqScore.ToString());

            MBuilder.MoveToMergeField("C");
            MBuilder.Write($"{SumDist.ToString()} m");
            MBuilder.MoveToMergeField("CScore");
            MBuilder.Write(nDistScore.ToString());

            MBuilder.MoveToMergeField("D");
            MBuilder.Write($"{TotalTerminal.ToString()} 명");
            MBuilder.MoveToMergeField("DScore");
            MBuilder.Write(nTerminalScore.ToString());

            // AB and CD each add two scores of 0–3, so each ranges from 0 to 6.
            MBuilder.MoveToMergeField("AB");
            MBuilder.Write((nFreqScore + nCountScore).ToString());

            MBuilder.MoveToMergeField("CD");
            MBuilder.Write((nDistScore + nTerminalScore).ToString());

            /* 안전성 확보 설비 채우기 */
            MBuilder.MoveToBookmark("안전성확보설비");
            foreach (Scenario S in Scenarios)
            {
                // Each call loads the safety template afresh and fills it for one scenario.
                MBuilder.InsertDocument(Report.GetRiskAnalysis_SafetyFacility(TemplatePath, S), ImportFormatMode.KeepSourceFormatting);
            }

            /* 보호대상 명세 채우기 */
            MBuilder.MoveToBookmark("보호대상명세");
            foreach (Scenario S in Scenarios)
            {
                // Each call queries the project's protected targets again, using this scenario's
                // radius.
                MBuilder.InsertDocument(Report.GetRiskAnalysis_ProtectTarget(TemplatePath, Project, S), ImportFormatMode.KeepSourceFormatting);
            }
            
            return Doc;
        }

        /// <summary>
        /// Writes ■ or □ at each of the 21 merge fields P1–P11 and A1–A10. The mark reflects the
        /// matching boolean property of the scenario's passive or active mitigation settings, which
        /// are stored as JSON.
        /// </summary>
        public static Document GetRiskAnalysis_SafetyFacility( string TemplatePath, Scenario S)
        {
            Document Doc = new Document(TemplatePath + "예방관리계획서14호서식_안전성.doc");
            DocumentBuilder MBuilder = new DocumentBuilder(Doc);
            FacilityModel FM = S.FacilityModel;
            EvaluationFacility EF = FM.EvaluationFacility;
            string Name = EF.기기명 + "-" + Util.GetModelName((ModelType)FM.모델형태);
            MBuilder.MoveToMergeField("시나리오명");
            MBuilder.Write($"({Name} 사고시나리오)");

            string[] PList = new string[] { "P1", "P2", "P3", "P4", "P5", "P6", "P7", "P8", "P9", "P10", "P11" };
            string[] AList = new string[] { "A1", "A2", "A3", "A4", "A5", "A6", "A7", "A8", "A9", "A10", };
            string[] FullList = new string[]{ "P1", "P2", "P3", "P4", "P5", "P6", "P7", "P8", "P9", "P10", "P11",
                "A1", "A2", "A3", "A4", "A5", "A6", "A7", "A8", "A9", "A10", };

            // Every tag starts false, so a tag is marked only when its flag is read as true.
            Dictionary<string, bool> Exist = new Dictionary<string, bool>();
            foreach(string Tag in FullList)
            {
                Exist.Add(Tag, false);
            }

            PassiveReliever PR;
            ActiveReliever AR;

            // A null or empty JSON string falls back to a new object with default flag values.
            if (string.IsNullOrEmpty(S.수동완화)) 
                PR = new PassiveReliever();
            else
                PR = Newtonsoft.Json.JsonConvert.DeserializeObject<PassiveReliever>(S.수동완화);

            if (string.IsNullOrEmpty(S.능동완화))
                AR = new ActiveReliever();
            else
                AR = Newtonsoft.Json.JsonConvert.DeserializeObject<ActiveReliever>(S.능동완화);
            
            foreach( string Tag in PList)
            {
                // The type must expose a bool property for every tag. A missing property leaves
                // Prop null and throws, and a non-bool value fails the cast.
                var Prop = PR.GetType().GetProperty(Tag);
                bool bValue = (bool)Prop.GetValue(PR, null);
                if (bValue) Exist[Tag] = true;
            }

            foreach(string Tag in AList)
            {
                var Prop = AR.GetType().GetProperty(Tag);
                bool bValue = (bool)Prop.GetValue(AR, null);
                if (bValue) Exist[Tag] = true;
            }

            foreach(string Tag in FullList)
            {
                bool val = Exist[Tag];
                MBuilder.MoveToMergeField(Tag);
                MBuilder.Write((val ? "■" : "□"));
            }

            return Doc;
        }

        /// <summary>
        /// Counts the project's protected targets lying strictly inside the scenario's 피해반경 of the
        /// facility position. It ticks boxes and writes counts for public, 갑종, 을종 and environmental
        /// targets, then does the same for workers and residents.
        /// </summary>
        public static Document GetRiskAnalysis_ProtectTarget(string TemplatePath, Project Project, Scenario S)
        {
            Document Doc = new Document(TemplatePath + "예방관리계획서14호서식_보호대상.doc");
            DocumentBuilder MBuilder = new DocumentBuilder(Doc);

            FacilityModel FM = S.FacilityModel;
            EvaluationFacility EF = FM.EvaluationFacility;
            string Name = EF.기기명 + "-" + Util.GetModelName((ModelType)FM.모델형태);
            MBuilder.MoveToMergeField("시나리오명");
            MBuilder.Write($"({Name} 사고시나리오)");

            int nPublicCount = 0;
            int nEnvCount = 0;
            int nTypeGAN = 0;
            int nTypeEUL = 0;

            List<ProtectTarget> PT = new List<ProtectTarget>();
            /* 보호대상 개수를 전부 센다 */
            var ProtectTargets = App.DB.ProtectTargets.Where(t => t.Node.프로젝트아이디 == Project.아이디);
            foreach (ProtectTarget ptt in ProtectTargets)
            {
                if (ptt.X == null) continue; /* 디스크리미네이트 데이터는 X값이 Null임 */
                // Requires the facility's X and Y to be set.
                double DistTo = DravaLor.GeoTrans.GetVWorldDistance(EF.X.Value, EF.Y.Value, ptt.X.Value, ptt.Y.Value);
                // The comparison is strict: with a radius of 500, a target at exactly 500 is left
                // out.
                if (DistTo < S.피해반경)
                {
                    // PT holds the targets already counted, so no object adds to the totals twice.
                    if(!PT.Contains(ptt))
                    {
                        // Any 구분 other than "공공수용체" counts as environmental. A 갑을종 that is neither
                        // value adds to neither count.
                        if (ptt.구분 == "공공수용체") nPublicCount++; else nEnvCount++;
                        if (ptt.갑을종 == "갑종") nTypeGAN++;
                        else if (ptt.갑을종 == "을종") nTypeEUL++;
                        PT.Add(ptt);
                    }                    
                }
            }

            MBuilder.MoveToMergeField("공공수용체"); MBuilder.Write((nPublicCount != 0) ? "■" : "□");
            MBuilder.MoveToMergeField("갑종"); MBuilder.Write((nTypeGAN != 0) ? "■" : "□");
            MBuilder.MoveToMergeField("갑종갯수"); MBuilder.Write(nTypeGAN.ToString());
            MBuilder.MoveToMergeField("을종"); MBuilder.Write((nTypeEUL != 0) ? "■" : "□");
            MBuilder.MoveToMergeField("을종갯수"); MBuilder.Write(nTypeEUL.ToString());
            MBuilder.MoveToMergeField("환경수용체"); MBuilder.Write((nEnvCount != 0) ? "■" : "□");
            MBuilder.MoveToMergeField("환경수용체갯수"); MBuilder.Write(nEnvCount.ToString());

            // Missing counts are written as 0, and their boxes stay unticked.
            int nPop = S.총인구수 == null ? 0 : S.총인구수.Value;
            int nMan = S.조업자수 == null ? 0 : S.조업자수.Value;
            MBuilder.MoveToMergeField("근로자"); MBuilder.Write((nMan != 0) ? "■" : "□");
            MBuilder.MoveToMergeField("근로자수"); MBuilder.Write(nMan.ToString());
            MBuilder.MoveToMergeField("거주민"); MBuilder.Write((nPop != 0) ? "■" : "□");
            MBuilder.MoveToMergeField("거주민수"); MBuilder.Write(nPop.ToString());

            return Doc;
        }

        /// <summary>
        /// Maps a total to a score from 0 to 3 using inclusive lower bounds. Distance and
        /// population step by decades: 100 scores 2 and 99.9 scores 1. The scenario count steps by
        /// factors of four (4, 16, 64), and frequency by decades from 0.1. An unknown ParamType
        /// throws.
        /// </summary>
        private static int GetIndex( string ParamType,  double Value)
        {
            switch (ParamType)
            {
                case "장외거리":
                case "인구수":
                    if (Value >= 1000d) return 3;
                    else if (Value >= 100d) return 2;
                    else if (Value >= 10d) return 1;
                    else return 0;
                case "장외시나리오수":
                    if (Value >= 64d) return 3;
                    else if (Value >= 16d) return 2;
                    else if (Value >= 4d) return 1;
                    else return 0;
                case "빈도":
                    if (Value >= 10d) return 3;
                    else if (Value >= 1.0d) return 2;
                    else if (Value >= 0.1d) return 1;
                    else return 0;
                default:
                    throw new Exception("ReportSummaryPage::GetIndex => Invalid ParamType");
            }
        }

        /// <summary>
        /// Returns "-" when material data or any of temperature, pressure or capacity is missing or
        /// not numeric. Otherwise it multiplies capacity by liquid or vapor density and divides by
        /// 1000, formatted to two decimals.
        /// </summary>
        private static string GetDensity(FacilityList Facility)
        {
            if (Facility.MaterialList.Material == null || Facility.MaterialList.Material.DIPPR == null) return "-";
            double? dTemp = Util.GetNullDouble(Facility.운전온도);
            double? dPress = Util.GetNullDouble(Facility.운전압력);
            double? dSize = Util.GetNullDouble(Facility.설계용량);
            
            if (dTemp == null || dPress == null || dSize == null) return "-";

            CAMaterial Material = Util.GetCAMaterial( Facility.MaterialList.Material);
            // The operating temperature is shifted by 273.15 to kelvin before VP, LD and GetVD are
            // read below.
            Material.T = dTemp.Value + 273.15;
            // Converts from the project's process pressure unit to unit index 0 before the
            // comparison with VP.
            dPress = DravaLor.CUnitCnv.Pressure(dPress.Value, sProject.공정압력단위인덱스.Value, 0);

            double Density;
            // Liquid density applies when the vapor pressure is below 101325 or the operating
            // pressure exceeds it; otherwise vapor density at the operating pressure is used.
            if (Material.VP < 101325 || dPress > Material.VP)
                Density = dSize.Value * Material.LD;
            else
                Density = dSize.Value * Material.GetVD(dPress.Value);

            // For example, a capacity of 10 with LD 800 gives 8000 / 1000, returned as "8.00".
            double dWeight = Density / 1000.0;
            return dWeight.ToString("F2");
        }

        /// <summary>
        /// Returns KNAME when it is non-empty, otherwise ENAME as it stands.
        /// </summary>
        private static string GetMaterialName( FacilityList Facility)
        {
            if (Facility.MaterialList.Material == null) return "-";
            if (!string.IsNullOrEmpty(Facility.MaterialList.Material.KNAME)) return Facility.MaterialList.Material.KNAME;
            else return Facility.MaterialList.Material.ENAME;
        }

        /// <summary>
        /// Walks every public property of Obj and fills the merge field of the same name: bools
        /// become ■ or □, and strings pass through GetSafeString with "" as the fallback. The
        /// shared name 기타 is prefixed 공공 for PublicReceptor and 환경 otherwise, so the template needs
        /// both fields. Properties of other types get the cursor moved but nothing written.
        /// </summary>
        private static void SetCheckBox(object Obj, DocumentBuilder MBuilder)
        {
            foreach (PropertyInfo Prop in Obj.GetType().GetProperties())
            {
                if (Prop.Name == "기타")
                {
                    if (Obj is PublicReceptor)
                        MBuilder.MoveToMergeField("공공" + Prop.Name);
                    else
                        MBuilder.MoveToMergeField("환경" + Prop.Name);
                }
                else
                    MBuilder.MoveToMergeField(Prop.Name);

                if (Prop.PropertyType == typeof(bool))
                {
                    bool val = (bool)Prop.GetValue(Obj, null);
                    if (val)
                        MBuilder.Write("■");
                    else
                        MBuilder.Write("□");
                }
                else if (Prop.PropertyType == typeof(string))
                {
                    string Detail = (string)Prop.GetValue(Obj, null);
                    MBuilder.Write(Util.GetSafeString(Detail, ""));
                }
            }
        }

        /// <summary>
        /// Only true gives "●"; both false and null give an empty string.
        /// </summary>
        private static string GetMark(bool? b)
        {
            if (b == null)
                return "";
            else
                return b.Value == true ? "●" : "";
        }

        /// <summary>
        /// For example, 3.14159 with Precision 2 gives "3.14", and null gives "-".
        /// </summary>
        private static string GetSafeDouble(double? val, int Precision = 0)
        {
            if (val == null)
                return "-";
            else
                return val.Value.ToString("F" + Precision.ToString());
        }

        /// <summary>
        /// A missing 총인구수 counts as 1 here, not 0, so null residents with 5 workers gives 6.
        /// </summary>
        private static int GetTotalPop(Scenario S)
        {
            int TotalPop = S.총인구수 == null ? 1 : S.총인구수.Value;
            if (S.조업자수 != null) TotalPop += S.조업자수.Value;
            return TotalPop;
        }

        /// <summary>
        /// 정수 색상값의 하위 3바이트를 R, G, B 순서의 색으로 바꿔주는 함수
        /// </summary>
        internal static Color IntToColor(int ColorValue)
        {

            // On little-endian platforms bytes[0] is the lowest byte, so 0x00FF8000 gives R 255, G
            // 128, B 0, and FromArgb makes the color fully opaque.
            var bytes = BitConverter.GetBytes(ColorValue);

            System.Drawing.Color fontColor = System.Drawing.Color.FromArgb(bytes[2], bytes[1], bytes[0]);
            return fontColor;
        }
    }
}

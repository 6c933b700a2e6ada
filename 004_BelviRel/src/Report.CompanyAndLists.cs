/*
 * Builds report sections as Aspose.Words documents, each loaded from a .doc template under
 * TemplatePath and filled from the database or the process node. Single values are written by
 * moving a DocumentBuilder to a named merge field and writing text there. Equipment lists are
 * copied into a DataTable and merged into a template region with ExecuteWithRegions. The table
 * name and column names must match the region and field names in the template. The ROT, pipe and
 * safety-valve lists convert numeric pressure strings from the project's pressure unit before
 * formatting them, and non-numeric entries pass through as typed.
 */
using System.Linq;
using System.Data;
using System.Windows;
using ConsequenceModule;
using Aspose.Words;
using Aspose.Words.Fields;
using Aspose.Words.Tables;
using DB;
using System.Collections.Generic;

namespace BelviRel
{
    public partial class Report
    {
        /// <summary>
        /// 방폭 전기기계기구 선정기준 워드 파일 만들기
        /// </summary>
        private static Document GetExplosionProofInfo(DB.Node ProcessNode,  string TemplatePath)
        {
            // TemplatePath is joined by plain string concatenation, so it must already end with a
            // directory separator.
            var WordDoc = new Document(TemplatePath + "위해15)방폭전기계장기계기구선정기준.doc");
            var Builder = new DocumentBuilder(WordDoc);

            // The process title replaces the ProcessName merge field; the list rows are merged
            // separately into the region below.
            Builder.MoveToMergeField("ProcessName");
            Builder.Write(ProcessNode.타이틀);

            // These names must equal the merge field names inside the template's region, and the
            // row values added below follow this exact order.
            var ColumnNames = new string[] { "폭발위험장소", "순서", "기구품목", "영종장소", "일종장소", "이종장소" };
            // ExecuteWithRegions matches the region by this TableName, so it must equal the region
            // name in the template.
            var DT = new DataTable() { TableName = "ExplosionProofList" };
            foreach (string i in ColumnNames)
                DT.Columns.Add(i);

            // Ordering by 순서 fixes the printed row order; the query runs against App.DB when the
            // loop enumerates it.
            var List = App.DB.ExplosionProofLists.Where(t => t.공정아이디 == ProcessNode.아이디).OrderBy(t => t.순서);

            foreach (var i in List)
                DT.Rows.Add(i.폭발위험장소, i.순서, i.기구품목, i.영종장소, i.일종장소, i.이종장소);

            // RemoveUnusedRegions drops any region that receives no data, so a process with no
            // explosion-proof rows leaves no empty table behind.
            WordDoc.MailMerge.CleanupOptions = Aspose.Words.MailMerging.MailMergeCleanupOptions.RemoveUnusedRegions;
            WordDoc.MailMerge.ExecuteWithRegions(DT);

            return WordDoc;
        }

        /// <summary>
        /// 사업장 일반정보 워드 파일 만들기
        /// </summary>
        private static Document GetCompanyInfo(DB.Project Project,  string TemplatePath)
        {
            // The template depends on ProjectType: 장외 gets one file, and every other type gets the
            // 위해 file.
            Document WordDoc = null;
            DocumentBuilder Builder = null;

            string FileName = "";
            if (Project.ProjectType == DB.보고서형태.장외)
            {
                FileName = "장외사업장일반정보.doc";
                WordDoc = new Document(TemplatePath + FileName);
                Builder = new DocumentBuilder(WordDoc);
            }
            else
            {
                FileName = "위해사업장일반정보.doc";
                WordDoc = new Document(TemplatePath + FileName);
                Builder = new DocumentBuilder(WordDoc);
            }

            //현재 공정에 해당되는 데이타를 가져온다
            var BasicInfo = App.DB.BasicInfos.SingleOrDefault(t => t.Node.프로젝트아이디 == Project.아이디 && t.Node.노드타입 == "GENERAL");
            // The row is found by project id and the GENERAL node type, and SingleOrDefault throws
            // if more than one matches. With no match the template is returned with its fields
            // unfilled.
            if (BasicInfo != null)
            {
                Builder.MoveToMergeField("CompanyName");
                // Text fields go through Util.GetSafeString with "-" as the second argument, and
                // the check-box fields further down use Util.GetCheckString with a boolean.
                Builder.Write(Util.GetSafeString(BasicInfo.사업장명, "-"));

                Builder.MoveToMergeField("CEO");
                Builder.Write(Util.GetSafeString(BasicInfo.대표자, "-"));

                Builder.MoveToMergeField("Address");
                Builder.Write(Util.GetSafeString(BasicInfo.주소, "-"));

                Builder.MoveToMergeField("관할기관");
                Builder.Write(Util.GetSafeString(BasicInfo.관할기관, "-"));

                Builder.MoveToMergeField("등록번호");
                Builder.Write(Util.GetSafeString(BasicInfo.사업자등록번호, "-"));

                Builder.MoveToMergeField("근로자수");
                Builder.Write(Util.GetSafeString(BasicInfo.근로자수, "-"));

                Builder.MoveToMergeField("산업분류");
                Builder.Write(Util.GetSafeString(BasicInfo.산업분류, "-"));

                // Only the 위해관리 type writes the two annual-sales fields, and for any other type
                // they are not touched.
                if (Project.ProjectType == DB.보고서형태.위해관리)
                {
                    Builder.MoveToMergeField("연간매출전체사업장");
                    Builder.Write(Util.GetSafeString(BasicInfo.연간매출전체사업장, "-"));

                    Builder.MoveToMergeField("연간매출해당공정");
                    Builder.Write(Util.GetSafeString(BasicInfo.연간매출해당공정, "-"));
                }

                Builder.MoveToMergeField("대표전화");
                Builder.Write(Util.GetSafeString(BasicInfo.대표전화, "-"));

                Builder.MoveToMergeField("담당자전화");
                Builder.Write(Util.GetSafeString(BasicInfo.담당자전화, "-"));


                Builder.MoveToMergeField("제조업");
                Builder.Write(Util.GetCheckString(BasicInfo.제조업));

                Builder.MoveToMergeField("사용업");
                Builder.Write(Util.GetCheckString(BasicInfo.사용업));

                Builder.MoveToMergeField("보관저장업");
                Builder.Write(Util.GetCheckString(BasicInfo.보관저장업));

                Builder.MoveToMergeField("운반업");
                Builder.Write(Util.GetCheckString(BasicInfo.운반업));

                Builder.MoveToMergeField("판매업");
                Builder.Write(Util.GetCheckString(BasicInfo.판매업));

                Builder.MoveToMergeField("제출대상장외");
                Builder.Write(Util.GetCheckString(BasicInfo.제출대상장외));

                Builder.MoveToMergeField("제출대상위해");
                Builder.Write(Util.GetCheckString(BasicInfo.제출대상위해));


                // BasicInfoPage stores '신규제출', '변경제출', '재제출' or '이행점검불이행'; the last two
                // are the form's '기타'.
                Builder.MoveToMergeField("제출구분1");
                // Each 제출구분 box is set by an exact string comparison, so a stored value matching
                // none of the literals leaves every box unchecked.
                Builder.Write(Util.GetCheckString(BasicInfo.제출구분 == "신규제출"));
                Builder.MoveToMergeField("제출구분2");
                Builder.Write(Util.GetCheckString(BasicInfo.제출구분 == "변경제출"));

                if (Project.ProjectType == DB.보고서형태.위해관리)
                {
                    Builder.MoveToMergeField("제출구분3");
                    // Both 재제출 and 이행점검불이행 check box 3. This box and the 제출구분기타 text are written
                    // only for 위해관리.
                    Builder.Write(Util.GetCheckString(BasicInfo.제출구분 == "재제출" || BasicInfo.제출구분 == "이행점검불이행"));

                    Builder.MoveToMergeField("제출구분기타");
                    Builder.Write(Util.GetSafeString(BasicInfo.제출구분기타, "-"));

                    // Each T/F pair receives a flag and its negation, so the two fields of a pair
                    // always get opposite arguments.
                    Builder.MoveToMergeField("공정안전보고서여부T");
                    Builder.Write(Util.GetCheckString(BasicInfo.공정안전보고서여부));
                    Builder.MoveToMergeField("공정안전보고서여부F");
                    Builder.Write(Util.GetCheckString(!BasicInfo.공정안전보고서여부));

                    Builder.MoveToMergeField("안전성향계획서여부T");
                    Builder.Write(Util.GetCheckString(BasicInfo.안전성향계획서여부));
                    Builder.MoveToMergeField("안전성향계획서여부F");
                    Builder.Write(Util.GetCheckString(!BasicInfo.안전성향계획서여부));

                    Builder.MoveToMergeField("기타내용");
                    Builder.Write(Util.GetSafeString(BasicInfo.기타내용, "-"));

                    Builder.MoveToMergeField("기타여부T");
                    Builder.Write(Util.GetCheckString(BasicInfo.기타여부));
                    Builder.MoveToMergeField("기타여부F");
                    Builder.Write(Util.GetCheckString(!BasicInfo.기타여부));

                    Builder.MoveToMergeField("영향범위주민여부T");
                    Builder.Write(Util.GetCheckString(BasicInfo.영향범위주민여부));
                    Builder.MoveToMergeField("영향범위주민여부F");
                    Builder.Write(Util.GetCheckString(!BasicInfo.영향범위주민여부));

                    Builder.MoveToMergeField("화학사고여부T");
                    Builder.Write(Util.GetCheckString(BasicInfo.화학사고여부));
                    Builder.MoveToMergeField("화학사고여부F");
                    Builder.Write(Util.GetCheckString(!BasicInfo.화학사고여부));

                    Builder.MoveToMergeField("작성수준1");
                    // 작성수준 is compared with 1, 2 and 3, and any other value, 0 included, leaves
                    // all three boxes unchecked.
                    Builder.Write(Util.GetCheckString(BasicInfo.작성수준 == 1));
                    Builder.MoveToMergeField("작성수준2");
                    Builder.Write(Util.GetCheckString(BasicInfo.작성수준 == 2));
                    Builder.MoveToMergeField("작성수준3");
                    Builder.Write(Util.GetCheckString(BasicInfo.작성수준 == 3));
                }
                else //장외
                {
                    // This branch runs for every type other than 위해관리. It writes the same T/F
                    // pairs but no 제출구분3, 제출구분기타 or 작성수준1–3 fields.
                    Builder.MoveToMergeField("공정안전보고서여부T");
                    Builder.Write(Util.GetCheckString(BasicInfo.공정안전보고서여부));
                    Builder.MoveToMergeField("공정안전보고서여부F");
                    Builder.Write(Util.GetCheckString(!BasicInfo.공정안전보고서여부));

                    Builder.MoveToMergeField("안전성향계획서여부T");
                    Builder.Write(Util.GetCheckString(BasicInfo.안전성향계획서여부));
                    Builder.MoveToMergeField("안전성향계획서여부F");
                    Builder.Write(Util.GetCheckString(!BasicInfo.안전성향계획서여부));

                    Builder.MoveToMergeField("기타내용");
                    Builder.Write(Util.GetSafeString(BasicInfo.기타내용, "-"));

                    Builder.MoveToMergeField("기타여부T");
                    Builder.Write(Util.GetCheckString(BasicInfo.기타여부));
                    Builder.MoveToMergeField("기타여부F");
                    Builder.Write(Util.GetCheckString(!BasicInfo.기타여부));

                    Builder.MoveToMergeField("영향범위주민여부T");
                    Builder.Write(Util.GetCheckString(BasicInfo.영향범위주민여부));
                    Builder.MoveToMergeField("영향범위주민여부F");
                    Builder.Write(Util.GetCheckString(!BasicInfo.영향범위주민여부));

                    Builder.MoveToMergeField("화학사고여부T");
                    Builder.Write(Util.GetCheckString(BasicInfo.화학사고여부));
                    Builder.MoveToMergeField("화학사고여부F");
                    Builder.Write(Util.GetCheckString(!BasicInfo.화학사고여부));
                }

                // Here the T field gets the negated 작성수준표준여부 and the F field gets the flag itself,
                // the reverse of the pairs above.
                Builder.MoveToMergeField("작성수준T");
                Builder.Write(Util.GetCheckString(!BasicInfo.작성수준표준여부));
                Builder.MoveToMergeField("작성수준F");
                Builder.Write(Util.GetCheckString(BasicInfo.작성수준표준여부));

                Builder.MoveToMergeField("작성자");
                Builder.Write(Util.GetSafeString(BasicInfo.작성자, "-"));
                Builder.MoveToMergeField("자격확인");
                Builder.Write(Util.GetSafeString(BasicInfo.자격확인, "-"));
            }

            // The document is returned whether or not BasicInfo was found.
            return WordDoc;
        }

        /// <summary>
        /// Returns the named template exactly as loaded, with no merge field written.
        /// </summary>
        private static Document GetPlaneDoc(string TemplateFileName, string TemplatePath)
        {
            var WordDoc = new Document(TemplatePath + TemplateFileName);
            var Builder = new DocumentBuilder(WordDoc);

            return WordDoc;
        }


        private static Document GetROTList(DB.Node Process, string TemplatePath, bool Is장외)
        {
            string FileName;
            // Is장외 alone chooses the template file, and the column set and conversion below are
            // the same for both.
            if (Is장외)
                FileName = TemplatePath + "장외동력기계목록및명세.doc";
            else
                FileName = TemplatePath + "장외9)동력기계 목록 및 명세.doc";


            var WordDoc = new Document(FileName);
            var Builder = new DocumentBuilder(WordDoc);

            Builder.MoveToMergeField("ProcessName");
            Builder.Write(Process.타이틀);

            // The first column, 연번, receives each row's 순서 value in the Rows.Add call below.
            var ColumnNames = new List<string>() { "연번", "구분기호", "동력기계명", "인입측", "토출측", "취급물질", "토출압력", "토출온도", "토출유량", "전동기용량", "주요재질", "비고" };
            var DT = new DataTable() { TableName = "ROTList" };
            foreach (string i in ColumnNames)
                DT.Columns.Add(i);

            // Rows come from the node's own ROTLists collection, ordered by 순서.
            var List = Process.ROTLists.OrderBy(t => t.순서);
            foreach (var i in List)
            {
                double tempdouble;
                string temp;
                // Only text that double.TryParse accepts under the current culture is converted.
                // Blank or descriptive text goes to the table unchanged, and
                // ProjectInfo.공정압력단위인덱스.Value is read only in that converted case.
                if (double.TryParse(i.토출압력, out tempdouble))
                {
                    // CUnitCnv.Pressure converts from the project's pressure unit index to index 1
                    // before formatting.
                    tempdouble = DravaLor.CUnitCnv.Pressure(tempdouble, Process.ProjectInfo.공정압력단위인덱스.Value, 1);

                    // Values strictly between 0 and 0.1 use exponent form, so 0.05 becomes
                    // "5.0e-02" and 0.0123 becomes "1.23e-02". Zero, negatives and anything from
                    // 0.1 up use one decimal, so 12.345 becomes "12.3" and 0 becomes "0.0".
                    if (tempdouble > 0 && tempdouble < 0.1)
                        temp = string.Format("{0:0.0##e+00}", tempdouble);
                    else
                        temp = string.Format("{0:F1}", tempdouble);

                }
                else
                    temp = i.토출압력;
                // The formatted pressure goes in the seventh position, matching 토출압력 in
                // ColumnNames; every other field is copied as stored.
                DT.Rows.Add(i.순서, i.구분기호, i.동력기계명, i.인입측, i.토출측, i.취급물질, temp, i.토출온도, i.토출유량, i.전동기용량, i.주요재질, i.비고);
            }
            // As in the other lists, a process without ROT rows has its region removed.
            WordDoc.MailMerge.CleanupOptions = Aspose.Words.MailMerging.MailMergeCleanupOptions.RemoveUnusedRegions;
            WordDoc.MailMerge.ExecuteWithRegions(DT);
            return WordDoc;
        }


        private static Document GetPipeList(DB.Project Project, DB.Node Process, string TemplatePath)
        {
            Document WordDoc = null;
            DocumentBuilder Builder = null;

            string FileName = "";
            // The template is chosen from Process.ProjectInfo.ProjectType, but the columns below
            // come from ProjectInfo.보고서형태 and the row shape comes from Project.보고서형태. All three
            // must agree, because Rows.Add throws when given more values than there are columns.
            if (Process.ProjectInfo.ProjectType == DB.보고서형태.장외)
            {
                FileName = "장외10)배관 및 개스킷 명세.doc";
                WordDoc = new Document(TemplatePath + FileName);
                Builder = new DocumentBuilder(WordDoc);
            }
            else
            {
                FileName = "위해9)배관 및 개스킷 명세.doc";
                WordDoc = new Document(TemplatePath + FileName);
                Builder = new DocumentBuilder(WordDoc);
            }

            Builder.MoveToMergeField("ProcessName");
            Builder.Write(Process.타이틀);
            List<string> ColumnNames = null;
            // The string comparison uses the enum member's name, so 보고서형태 must hold exactly the
            // text "장외".
            if (Process.ProjectInfo.보고서형태 == DB.보고서형태.장외.ToString())
            {
                // 장외 has eight columns with a single 개스킷명세, while other types have nine columns
                // with gasket material and form kept separate.
                ColumnNames = new List<string>() { "순서", "구분기호", "취급물질", "설계압력", "설계온도", "배관명세", "개스킷명세", "비고" };
            }
            else
            {
                ColumnNames = new List<string>() { "순서", "구분기호", "취급물질", "설계압력", "설계온도", "배관명세", "개스킷재질", "개스킷형태", "비고" };
            }

            var DT = new DataTable() { TableName = "PipeList" };
            foreach (string i in ColumnNames)
                DT.Columns.Add(i);

            // Rows come from the node's PipeLists, ordered by 순서.
            var List = Process.PipeLists.OrderBy(t => t.순서);
            foreach (var i in List)
            {
                double tempdouble;
                string temp;
                // 설계압력 gets the same parse, unit conversion and formatting as the ROT discharge
                // pressure, so 0.05 prints as "5.0e-02" and 3 prints as "3.0".
                if (double.TryParse(i.설계압력, out tempdouble))
                {
                    tempdouble = DravaLor.CUnitCnv.Pressure(tempdouble, Process.ProjectInfo.공정압력단위인덱스.Value, 1);
                    if (tempdouble > 0 && tempdouble < 0.1)
                        temp = string.Format("{0:0.0##e+00}", tempdouble);
                    else
                        temp = string.Format("{0:F1}", tempdouble);
                }
                else
                    temp = i.설계압력;
                if (Project.보고서형태 == DB.보고서형태.장외.ToString())
                {
                    // The converted pressure always goes in the fourth position, under 설계압력, in
                    // both row shapes.
                    DT.Rows.Add(i.순서, i.구분기호, i.취급물질, temp, i.설계온도, i.배관명세, i.개스킷명세, i.비고);
                }
                else
                {
                    DT.Rows.Add(i.순서, i.구분기호, i.취급물질, temp, i.설계온도, i.배관명세, i.개스킷재질, i.개스킷형태, i.비고);
                }
            }

            WordDoc.MailMerge.CleanupOptions = Aspose.Words.MailMerging.MailMergeCleanupOptions.RemoveUnusedRegions;
            WordDoc.MailMerge.ExecuteWithRegions(DT);
            return WordDoc;
        }

        /// <summary>
        /// Builds the same safety-valve table as GetSafetyValveList from the 장외 safety-valve
        /// template, with identical columns, region name and conversions.
        /// </summary>
        private static Document GetOCASafetyValveList(DB.Node Process, string TemplatePath)
        {
            var WordDoc = new Document(TemplatePath + "장외안전밸브및파열판.doc");
            var Builder = new DocumentBuilder(WordDoc);

            Builder.MoveToMergeField("ProcessName");
            Builder.Write(Process.타이틀);

            var ColumnNames = new List<string>() { "순서", "구분기호", "보호기기", "취급물질", "상태", "노즐입구", "노즐출구", "소요배출용량", "정격배출용량", "보호기기운전압력", "보호기기설계압력", "안전밸브설정압력", "안전밸브몸체재질", "안전밸브취급물질접촉부", "정밀도", "배출연결부위", "비고" };

            // The region name SafetyValveList is shared with GetSafetyValveList, so both templates
            // must use it.
            var DT = new DataTable() { TableName = "SafetyValveList" };
            foreach (string i in ColumnNames)
                DT.Columns.Add(i);

            var List = Process.SafetyValveLists.OrderBy(t => t.순서);
            foreach (var i in List)
            {
                double tempdouble;
                string temp1;
                string temp2;
                string temp3;
                // Three pressures are converted independently, and tempdouble is reused and
                // overwritten by each TryParse. A value that fails to parse keeps its original
                // text in its own column only.
                if (double.TryParse(i.보호기기운전압력, out tempdouble))
                {
                    tempdouble = DravaLor.CUnitCnv.Pressure(tempdouble, Process.ProjectInfo.공정압력단위인덱스.Value, 1);

                    if (tempdouble > 0 && tempdouble < 0.1)
                        temp1 = string.Format("{0:0.0##e+00}", tempdouble);
                    else
                        temp1 = string.Format("{0:F1}", tempdouble);

                }
                else
                    temp1 = i.보호기기운전압력;

                // Design pressure follows the same rule as operating pressure, so 0.08 in the
                // target unit becomes "8.0e-02".
                if (double.TryParse(i.보호기기설계압력, out tempdouble))
                {
                    tempdouble = DravaLor.CUnitCnv.Pressure(tempdouble, Process.ProjectInfo.공정압력단위인덱스.Value, 1);

                    if (tempdouble > 0 && tempdouble < 0.1)
                        temp2 = string.Format("{0:0.0##e+00}", tempdouble);
                    else
                        temp2 = string.Format("{0:F1}", tempdouble);

                }
                else
                    temp2 = i.보호기기설계압력;

                // The set pressure uses the same threshold, and exactly 0.1 falls to the
                // one-decimal branch as "0.1".
                if (double.TryParse(i.안전밸브설정압력, out tempdouble))
                {
                    tempdouble = DravaLor.CUnitCnv.Pressure(tempdouble, Process.ProjectInfo.공정압력단위인덱스.Value, 1);

                    if (tempdouble > 0 && tempdouble < 0.1)
                        temp3 = string.Format("{0:0.0##e+00}", tempdouble);
                    else
                        temp3 = string.Format("{0:F1}", tempdouble);

                }
                else
                    temp3 = i.안전밸브설정압력;

                // temp1, temp2 and temp3 sit in positions ten to twelve, matching 보호기기운전압력,
                // 보호기기설계압력 and 안전밸브설정압력 in ColumnNames.
                DT.Rows.Add(i.순서, i.구분기호, i.보호기기, i.취급물질, i.상태, i.노즐입구, i.노즐출구, i.소요배출용량, i.정격배출용량, temp1, temp2, temp3, i.안전밸브몸체재질, i.안전밸브취급물질접촉부, i.정밀도, i.배출연결부위, i.비고);
            }

            // With no safety-valve rows, the SafetyValveList region is removed from the output.
            WordDoc.MailMerge.CleanupOptions = Aspose.Words.MailMerging.MailMergeCleanupOptions.RemoveUnusedRegions;
            WordDoc.MailMerge.ExecuteWithRegions(DT);
            return WordDoc;

        }

        /// <summary>
        /// Uses the shared safety-valve template and is otherwise line-for-line the same as
        /// GetOCASafetyValveList.
        /// </summary>
        private static Document GetSafetyValveList(DB.Node Process, string TemplatePath)
        {
            var WordDoc = new Document(TemplatePath + "장외11위해10)안전밸브 및 파열판 명세.doc");
            var Builder = new DocumentBuilder(WordDoc);

            Builder.MoveToMergeField("ProcessName");
            Builder.Write(Process.타이틀);

            // The seventeen names must match the fields in the template's SafetyValveList region,
            // in the order Rows.Add supplies them.
            var ColumnNames = new List<string>() { "순서", "구분기호", "보호기기", "취급물질", "상태", "노즐입구", "노즐출구", "소요배출용량", "정격배출용량", "보호기기운전압력", "보호기기설계압력", "안전밸브설정압력", "안전밸브몸체재질", "안전밸브취급물질접촉부", "정밀도", "배출연결부위", "비고" };

            var DT = new DataTable() { TableName = "SafetyValveList" };
            foreach (string i in ColumnNames)
                DT.Columns.Add(i);

            // Rows come from the node's SafetyValveLists, ordered by 순서.
            var List = Process.SafetyValveLists.OrderBy(t => t.순서);
            foreach (var i in List)
            {
                double tempdouble;
                string temp1;
                string temp2;
                string temp3;
                // Each of the three pressures is parsed separately, and only the numeric ones go
                // through CUnitCnv.Pressure to index 1.
                if (double.TryParse(i.보호기기운전압력, out tempdouble))
                {
                    tempdouble = DravaLor.CUnitCnv.Pressure(tempdouble, Process.ProjectInfo.공정압력단위인덱스.Value, 1);

                    if (tempdouble > 0 && tempdouble < 0.1)
                        temp1 = string.Format("{0:0.0##e+00}", tempdouble);
                    else
                        temp1 = string.Format("{0:F1}", tempdouble);

                }
                else
                    temp1 = i.보호기기운전압력;

                if (double.TryParse(i.보호기기설계압력, out tempdouble))
                {
                    tempdouble = DravaLor.CUnitCnv.Pressure(tempdouble, Process.ProjectInfo.공정압력단위인덱스.Value, 1);

                    if (tempdouble > 0 && tempdouble < 0.1)
                        temp2 = string.Format("{0:0.0##e+00}", tempdouble);
                    else
                        temp2 = string.Format("{0:F1}", tempdouble);

                }
                else
                    temp2 = i.보호기기설계압력;

                if (double.TryParse(i.안전밸브설정압력, out tempdouble))
                {
                    tempdouble = DravaLor.CUnitCnv.Pressure(tempdouble, Process.ProjectInfo.공정압력단위인덱스.Value, 1);

                    if (tempdouble > 0 && tempdouble < 0.1)
                        temp3 = string.Format("{0:0.0##e+00}", tempdouble);
                    else
                        temp3 = string.Format("{0:F1}", tempdouble);

                }
                else
                    temp3 = i.안전밸브설정압력;

                // Converted pressures fill the operating, design and set-pressure columns, and all
                // other fields are copied as stored.
                DT.Rows.Add(i.순서, i.구분기호, i.보호기기, i.취급물질, i.상태, i.노즐입구, i.노즐출구, i.소요배출용량, i.정격배출용량, temp1, temp2, temp3, i.안전밸브몸체재질, i.안전밸브취급물질접촉부, i.정밀도, i.배출연결부위, i.비고);
            }

            // Unused regions are removed before the merge, so an empty list leaves no blank table
            // in the returned document.
            WordDoc.MailMerge.CleanupOptions = Aspose.Words.MailMerging.MailMergeCleanupOptions.RemoveUnusedRegions;
            WordDoc.MailMerge.ExecuteWithRegions(DT);
            return WordDoc;
        }
    }
}

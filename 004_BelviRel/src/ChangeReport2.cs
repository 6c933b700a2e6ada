/*
 * Builds change-review reports for a project from a list of ConsequenceCompare records by filling
 * Aspose.Words templates from the Template folder under the application base directory.
 * CreateChangeReport writes one Word document with header fields, two combined before/after impact
 * maps, a per-facility table and two mail-merged lists, then opens it. CreateBasicReport fills
 * only the header and lets the user save a copy. CreatePDF renders a summary document, table
 * documents of 50 comparisons each and appendix documents of 500 each to PDFs in
 * App.TempDirectory, then concatenates them in that order. All map images start from a base bitmap
 * from Report.GetMapImage and a Geometry built from the project's report rectangle, size and zoom,
 * which the drawing helpers use to turn coordinates and radii into pixels. Inserted images are
 * resized by finding their Shape through a counter into the document's shape collection, so images
 * must be inserted in the same order the counter advances.
 */
using Aspose.Pdf.Facades;
using Aspose.Words;
using Aspose.Words.Drawing;
using Aspose.Words.Saving;
using DB;
using Microsoft.Win32;
using Newtonsoft.Json;
using BelviRel.Dialogs;
using GeoTrans = DravaLor.GeoTrans;
using QuaveTec;
using DravaLor;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows;
using Point = System.Windows.Point;

namespace BelviRel
{
    /// <summary>
    /// Holds only static methods and keeps no state of its own; every method reads App.DB, and the
    /// image and total helpers also read App.Project.
    /// </summary>
    public class ChangeReport2
    {
        /// <summary>
        /// Produces the Word change report and opens it from App.TempDirectory. If no comparison
        /// carries a toxic total range, it returns after filling the header and nothing is saved or
        /// opened.
        /// </summary>
        public static void CreateChangeReport(Project Project, List<ConsequenceCompare> Compares)
        {
            // Templates are resolved relative to the executable's base directory, so the Template
            // folder must ship beside it.
            String FilePath = AppDomain.CurrentDomain.BaseDirectory + @"Template\";

            Document ReportDoc = new Document(FilePath + @"예방관리계획서2호서식.doc");
            DocumentBuilder Builder = new DocumentBuilder(ReportDoc);

            // SingleOrDefault throws if the project has more than one GENERAL basic-info node;
            // with none, the header fields below are left unwritten.
            var BasicInfo = App.DB.BasicInfos.Where(t => t.Node.프로젝트아이디 == Project.아이디 && t.Node.노드타입 == "GENERAL").SingleOrDefault();
            if (BasicInfo != null)
            {
                // Each pair moves the builder onto a named merge field and writes the value in its
                // place, so the field names must match the template exactly.
                Builder.MoveToMergeField("CompanyName"); Builder.Write(Util.GetSafeString(BasicInfo.사업장명, "-"));
                Builder.MoveToMergeField("등록번호"); Builder.Write(Util.GetSafeString(BasicInfo.사업자등록번호, "-"));
                Builder.MoveToMergeField("CEO"); Builder.Write(Util.GetSafeString(BasicInfo.대표자, "-"));
                Builder.MoveToMergeField("Address"); Builder.Write(Util.GetSafeString(BasicInfo.주소, "-"));
                Builder.MoveToMergeField("대표전화"); Builder.Write(Util.GetSafeString(BasicInfo.대표전화, "-"));
                Builder.MoveToMergeField("작성자"); Builder.Write(Util.GetSafeString(BasicInfo.작성자, "-"));
                Builder.MoveToMergeField("담당자연락처"); Builder.Write(Util.GetSafeString(BasicInfo.담당자전화, "-"));
                Builder.MoveToMergeField("담당자메일"); Builder.Write(Util.GetSafeString(BasicInfo.담당자메일, "-"));
            }

            // The report rectangle, pixel size and zoom level define the Geometry that every map
            // and overlay below is projected through; bmMain is the shared base map, which the
            // image helpers clone before drawing on it.
            Rect ReportRect = Util.GetRectFromString(Project.보고서영역);
            Geometry geo = new Geometry(ReportRect.Left, ReportRect.Top, ReportRect.Width, ReportRect.Height, (int)Project.보고서W.Value, (int)Project.보고서H.Value, Project.줌레벨.Value);
            Bitmap bmMain = Report.GetMapImage(Project, geo);
            // The "before" total outlines for both categories are read from this single record,
            // the first whose toxic total JSON is set.
            var CompareInfo = Compares.Where(t => t.독성대안총괄영향범위 != null).FirstOrDefault();
            if (CompareInfo == null) return;

            // Shapes are collected from the whole document; DrawIdx indexes this collection and
            // advances once per inserted image, here and inside ReportRenderAfterEvalute.
            NodeCollection DrawItems = ReportDoc.GetChildNodes(NodeType.Shape, true);
            Shape shp;
            int DrawIdx = 0;
            // The order toxic then fire sets both the order of image insertion and, through
            // ToString, the merge field names such as "통합독성대안" and "통합결과독성대안".
            CompareCategory[] Categorys = new CompareCategory[] { CompareCategory.독성대안, CompareCategory.화재폭발대안 };
            foreach (var CompareCategory in Categorys)
            {
                List<Point[]> Before;
                // The stored total is JSON for a list of polygons, each polygon an array of points
                // in the same coordinates the Geometry converts.
                if (CompareCategory == CompareCategory.독성대안)
                    Before = JsonConvert.DeserializeObject<List<Point[]>>(CompareInfo.독성대안총괄영향범위);
                else
                    Before = JsonConvert.DeserializeObject<List<Point[]>>(CompareInfo.화재폭발대안총괄영향범위);

                // The "after" outline is recomputed from all comparisons' changed-facility circles
                // rather than read from storage.
                List<Point[]> After = EvaluteAfterTotal(Compares, CompareCategory);
                Bitmap bmTotalCompare = GetTotalCompareImage(Before, After, bmMain, geo);
                using (MemoryStream sm = new MemoryStream())
                {
                    // The bitmap is encoded as PNG into a memory stream because InsertImage reads
                    // image data from a stream.
                    bmTotalCompare.Save(sm, ImageFormat.Png);
                    Builder.MoveToMergeField("통합" + CompareCategory.ToString());
                    Builder.InsertImage(sm);
                    sm.Close();
                }
                // The shape at DrawIdx is taken to be the image just inserted; its size is set to
                // a third of the bitmap's pixel size, using integer division, so a 1000 px wide
                // map becomes 333 points wide.
                shp = (Shape)DrawItems[DrawIdx++];
                if (shp.HasImage)
                {
                    shp.Width = bmTotalCompare.Width / 3;
                    shp.Height = bmTotalCompare.Height / 3;
                }

                Builder.MoveToMergeField("통합결과" + CompareCategory.ToString());
                Builder.Write(GetTotalResult(Compares, CompareCategory));
            }

            // Both lists share these eleven columns, and the Rows.Add calls below pass values
            // positionally in exactly this order.
            List<String> DataHeader = new List<string>() { "연번", "장치명", "물질명", "물질상태", "함량", "취급량", "용량", "압력", "온도", "독성거리", "화재폭발거리" };
            DataTable BeforeList = new DataTable() { TableName = "BeforeList" };
            foreach (var col in DataHeader) BeforeList.Columns.Add(col);
            DataTable AfterList = new DataTable() { TableName = "AfterList" };
            foreach (var col in DataHeader) AfterList.Columns.Add(col);

            // The table holding the "개별설비영향범위" bookmark is expected to have a header row and a
            // three-row template block in rows 1 to 3.
            Aspose.Words.Bookmark bookmark = Builder.Document.Range.Bookmarks["개별설비영향범위"];
            var IndividualTable = bookmark.BookmarkStart.GetAncestor(NodeType.Table) as Aspose.Words.Tables.Table;

            int rownum = 0;
            foreach (var Compare in Compares)
            {
                // Rows 1 to 3 are still the original template block on every pass because copies
                // are appended at the end, so each comparison gets a fresh three-row block.
                for (int i = 0; i < 3; i++)
                {
                    Aspose.Words.Tables.Row newRow = (Aspose.Words.Tables.Row)IndividualTable.Rows[i + 1].Clone(true);
                    IndividualTable.Rows.Add(newRow);
                }

                rownum++;
                // After n comparisons the blocks start at row n*3+1; for the first comparison
                // rownum is 1 and idx is 4, the first appended copy, with the name and distances
                // two rows below it.
                int idx = rownum * 3 + 1;

                // The changed facility is the lowest-id record typed "변경" for this comparison.
                var CompareFacility = App.DB.EvaluationFacilities.Where(t => t.변경제출아이디 == Compare.아이디 && t.변경타입 == "변경").OrderBy(t => t.아이디).FirstOrDefault();
                // The number is written before the null check, so a comparison without a changed
                // facility still leaves a numbered but otherwise empty block and no list rows.
                IndividualTable.Rows[idx].Cells[0].FirstParagraph.AppendChild(new Run(Builder.Document, rownum.ToString()));

                String Name;
                if (CompareFacility != null) { Name = CompareFacility.기기명; IndividualTable.Rows[idx + 2].Cells[0].FirstParagraph.AppendChild(new Run(Builder.Document, Name)); }
                else
                    continue;

                String Amount = "", Volumn = "", Temper = "", Pressure = "";
                var BeforeFacility = App.DB.EvaluationFacilities.Where(t => t.변경제출아이디 == Compare.아이디 && t.변경타입 == "현재").OrderBy(t => t.아이디).FirstOrDefault();
                if (BeforeFacility != null)
                {
                    // Values go through the CUnitCnv conversions with fixed target indexes and are
                    // formatted with one decimal place.
                    Amount = string.Format("{0:F1}", CUnitCnv.Mass(BeforeFacility.저장용량, BeforeFacility.저장용량인덱스, 0));
                    Volumn = string.Format("{0:F1}", BeforeFacility.Volume);
                    Temper = string.Format("{0:F1}", CUnitCnv.Temp(BeforeFacility.저장온도, BeforeFacility.저장온도인덱스, 1));
                    Pressure = string.Format("{0:F1}", CUnitCnv.Pressure(BeforeFacility.저장압력, BeforeFacility.저장압력인덱스, 1));

                    // The number in the list columns is rownum-1, so the mail-merged lists start
                    // at 0 while the drawn table starts at 1.
                    BeforeList.Rows.Add(rownum - 1, Name, BeforeFacility.Material.NAME, BeforeFacility.저장상태, "", Amount, Volumn, Pressure, Temper, Compare.현설비독성대안영향범위.ToString("F1"), Compare.현설비화재폭발대안영향범위.ToString("F1"));
                }
                else
                {
                    // A comparison with no current facility still gets a "before" row, with only
                    // the number and name filled and dashes elsewhere, so both lists keep the same
                    // row count.
                    BeforeList.Rows.Add(rownum - 1, Name, "-", "-", "-", "-", "-", "-", "-", "-", "-");
                }

                Amount = string.Format("{0:F1}", CUnitCnv.Mass(CompareFacility.저장용량, CompareFacility.저장용량인덱스, 0));
                Volumn = string.Format("{0:F1}", CompareFacility.Volume);
                Temper = string.Format("{0:F1}", CUnitCnv.Temp(CompareFacility.저장온도, CompareFacility.저장온도인덱스, 1));
                Pressure = string.Format("{0:F1}", CUnitCnv.Pressure(CompareFacility.저장압력, CompareFacility.저장압력인덱스, 1));
                // The changed facility's row reuses the same variables, overwritten with the
                // changed facility's values.
                AfterList.Rows.Add(rownum - 1, Name, CompareFacility.Material.NAME, CompareFacility.저장상태, "", Amount, Volumn, Pressure, Temper, Compare.변경설비독성대안영향범위.ToString("F1"), Compare.변경설비화재폭발대안영향범위.ToString("F1"));

                // Each call resizes the shape it inserted and moves DrawIdx on to the next one.
                ReportRenderAfterEvalute(Compare, Categorys[0], Builder, IndividualTable, DrawItems, bmMain, geo, idx, ref DrawIdx);
                ReportRenderAfterEvalute(Compare, Categorys[1], Builder, IndividualTable, DrawItems, bmMain, geo, idx, ref DrawIdx);
            }

            // Removing row 1 three times removes the original template rows 1, 2 and 3, since each
            // removal shifts the next one up into row 1.
            IndividualTable.Rows.RemoveAt(1);
            IndividualTable.Rows.RemoveAt(1);
            IndividualTable.Rows.RemoveAt(1);

            // ExecuteWithRegions fills the mail-merge region whose name matches each table's
            // TableName, so the template needs regions named BeforeList and AfterList.
            ReportDoc.MailMerge.ExecuteWithRegions(BeforeList);
            ReportDoc.MailMerge.ExecuteWithRegions(AfterList);

            // Any exception from saving or opening, for example when the previous report is still
            // open in another program, shows the same message and the report is not opened.
            try
            {
                String SavePath = "ChangeReport.doc";
                ReportDoc.Save(App.TempDirectory + SavePath);
                // Process.Start opens the saved file with the program associated with the .doc
                // extension.
                System.Diagnostics.Process.Start(App.TempDirectory + SavePath);
            }
            catch
            {
                System.Windows.MessageBox.Show("보고서가 열려 있습니다. 닫은 후 다시 실행해 주세요.");
            }

        }

        /// <summary>
        /// Fills only the header fields of the basic template, then saves it to App.TempDirectory
        /// and offers a save dialog to copy it elsewhere.
        /// </summary>
        public static void CreateBasicReport(Project Project, List<ConsequenceCompare> Compares)
        {
            String FilePath = AppDomain.CurrentDomain.BaseDirectory + @"Template\";

            Document ReportDoc = new Document(FilePath + @"예방관리계획서2호서식_기본.doc");
            DocumentBuilder Builder = new DocumentBuilder(ReportDoc);

            var BasicInfo = App.DB.BasicInfos.Where(t => t.Node.프로젝트아이디 == Project.아이디 && t.Node.노드타입 == "GENERAL").SingleOrDefault();
            if (BasicInfo != null)
            {
                Builder.MoveToMergeField("CompanyName"); Builder.Write(Util.GetSafeString(BasicInfo.사업장명, "-"));
                Builder.MoveToMergeField("등록번호"); Builder.Write(Util.GetSafeString(BasicInfo.사업자등록번호, "-"));
                Builder.MoveToMergeField("CEO"); Builder.Write(Util.GetSafeString(BasicInfo.대표자, "-"));
                Builder.MoveToMergeField("Address"); Builder.Write(Util.GetSafeString(BasicInfo.주소, "-"));
                Builder.MoveToMergeField("대표전화"); Builder.Write(Util.GetSafeString(BasicInfo.대표전화, "-"));
                Builder.MoveToMergeField("작성자"); Builder.Write(Util.GetSafeString(BasicInfo.작성자, "-"));
                Builder.MoveToMergeField("담당자연락처"); Builder.Write(Util.GetSafeString(BasicInfo.담당자전화, "-"));
                Builder.MoveToMergeField("담당자메일"); Builder.Write(Util.GetSafeString(BasicInfo.담당자메일, "-"));
            }

            Rect ReportRect = Util.GetRectFromString(Project.보고서영역);
            Geometry geo = new Geometry(ReportRect.Left, ReportRect.Top, ReportRect.Width, ReportRect.Height, (int)Project.보고서W.Value, (int)Project.보고서H.Value, Project.줌레벨.Value);
            Bitmap bmMain = Report.GetMapImage(Project, geo);
            // The map image and CompareInfo are computed only for this check: without a comparison
            // carrying a toxic total nothing is saved and no dialog appears.
            var CompareInfo = Compares.Where(t => t.독성대안총괄영향범위 != null).FirstOrDefault();
            if (CompareInfo == null) return;

            try
            {
                String SavePath = "ChangeReport.doc";
                ReportDoc.Save(App.TempDirectory + SavePath);
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Filter = "변경검토서 서식파일(*.doc)|*.doc";
                if (dlg.ShowDialog() == true)
                {
                    // The copy reads the whole temp file into memory and writes it to the chosen
                    // path; cancelling the dialog leaves only the temp file.
                    var bytes = System.IO.File.ReadAllBytes(App.TempDirectory + SavePath);
                    System.IO.File.WriteAllBytes(dlg.FileName, bytes);
                    System.Windows.MessageBox.Show("저장이 완료되었습니다.");
                }
            }
            catch
            {
                System.Windows.MessageBox.Show("보고서가 열려 있습니다. 닫은 후 다시 실행해 주세요.");
            }

        }

        /// <summary>
        /// Builds the full PDF report as several separate PDFs in App.TempDirectory and merges them
        /// in the order they are added to FileList: summary, individual tables, then appendices.
        /// </summary>
        public static void CreatePDF(Project Project, List<ConsequenceCompare> Compares)
        {
            String FilePath = AppDomain.CurrentDomain.BaseDirectory + @"Template\";
            var FileList = new List<string>();
            var DataHeader = new List<string>() { "연번", "장치명", "물질명", "물질상태", "함량", "취급량", "용량", "압력", "온도", "독성거리", "화재폭발거리" };
            string SavePath;
            Document DataDoc = new Document(FilePath + @"예방관리계획서2호서식_총괄영향범위.doc");
            var PrintBuilder = new DocumentBuilder(DataDoc);

            Rect ReportRect = Util.GetRectFromString(Project.보고서영역);
            Geometry geo = new Geometry(ReportRect.Left, ReportRect.Top, ReportRect.Width, ReportRect.Height, (int)Project.보고서W.Value, (int)Project.보고서H.Value, Project.줌레벨.Value);
            Bitmap bmMain = Report.GetMapImage(Project, geo);
            var CompareInfo = Compares.Where(t => t.독성대안총괄영향범위 != null).FirstOrDefault();
            if (CompareInfo == null) return;

            NodeCollection DrawItems = DataDoc.GetChildNodes(NodeType.Shape, true);
            Shape shp;

            DataTable BeforeList = new DataTable() { TableName = "BeforeList" };
            foreach (var col in DataHeader) BeforeList.Columns.Add(col);

            DataTable AfterList = new DataTable() { TableName = "AfterList" };
            foreach (var col in DataHeader) AfterList.Columns.Add(col);

            // Numbering in these lists starts at 1, unlike the lists in CreateChangeReport.
            int rownum = 1;
            foreach (var Compare in Compares)
            {
                // Facilities of this comparison that have no change type are marked "변경" and saved
                // to the database before the report reads them, so the query below also picks them
                // up; this write happens each time a PDF is built.
                List<EvaluationFacility> facilities = App.DB.EvaluationFacilities.Where(t => t.변경제출아이디 == Compare.아이디 && t.변경타입 == null).OrderBy(t => t.아이디).ToList();
                if (facilities.Count != 0)
                {
                    facilities.ForEach(t => t.변경타입 = "변경");
                    App.DB.SaveChanges();
                }

                // CompareFacility1 stays a query, so each Count() below runs against the database
                // again.
                var CompareFacility1 = App.DB.EvaluationFacilities.Where(t => t.변경제출아이디 == Compare.아이디 && t.변경타입 == "변경").OrderBy(t => t.아이디);
                var CompareFacility = CompareFacility1.FirstOrDefault();

                String Name = "", Amount = "", Volumn = "", Temper = "", Pressure = "", BeforeResult = "", AfterResult = "";

                // The name of the first current facility gets a suffix when there are more; with
                // three current facilities it becomes the name followed by "외 2건".
                var BeforeFacility = App.DB.EvaluationFacilities.Where(t => t.변경제출아이디 == Compare.아이디 && t.변경타입 == "현재").OrderBy(t => t.아이디).FirstOrDefault();
                if (BeforeFacility != null)
                {
                    Name = BeforeFacility.기기명;
                    if (App.DB.EvaluationFacilities.Where(t => t.변경제출아이디 == Compare.아이디 && t.변경타입 == "현재").OrderBy(t => t.아이디).Count() > 1)
                        Name += string.Format("외 {0}건", App.DB.EvaluationFacilities.Where(t => t.변경제출아이디 == Compare.아이디 && t.변경타입 == "현재").OrderBy(t => t.아이디).Count() - 1);
                    Amount = string.Format("{0:F1}", CUnitCnv.Mass(BeforeFacility.저장용량, BeforeFacility.저장용량인덱스, 0));
                    Volumn = string.Format("{0:F2}", BeforeFacility.Volume);
                    Temper = string.Format("{0:F1}", CUnitCnv.Temp(BeforeFacility.저장온도, BeforeFacility.저장온도인덱스, 1));
                    Pressure = string.Format("{0:F1}", CUnitCnv.Pressure(BeforeFacility.저장압력, BeforeFacility.저장압력인덱스, 1));

                    // The listed distance is the part of the impact radius beyond the crossing
                    // distance, floored at 0. For example, a radius of 120.0 with a crossing
                    // distance of 85.5 prints 34.5. Without a crossing distance it prints 0.
                    if (Compare.현설비독성대안영향범위 > BeforeFacility.교차거리)
                        BeforeResult = (Compare.현설비독성대안영향범위 - BeforeFacility.교차거리).Value.ToString("F1");
                    else
                        BeforeResult = 0.ToString();

                    // BeforeResult and AfterResult hold the toxic and fire distance columns
                    // respectively, in both the before and after lists, despite their names.
                    if (Compare.현설비화재폭발대안영향범위 > BeforeFacility.교차거리)
                        AfterResult = (Compare.현설비화재폭발대안영향범위 - BeforeFacility.교차거리).Value.ToString("F1");
                    else
                        AfterResult = 0.ToString();

                    // A null solution concentration is written as an empty cell.
                    BeforeList.Rows.Add(rownum, Name, BeforeFacility.Material.NAME, BeforeFacility.저장상태, (BeforeFacility.수용액농도 == null) ? "" : BeforeFacility.수용액농도.ToString(), Amount, Volumn, Pressure, Temper, BeforeResult, AfterResult);
                }
                else
                {
                    BeforeList.Rows.Add(rownum, "-", "-", "-", "-", "-", "-", "-", "-", "-", "-");
                }

                // The changed facility's name gets the same "외 n건" suffix from the count of its
                // "변경" records.
                Name = CompareFacility.기기명;
                if (CompareFacility1.Count() > 1)
                    Name += string.Format("외 {0}건", CompareFacility1.Count() - 1);
                Amount = string.Format("{0:F1}", CUnitCnv.Mass(CompareFacility.저장용량, CompareFacility.저장용량인덱스, 0));
                Volumn = string.Format("{0:F2}", CompareFacility.Volume);
                Temper = string.Format("{0:F1}", CUnitCnv.Temp(CompareFacility.저장온도, CompareFacility.저장온도인덱스, 1));
                Pressure = string.Format("{0:F1}", CUnitCnv.Pressure(CompareFacility.저장압력, CompareFacility.저장압력인덱스, 1));

                // Same floored formula as for the current facility; for example a radius of 50.0
                // with a crossing distance of 60 prints 0, as does a null crossing distance.
                if (CompareFacility.교차거리 != null)
                    if (Compare.변경설비독성대안영향범위 > CompareFacility.교차거리.Value)
                        BeforeResult = (Compare.변경설비독성대안영향범위 - CompareFacility.교차거리.Value).ToString("F1");
                    else
                        BeforeResult = 0.ToString();
                else
                    BeforeResult = 0.ToString();

                if (CompareFacility.교차거리 != null)
                    if (Compare.변경설비화재폭발대안영향범위 > CompareFacility.교차거리.Value)
                        AfterResult = (Compare.변경설비화재폭발대안영향범위 - CompareFacility.교차거리.Value).ToString("F1");
                    else
                        AfterResult = 0.ToString();
                else
                    AfterResult = 0.ToString();

                AfterList.Rows.Add(rownum, Name, CompareFacility.Material.NAME, CompareFacility.저장상태, (CompareFacility.수용액농도 == null) ? "" : CompareFacility.수용액농도.ToString(), Amount, Volumn, Pressure, Temper, BeforeResult, AfterResult);

                rownum++;
            }

            // Lists are merged before the total maps are inserted.
            DataDoc.MailMerge.ExecuteWithRegions(BeforeList);
            DataDoc.MailMerge.ExecuteWithRegions(AfterList);

            int RenderIdx = 0;
            CompareCategory[] Categorys = new CompareCategory[] { CompareCategory.독성대안, CompareCategory.화재폭발대안 };
            // Same two combined maps and results as in CreateChangeReport, here written into the
            // summary document with their own shape counter.
            foreach (var CompareCategory in Categorys)
            {
                List<Point[]> Before;
                if (CompareCategory == CompareCategory.독성대안)
                    Before = JsonConvert.DeserializeObject<List<Point[]>>(CompareInfo.독성대안총괄영향범위);
                else
                    Before = JsonConvert.DeserializeObject<List<Point[]>>(CompareInfo.화재폭발대안총괄영향범위);

                List<Point[]> After = EvaluteAfterTotal(Compares, CompareCategory);
                Bitmap bmTotalCompare = GetTotalCompareImage(Before, After, bmMain, geo);
                using (MemoryStream sm = new MemoryStream())
                {
                    bmTotalCompare.Save(sm, ImageFormat.Png);
                    PrintBuilder.MoveToMergeField("통합" + CompareCategory.ToString());
                    PrintBuilder.InsertImage(sm);
                    sm.Close();
                }
                shp = (Shape)DrawItems[RenderIdx++];
                if (shp.HasImage)
                {
                    shp.Width = bmTotalCompare.Width / 3;
                    shp.Height = bmTotalCompare.Height / 3;
                }

                PrintBuilder.MoveToMergeField("통합결과" + CompareCategory.ToString());
                PrintBuilder.Write(GetTotalResult(Compares, CompareCategory));
            }

            // The summary is saved and added first, so it becomes the first pages of the merged
            // PDF.
            SavePath = App.TempDirectory + "총괄.pdf";
            DataDoc.Save(SavePath, SaveFormat.Pdf);
            FileList.Add(SavePath);

            // Comparisons are split into documents of 50 rows; 120 comparisons give Ceiling(2.4) =
            // 3 documents holding 50, 50 and 20, and an empty list gives none.
            var RowSplitSize = 50;
            var PageCount = (int)Math.Ceiling((double)Compares.Count / RowSplitSize);
            for (int i = 0; i < PageCount; i++)
            {
                Document CompareDoc = new Document(FilePath + @"예방관리계획서2호서식_총괄영향범위(개별).doc");
                var CompareBuilder = new DocumentBuilder(CompareDoc);

                // Only the first individual document gets the section title; later ones get an
                // empty string at that field.
                CompareBuilder.MoveToMergeField("타이틀");
                if (i == 0)
                    CompareBuilder.Write("[개별설비영향범위] (취급시설·물질 정보 이외 세부 입력 정보는 <붙임 1> 참조)");
                else
                    CompareBuilder.Write("");

                Aspose.Words.Bookmark bookmark = CompareBuilder.Document.Range.Bookmarks["개별설비영향범위"];
                var IndividualTable = bookmark.BookmarkStart.GetAncestor(NodeType.Table) as Aspose.Words.Tables.Table;
                // The individual images go into CompareDoc, so their shapes are counted there.
                NodeCollection PageItems = CompareDoc.GetChildNodes(NodeType.Shape, true);
                int PageIdx = 0;

                int pageRow = 0;
                // pageRow restarts at 0 for each document, so blocks again start at row 4, while
                // the printed number continues across documents, for example 51 for the first row
                // of the second.
                foreach (var Compare in Compares.Skip(RowSplitSize * i).Take(RowSplitSize))
                {
                    for (int j = 0; j < 3; j++)
                    {
                        Aspose.Words.Tables.Row newRow = (Aspose.Words.Tables.Row)IndividualTable.Rows[j + 1].Clone(true);
                        IndividualTable.Rows.Add(newRow);
                    }

                    pageRow++;
                    int idx = pageRow * 3 + 1;

                    var CompareFacility = App.DB.EvaluationFacilities.Where(t => t.변경제출아이디 == Compare.아이디 && t.변경타입 == "변경").OrderBy(t => t.아이디).FirstOrDefault();
                    IndividualTable.Rows[idx].Cells[0].FirstParagraph.AppendChild(new Run(CompareBuilder.Document, (i * RowSplitSize + pageRow).ToString()));

                    String Name;
                    if (CompareFacility != null) { Name = CompareFacility.기기명; IndividualTable.Rows[idx + 2].Cells[0].FirstParagraph.AppendChild(new Run(CompareBuilder.Document, Name)); }
                    else
                        continue;

                    ReportRenderAfterEvalute(Compare, Categorys[0], CompareBuilder, IndividualTable, PageItems, bmMain, geo, idx, ref PageIdx);
                    ReportRenderAfterEvalute(Compare, Categorys[1], CompareBuilder, IndividualTable, PageItems, bmMain, geo, idx, ref PageIdx);
                }

                // Drops the three template rows left at rows 1 to 3 after all blocks were
                // appended.
                IndividualTable.Rows.RemoveAt(1);
                IndividualTable.Rows.RemoveAt(1);
                IndividualTable.Rows.RemoveAt(1);

                // One file per page group, named by group index, so a later run overwrites files
                // of the same name.
                SavePath = App.TempDirectory + "개별" + i.ToString() + ".pdf";
                var saveOptions = new PdfSaveOptions();
                // JPEG quality 50 applies to the images this document's PDF holds.
                saveOptions.JpegQuality = 50;
                CompareDoc.Save(SavePath, saveOptions);
                FileList.Add(SavePath);
            }

            if (Compares.Count > 0)
            {
                String AppendixHeaderPath = AppDomain.CurrentDomain.BaseDirectory + @"Template\";
                // Appendix entries are grouped 500 per file. Each group appends to its own
                // AppendixHeader document, so each file holds only its own entries.
                RowSplitSize = 500;
                // For example 1200 comparisons give 3 appendix files of 500, 500 and 200 entries.
                PageCount = (int)Math.Ceiling((double)Compares.Count / RowSplitSize);
                for (int i = 0; i < PageCount; i++)
                {
                    // A fresh header document is opened for each group, and every comparison's
                    // filled sheet is appended to its end.
                    Document AppendixHeader = new Document(AppendixHeaderPath + "예방관리계획서2호서식_붙임1)헤더.doc");
                    DocumentBuilder HeaderBuilder = new DocumentBuilder(AppendixHeader);
                    Document AppendixDoc = new Document(AppDomain.CurrentDomain.BaseDirectory + @"Template\" + "예방관리계획서2호서식_붙임1)변경검토서.doc");
                    var PageRowNum = 1;
                    foreach (var Compare in Compares.Skip(i * RowSplitSize).Take(RowSplitSize))
                    {
                        // The appendix template is loaded once per group and cloned for each
                        // comparison so every sheet starts from unfilled merge fields.
                        Document SubDoc = AppendixDoc.Clone();
                        DocumentBuilder SubBuilder = new DocumentBuilder(SubDoc);
                        // The printed index runs across groups: the first entry of the second
                        // group is 500*1+1 = 501.
                        PrintConsequenceCompare(HeaderBuilder, SubBuilder, RowSplitSize * i + PageRowNum, Project, Compare);
                        PageRowNum++;
                    }
                    SavePath = App.TempDirectory + "붙임1_" + i.ToString() + ".pdf";
                    AppendixHeader.Save(SavePath, SaveFormat.Pdf);
                    FileList.Add(SavePath);
                }
            }


            // Outlines of the source PDFs are not copied, and Concatenate joins the files in
            // FileList order into one PDF.
            PdfFileEditor fileEditor = new PdfFileEditor();
            fileEditor.CopyOutlines = false;

            SavePath = App.TempDirectory + "ChangeReport.pdf";
            fileEditor.Concatenate(FileList.ToArray(), SavePath);

            // File.Copy overwrites an existing file at the chosen path; cancelling leaves the
            // merged PDF in App.TempDirectory.
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "총괄영향범위PDF파일(*.pdf)|*.pdf";
            if (dlg.ShowDialog() == true)
            {
                System.IO.File.Copy(SavePath, dlg.FileName, true);
                System.Windows.MessageBox.Show("저장이 완료되었습니다.");
            }
        }

        /// <summary>
        /// Fills one appendix sheet with weather, terrain and leak conditions for the current
        /// (suffix 1) and changed (suffix 2) facility of a comparison, then appends it to the end
        /// of ReportBuilder's document.
        /// </summary>
        private static void PrintConsequenceCompare(DocumentBuilder ReportBuilder, DocumentBuilder SubDocBuilder, int CompareIndex, Project Project, ConsequenceCompare Compare)
        {
            string Terrence;
            // A roughness value of 0 prints "도시" and any other value prints "전원".
            if (Project.지표면굴곡도.Value == 0) Terrence = "도시"; else Terrence = "전원";

            SubDocBuilder.MoveToMergeField("IDX"); SubDocBuilder.Write(CompareIndex.ToString());
            SubDocBuilder.MoveToMergeField("지면거칠기1"); SubDocBuilder.Write(Terrence);
            SubDocBuilder.MoveToMergeField("지면거칠기2"); SubDocBuilder.Write(Terrence);
            // Both columns receive the same terrain and stability values because they come from
            // the project, not the facility.
            SubDocBuilder.MoveToMergeField("대기안정도1"); SubDocBuilder.Write(Util.GetStability(Project.대기안정도인덱스));
            SubDocBuilder.MoveToMergeField("대기안정도2"); SubDocBuilder.Write(Util.GetStability(Project.대기안정도인덱스));

            if (Project.기상정보타입 == 0)
            {
                // With weather type 0 the record with the highest Month is used; Last() throws if
                // the project has no weather records.
                var Weather = App.DB.Weathers.Where(t => t.Node.프로젝트아이디 == Project.아이디).OrderBy(t => t.Month).ToArray().Last();

                SubDocBuilder.MoveToMergeField("대기온도1"); SubDocBuilder.Write(Util.GetSafeString(Weather.T, "-"));
                SubDocBuilder.MoveToMergeField("대기온도2"); SubDocBuilder.Write(Util.GetSafeString(Weather.T, "-"));
                SubDocBuilder.MoveToMergeField("대기습도1"); SubDocBuilder.Write(Util.GetSafeString(Weather.Humidity, "-"));
                SubDocBuilder.MoveToMergeField("대기습도2"); SubDocBuilder.Write(Util.GetSafeString(Weather.Humidity, "-"));
                SubDocBuilder.MoveToMergeField("풍속1"); SubDocBuilder.Write(Util.GetSafeString(Weather.WindSpeed, "-"));
                SubDocBuilder.MoveToMergeField("풍속2"); SubDocBuilder.Write(Util.GetSafeString(Weather.WindSpeed, "-"));
            }
            else
            {
                // Any other weather type uses the project's own temperature, humidity and wind
                // speed.
                SubDocBuilder.MoveToMergeField("대기온도1"); SubDocBuilder.Write(Project.기온.ToString());
                SubDocBuilder.MoveToMergeField("대기온도2"); SubDocBuilder.Write(Project.기온.ToString());
                SubDocBuilder.MoveToMergeField("대기습도1"); SubDocBuilder.Write(Project.습도.ToString());
                SubDocBuilder.MoveToMergeField("대기습도2"); SubDocBuilder.Write(Project.습도.ToString());
                SubDocBuilder.MoveToMergeField("풍속1"); SubDocBuilder.Write(Project.풍속.ToString());
                SubDocBuilder.MoveToMergeField("풍속2"); SubDocBuilder.Write(Project.풍속.ToString());
            }

            // Here CompareFacility is the current ("현재") facility and ChangeFacility the changed
            // one, unlike the other methods where CompareFacility is the changed facility.
            var CompareFacility = App.DB.EvaluationFacilities.Where(t => t.변경제출아이디 == Compare.아이디 && t.변경타입 == "현재").OrderBy(t => t.아이디).FirstOrDefault();
            var ChangeFacility = App.DB.EvaluationFacilities.Where(t => t.변경제출아이디 == Compare.아이디 && t.변경타입 == "변경").OrderBy(t => t.아이디).FirstOrDefault();

            FacilityModel Before, After;
            // Leak parameters come from the first FacilityModel of each facility.
            if (CompareFacility != null)
                Before = CompareFacility.FacilityModels.First();
            else
                Before = null;
            After = ChangeFacility.FacilityModels.First();

            String Height1, Height2, Leak1, Leak2, Size1, Size2, Time1, Time2, Temper1;
            // Each parameter prints "-" when there is no current facility or the value is null,
            // otherwise the converted value with one decimal.
            if (CompareFacility != null)
                Height1 = (Before.누출높이 == null) ? "-" : CUnitCnv.Length(Before.누출높이.Value, Before.누출높이인덱스.Value, 0).ToString("F1");
            else
                Height1 = "-";
            Height2 = (After.누출높이 == null) ? "-" : CUnitCnv.Length(After.누출높이.Value, After.누출높이인덱스.Value, 0).ToString("F1");


            if (CompareFacility != null)
                Leak1 = (Before.대안누출률 == null) ? "-" : Before.대안누출률.Value.ToString("F1");
            else
                Leak1 = "-";
            Leak2 = (After.대안누출률 == null) ? "-" : After.대안누출률.Value.ToString("F1");

            if (CompareFacility != null)
                Size1 = (Before.누출공크기 == null) ? "-" : CUnitCnv.Length(Before.누출공크기.Value, Before.누출공크기인덱스.Value, 2).ToString("F1");
            else
                Size1 = "-";
            Size2 = (After.누출공크기 == null) ? "-" : CUnitCnv.Length(After.누출공크기.Value, After.누출공크기인덱스.Value, 2).ToString("F1");

            // Leak durations are converted but written with default formatting rather than a fixed
            // number of decimals.
            if (CompareFacility != null)
                Time1 = (Before.누출지속시간 == null) ? "-" : CUnitCnv.Time(Before.누출지속시간.Value, Before.누출지속시간인덱스.Value, 0).ToString();
            else
                Time1 = "-";
            Time2 = (After.누출지속시간 == null) ? "-" : CUnitCnv.Time(After.누출지속시간.Value, After.누출지속시간인덱스.Value, 0).ToString();


            if (CompareFacility != null)
                Temper1 = string.Format("{0:F1}", CUnitCnv.Temp(CompareFacility.저장온도, CompareFacility.저장온도인덱스, 1));
            else
                Temper1 = "-";

            // Current-side fields take one of three forms: all dashes without a current facility,
            // "외부평가" except the temperature for externally evaluated facilities, or the computed
            // values.
            if (CompareFacility == null)
            {
                SubDocBuilder.MoveToMergeField("누출지점1"); SubDocBuilder.Write("-");
                SubDocBuilder.MoveToMergeField("누출물질온도1"); SubDocBuilder.Write("-");
                SubDocBuilder.MoveToMergeField("누출량1"); SubDocBuilder.Write("-");
                SubDocBuilder.MoveToMergeField("누출공크기1"); SubDocBuilder.Write("-");
                SubDocBuilder.MoveToMergeField("누출시간1"); SubDocBuilder.Write("-");
            }
            else
            {
                if (CompareFacility.외부평가여부 == true)
                {
                    SubDocBuilder.MoveToMergeField("누출지점1"); SubDocBuilder.Write("외부평가");
                    SubDocBuilder.MoveToMergeField("누출물질온도1"); SubDocBuilder.Write(Temper1);
                    SubDocBuilder.MoveToMergeField("누출량1"); SubDocBuilder.Write("외부평가");
                    SubDocBuilder.MoveToMergeField("누출공크기1"); SubDocBuilder.Write("외부평가");
                    SubDocBuilder.MoveToMergeField("누출시간1"); SubDocBuilder.Write("외부평가");
                }
                else
                {
                    SubDocBuilder.MoveToMergeField("누출지점1"); SubDocBuilder.Write(Height1);
                    SubDocBuilder.MoveToMergeField("누출물질온도1"); SubDocBuilder.Write(Temper1);
                    SubDocBuilder.MoveToMergeField("누출량1"); SubDocBuilder.Write(Leak1);
                    SubDocBuilder.MoveToMergeField("누출공크기1"); SubDocBuilder.Write(Size1);
                    SubDocBuilder.MoveToMergeField("누출시간1"); SubDocBuilder.Write(Time1);
                }
            }

            // The changed side follows the same rule except the missing-facility case, and its
            // temperature is converted inline.
            if (ChangeFacility.외부평가여부 == true)
            {
                SubDocBuilder.MoveToMergeField("누출지점2"); SubDocBuilder.Write("외부평가");
                SubDocBuilder.MoveToMergeField("누출물질온도2"); SubDocBuilder.Write(string.Format("{0:F1}", CUnitCnv.Temp(ChangeFacility.저장온도, ChangeFacility.저장온도인덱스, 1)));
                SubDocBuilder.MoveToMergeField("누출량2"); SubDocBuilder.Write("외부평가");
                SubDocBuilder.MoveToMergeField("누출공크기2"); SubDocBuilder.Write("외부평가");
                SubDocBuilder.MoveToMergeField("누출시간2"); SubDocBuilder.Write("외부평가");
            }
            else
            {
                SubDocBuilder.MoveToMergeField("누출지점2"); SubDocBuilder.Write(Height2);
                SubDocBuilder.MoveToMergeField("누출물질온도2"); SubDocBuilder.Write(string.Format("{0:F1}", CUnitCnv.Temp(ChangeFacility.저장온도, ChangeFacility.저장온도인덱스, 1)));
                SubDocBuilder.MoveToMergeField("누출량2"); SubDocBuilder.Write(Leak2);
                SubDocBuilder.MoveToMergeField("누출공크기2"); SubDocBuilder.Write(Size2);
                SubDocBuilder.MoveToMergeField("누출시간2"); SubDocBuilder.Write(Time2);
            }

            // KeepDifferentStyles keeps the sheet's own styles where they differ from the header
            // document's, and appending at the end keeps sheets in call order.
            ReportBuilder.MoveToDocumentEnd();
            ReportBuilder.InsertDocument(SubDocBuilder.Document, ImportFormatMode.KeepDifferentStyles);
        }

        /// <summary>
        /// Places one category's comparison map in cell 1 (toxic) or 2 (fire) of row StartRowIdx.
        /// Its distances go into row StartRowIdx+2 at cells 1–2 (toxic) or 3–4 (fire). idx is the
        /// shape index resized after insertion; it moves on to the next shape for the caller.
        /// </summary>
        private static void ReportRenderAfterEvalute(ConsequenceCompare Compare, CompareCategory Category, DocumentBuilder MBuilder, Aspose.Words.Tables.Table Table, NodeCollection ImageNodes, Bitmap bmMain, Geometry Geo, int StartRowIdx, ref int idx)
        {
            // GetCompareResult draws the map for this comparison and category and computes the
            // radii and off-site distances used below.
            var Result = GetCompareResult(Compare, Category, bmMain, Geo);

            // The image goes into cell 1 for toxic and cell 2 for fire of the block's first row.
            int cell = (Category == CompareCategory.독성대안) ? 1 : 2;
            using (MemoryStream sm = new MemoryStream())
            {
                Result.CompareImage.Save(sm, ImageFormat.Png);
                MBuilder.MoveTo(Table.Rows[StartRowIdx].Cells[cell].FirstChild);
                MBuilder.InsertImage(sm);
                sm.Close();
            }
            // Assumes the shape at idx is the image just inserted; incrementing through ref keeps
            // the caller's counter in step for the next insertion.
            Shape shp = (Shape)ImageNodes[idx++];
            if (shp.HasImage)
            {
                shp.Width = Result.CompareImage.Width / 3;
                shp.Height = Result.CompareImage.Height / 3;
            }

            cell = (Category == CompareCategory.독성대안) ? 1 : 3;

            // A new installation has no before state and prints "-"; otherwise a before radius of
            // -1 prints "평가되지 않음".
            if (Compare.변경형태 != (int)ChangeType.신규설비설치)
                if (Result.변경전반경 != -1)
                    Table.Rows[StartRowIdx + 2].Cells[cell].FirstParagraph.AppendChild(new Run(MBuilder.Document, Result.변경전장외거리.ToString("F1") + " m"));
                else
                    Table.Rows[StartRowIdx + 2].Cells[cell].FirstParagraph.AppendChild(new Run(MBuilder.Document, "평가되지 않음"));
            else
            {
                Table.Rows[StartRowIdx + 2].Cells[cell].FirstParagraph.AppendChild(new Run(MBuilder.Document, "-"));
            }

            // GetCompareResult turns any negative after radius into -1, so a negative stored range
            // reaches this branch and prints "평가되지 않음".
            if (Result.변경후반경 != -1)
                Table.Rows[StartRowIdx + 2].Cells[cell + 1].FirstParagraph.AppendChild(new Run(MBuilder.Document, Result.변경후장외거리.ToString("F1") + " m"));
            else
                Table.Rows[StartRowIdx + 2].Cells[cell + 1].FirstParagraph.AppendChild(new Run(MBuilder.Document, "평가되지 않음"));
        }

        /// <summary>
        /// Returns a copy of the base map with the before outlines drawn in yellow and the after
        /// outlines in red, both 3 px wide; red is drawn second so it lies on top where they
        /// overlap.
        /// </summary>
        private static Bitmap GetTotalCompareImage(List<Point[]> BeforeTotal, List<Point[]> AfterTotal, Bitmap bmProject, Geometry Geo)
        {
            Bitmap bmResult = bmProject.Clone() as Bitmap;
            using (Graphics g = Graphics.FromImage(bmResult))
            {
                foreach (var item in BeforeTotal)
                {
                    var screenPoints = Geo.LPToDP(item);
                    // Polygons with two points or fewer are skipped since they cannot form a
                    // closed area.
                    if (item.Length > 2)
                    {
                        using (Pen pen = new Pen(Color.Yellow, 3))
                        {
                            g.DrawPolygon(pen, screenPoints);
                        }
                    }
                }

                foreach (var item in AfterTotal)
                {
                    var screenPoints = Geo.LPToDP(item);
                    if (item.Length > 2)
                    {
                        using (Pen pen = new Pen(Color.Red, 3))
                        {
                            g.DrawPolygon(pen, screenPoints);
                        }
                    }
                }
            }
            return bmResult;
        }

        /// <summary>
        /// Merges every comparison's changed-facility circle for the category with the project area
        /// polygon into a union and returns its outlines converted back to the input coordinates.
        /// </summary>
        private static List<Point[]> EvaluteAfterTotal(List<ConsequenceCompare> Compares, CompareCategory Category)
        {
            var MergeHelper = new MergePathHelper();
            foreach (var Compare in Compares)
            {

                List<Point> SPoints = null;
                // The area comes from App.Project, not from a parameter, and is added once per
                // comparison; repeating the same polygon leaves the union unchanged.
                if (App.Project.영역 != null)
                    SPoints = GeoTrans.VWorld2TM(Util.GetPointsFromString(App.Project.영역)).ToList();
                if (SPoints != null)
                    MergeHelper.AddPoints(SPoints);
                // Centres are converted with VWorld2TM so circles are built in the same
                // coordinates as the area polygon before merging.
                var cPoint = GeoTrans.VWorld2TM(Compare.변경설비X.Value, Compare.변경설비Y.Value);
                // Negative ranges such as the -1 "not assessed" value add no circle, while a range
                // of 0 still adds one.
                if (Category == CompareCategory.독성대안 && Compare.변경설비독성대안영향범위 >= 0)
                    MergeHelper.AddCircle(cPoint, Compare.변경설비독성대안영향범위);
                else if (Category == CompareCategory.화재폭발대안 && Compare.변경설비화재폭발대안영향범위 >= 0)
                    MergeHelper.AddCircle(cPoint, Compare.변경설비화재폭발대안영향범위);
            }

            var AfterTotal = MergeHelper.GetPoints(System.Windows.Media.GeometryCombineMode.Union);

            var CAfterTotal = new List<Point[]>();
            foreach (var item in AfterTotal)
            {
                // Each merged outline is converted back with TM2VWorld so callers can project it
                // through Geometry like the stored totals.
                var CItems = GeoTrans.TM2VWorld(item);
                CAfterTotal.Add(CItems);
            }

            return CAfterTotal;
        }

        /// <summary>
        /// Summarises a category as one line: not evaluated, enlarged, or not enlarged.
        /// </summary>
        private static String GetTotalResult(List<ConsequenceCompare> Compares, CompareCategory Category)
        {
            bool IncreaseExist;
            bool NotAssess;
            if (Category == CompareCategory.독성대안)
            {
                // A comparison with a null decision counts as not enlarged.
                IncreaseExist = Compares.Count(t => t.독성대안판정결과.GetValueOrDefault()) > 0;
                // Only when every comparison has the -1 range is the category reported as not
                // evaluated; an empty list satisfies 0 == 0 and also gives "평가되지 않음".
                NotAssess = Compares.Count(t => t.변경설비독성대안영향범위 == -1) == Compares.Count;
            }
            else
            {
                IncreaseExist = Compares.Count(t => t.화재폭발대안판정결과.GetValueOrDefault()) > 0;
                NotAssess = Compares.Count(t => t.변경설비화재폭발대안영향범위 == -1) == Compares.Count;
            }

            if (NotAssess)
                return "평가되지 않음";
            else
            {
                if (IncreaseExist)
                    return "■ 확대    □ 미확대";
                else
                    return "□ 확대    ■ 미확대";
            }
        }

        /// <summary>
        /// Draws one comparison's map for a category and fills the result with before and after
        /// radii, off-site distances and names of protected targets inside each circle.
        /// </summary>
        private static ReportCompareResult GetCompareResult(ConsequenceCompare Compare, CompareCategory Category, Bitmap bmProject, Geometry Geo)
        {
            ReportCompareResult Result = new ReportCompareResult();

            Bitmap bmResult = bmProject.Clone() as Bitmap;
            using (Graphics g = Graphics.FromImage(bmResult))
            {
                // The legend is placed 10 px from the top and right edges of the image.
                g.DrawImage(Res.EvalLegend, new System.Drawing.Point(bmResult.Width - Res.EvalLegend.Width - 10, 10));

                // Only protected targets classed "갑종" or "을종" in App.Project are drawn, in id
                // order.
                var ProtectList = App.DB.ProtectTargets.Where(t => t.Node.프로젝트아이디 == App.Project.아이디 && (t.갑을종 == "갑종" || t.갑을종 == "을종")).OrderBy(t => t.아이디);
                foreach (var item in ProtectList)
                {
                    if (item.X != null)
                    {
                        var Location = Geo.LPToDP(new Point(item.X.Value, item.Y.Value));
                        // The icon is centred on the target's pixel position.
                        g.DrawImage(Res.ProtectIcon, new System.Drawing.Point((int)(Location.X - Res.ProtectIcon.Width / 2), (int)(Location.Y - Res.ProtectIcon.Height / 2)));
                        using (System.Drawing.Font MFont = new System.Drawing.Font("맑은고딕", 11, System.Drawing.FontStyle.Bold))
                        {
                            var TextExt = g.MeasureString(item.명칭, MFont);
                            var TextRect = new RectangleF((float)Location.X - TextExt.Width / 2, (float)Location.Y + 10, TextExt.Width, TextExt.Height);
                            // The name is drawn twice, black offset 2 px then white, giving the
                            // white text a dark shadow below the icon.
                            g.DrawString(item.명칭, MFont, System.Drawing.Brushes.Black, TextRect.Left + 5, TextRect.Top + 5);
                            g.DrawString(item.명칭, MFont, System.Drawing.Brushes.White, TextRect.Left + 3, TextRect.Top + 3);
                        }
                    }

                    // A target's area, when stored as JSON points, is outlined in white if it has
                    // more than two points.
                    if (item.영역 != null)
                    {
                        var area = JsonConvert.DeserializeObject<Point[]>(item.영역);
                        var pts = Geo.LPToDP(area);
                        if (pts.Length > 2)
                        {
                            using (Pen pen = new Pen(Color.White, 3))
                            {
                                g.DrawPolygon(pen, pts);
                            }
                        }
                    }
                }

                EvaluationFacility Before = App.DB.EvaluationFacilities.Where(t => t.변경제출아이디 == Compare.아이디 && t.변경타입 == "현재").OrderBy(t => t.아이디).FirstOrDefault();
                EvaluationFacility After = App.DB.EvaluationFacilities.Where(t => t.변경제출아이디 == Compare.아이디 && t.변경타입 == "변경").OrderBy(t => t.아이디).FirstOrDefault();

                List<Point[]> TotalArea = null;
                Point BeforeCenter = new Point(), AfterCenter;
                // BeforeCenter is computed only for non-accident-preparedness comparisons that are
                // not new installations; AfterCenter is computed for all.
                if (!Compare.사고대비물질여부 && Compare.변경형태 != (int)ChangeType.신규설비설치)
                {
                    BeforeCenter = Geo.LPToDP(new Point(Compare.현설비X.Value, Compare.현설비Y.Value));
                }
                AfterCenter = Geo.LPToDP(new Point(Compare.변경설비X.Value, Compare.변경설비Y.Value));

                double BeforeSize, AfterSize;
                int BeforeRadius = 0, AfterRadius = 0;

                // Picks the range pair and total outline for one of four categories; radii are
                // converted to pixels with Geo.LPToDP and truncated to int, and any other category
                // throws.
                switch (Category)
                {
                    case CompareCategory.독성최악:
                        BeforeSize = Compare.현설비독성최악영향범위;
                        AfterSize = Compare.변경설비독성최악영향범위;
                        BeforeRadius = (int)Geo.LPToDP(Compare.현설비독성최악영향범위);
                        AfterRadius = (int)Geo.LPToDP(Compare.변경설비독성최악영향범위);
                        if (Compare.독성최악총괄영향범위 != null)
                            TotalArea = JsonConvert.DeserializeObject<List<Point[]>>(Compare.독성최악총괄영향범위);
                        break;
                    case CompareCategory.독성대안:
                        BeforeSize = Compare.현설비독성대안영향범위;
                        AfterSize = Compare.변경설비독성대안영향범위;
                        BeforeRadius = (int)Geo.LPToDP(Compare.현설비독성대안영향범위);
                        AfterRadius = (int)Geo.LPToDP(Compare.변경설비독성대안영향범위);
                        if (Compare.독성대안총괄영향범위 != null)
                            TotalArea = JsonConvert.DeserializeObject<List<Point[]>>(Compare.독성대안총괄영향범위);
                        break;
                    case CompareCategory.화재폭발최악:
                        BeforeSize = Compare.현설비화재폭발최악영향범위;
                        AfterSize = Compare.변경설비화재폭발최악영향범위;
                        BeforeRadius = (int)Geo.LPToDP(Compare.현설비화재폭발최악영향범위);
                        AfterRadius = (int)Geo.LPToDP(Compare.변경설비화재폭발최악영향범위);
                        if (Compare.화재폭발최악총괄영향범위 != null)
                            TotalArea = JsonConvert.DeserializeObject<List<Point[]>>(Compare.화재폭발최악총괄영향범위);
                        break;
                    case CompareCategory.화재폭발대안:
                        BeforeSize = Compare.현설비화재폭발대안영향범위;
                        AfterSize = Compare.변경설비화재폭발대안영향범위;
                        BeforeRadius = (int)Geo.LPToDP(Compare.현설비화재폭발대안영향범위);
                        AfterRadius = (int)Geo.LPToDP(Compare.변경설비화재폭발대안영향범위);
                        if (Compare.화재폭발대안총괄영향범위 != null)
                            TotalArea = JsonConvert.DeserializeObject<List<Point[]>>(Compare.화재폭발대안총괄영향범위);
                        break;
                    default:
                        throw new Exception("ChangeReport::GetCompareImage => Invalid Category");
                }

                // Before values are filled only when a current facility exists; otherwise those
                // result fields are not set here.
                if (Before != null)
                {
                    Result.변경전반경 = BeforeSize;
                    // The off-site distance is the radius minus the crossing distance, floored at
                    // 0. A null crossing distance gives 0.
                    Result.변경전장외거리 = (Before.교차거리 == null) ? 0 : BeforeSize - Before.교차거리.Value;
                    if (Result.변경전장외거리 < 0) Result.변경전장외거리 = 0;
                    Result.변경전보호대상 = GetProtectChange(Compare.현설비X.Value, Compare.현설비Y.Value, BeforeRadius);
                }
                // A negative pixel radius is clamped to 0 so the red circle shrinks to a point,
                // and a negative range becomes -1, the "not evaluated" marker read by
                // ReportRenderAfterEvalute.
                if (AfterRadius < 0) AfterRadius = 0;
                if (AfterSize < 0) AfterSize = -1;
                Result.변경후반경 = AfterSize;
                // For an after range of -1 the off-site distance is negative or, without a
                // crossing distance, 0, and both end up as 0.
                Result.변경후장외거리 = (After.교차거리 == null) ? 0 : AfterSize - After.교차거리.Value;
                if (Result.변경후장외거리 < 0) Result.변경후장외거리 = 0;
                // The clamped pixel radius is passed on, so GetProtectChange compares it directly
                // with its own distance calculation.
                Result.변경후보호대상 = GetProtectChange(Compare.변경설비X.Value, Compare.변경설비Y.Value, AfterRadius);

                // The stored total outline for this category is drawn in yellow, 2 px wide,
                // beneath the facility markers.
                if (TotalArea != null)
                {
                    foreach (var item in TotalArea)
                    {
                        var screenPoints = Geo.LPToDP(item);
                        if (screenPoints.Length > 2)
                        {
                            using (Pen pen = new Pen(Color.Yellow, 2))
                            {
                                g.DrawPolygon(pen, screenPoints);
                            }
                        }
                    }
                }

                if (Before != null)
                {
                    var Location = Geo.LPToDP(new Point(Compare.현설비X.Value, Compare.현설비Y.Value));
                    // The blue icon is centred using half of MarkerIcon's width and height, and
                    // the circle around it uses the unclamped before radius.
                    g.DrawImage(Res.BlueFacilityIcon, new System.Drawing.Point((int)(Location.X - Res.MarkerIcon.Width / 2), (int)(Location.Y - Res.MarkerIcon.Height / 2)));
                    using (Pen pen = new Pen(System.Drawing.Brushes.Blue, 2))
                    {
                        g.DrawEllipse(pen, (float)Location.X - BeforeRadius, (float)Location.Y - BeforeRadius, BeforeRadius * 2, BeforeRadius * 2);
                    }
                }
                Point aLoc = Geo.LPToDP(new Point(Compare.변경설비X.Value, Compare.변경설비Y.Value));
                // The changed facility is always drawn, in red, whether or not a before state
                // exists.
                g.DrawImage(Res.RedFacilityIcon, new System.Drawing.Point((int)(aLoc.X - Res.MarkerIcon.Width / 2), (int)(aLoc.Y - Res.MarkerIcon.Height / 2)));
                using (Pen pen = new Pen(System.Drawing.Brushes.Red, 2))
                {
                    g.DrawEllipse(pen, (float)aLoc.X - AfterRadius, (float)aLoc.Y - AfterRadius, AfterRadius * 2, AfterRadius * 2);
                }

            }
            Result.CompareImage = bmResult;

            return Result;
        }

        /// <summary>
        /// Returns the names of protected targets ("갑종" or "을종") reached by a circle of radius R
        /// around (X, Y), one per line in id order, or an empty string when none are reached.
        /// </summary>
        private static String GetProtectChange(double X, double Y, double R)
        {
            var ProtectListing = new List<ProtectTarget>();
            var ProtectList = App.DB.ProtectTargets.Where(t => t.Node.프로젝트아이디 == App.Project.아이디 && (t.갑을종 == "갑종" || t.갑을종 == "을종")).OrderBy(t => t.아이디);
            foreach (var item in ProtectList)
            {
                if (item.영역 == null)
                {
                    // Point targets count when their distance is at most R, so a target exactly on
                    // the circle is included.
                    if (item.X != null)
                    {
                        var dist = GeoTrans.GetVWorldDistance(item.X.Value, item.Y.Value, X, Y);
                        if (dist <= R)
                            ProtectListing.Add(item);
                    }
                }
                else
                {
                    // Area targets count when the circle's overlap ratio with the stored polygon
                    // is anything other than 0, however small.
                    var area = JsonConvert.DeserializeObject<Point[]>(item.영역);

                    //## 피해영역을 계산해서 보호대상과의 겹치는 범위를 확인
                    var center = GeoTrans.VWorld2TM(X, Y);

                    // The circle is built in TM coordinates around the converted centre and
                    // converted back so it matches the stored area's coordinates.
                    var cpoints = GeoTrans.GetEffectCircle(center.X, center.Y, R);
                    cpoints = GeoTrans.TM2VWorld(cpoints);

                    var area_ratio = GeoTrans.GetAreaRatio(cpoints, area);
                    if (area_ratio != 0)
                        ProtectListing.Add(item);
                }
            }

            string Result = "";
            foreach (var item in ProtectListing)
                Result += item.명칭 + "\r\n";
            // Trim removes the trailing line break after the last name.
            var final = Result.Trim();
            return final;

        }
    }
}

/*
 * Builds a Word change-submission report that compares an existing facility with its replacement
 * and opens it for the user. CreateChangeReport starts from an emptied copy of the base template,
 * appends the comparison section from CompareReport, then appends one scenario section per
 * category. CompareReport fills a second template's merge fields and inserts one map image per
 * category. GetCompareResult draws each image and computes the radii, off-site distances and
 * protected-target lists. GetMaxScenario chooses the worst scenario, GetProtectChange lists
 * affected targets, and GetCategoryResultString turns the stored verdicts into text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using DravaLor;
using DB;
using Aspose.Words;
using System.Diagnostics;
using Aspose.Words.Drawing;
using System.Drawing;
using BelviRel.Dialogs;
using Newtonsoft.Json;
using System.Reflection;

namespace BelviRel
{
    /// <summary>
    /// Static report builder for a ConsequenceCompare; it reads facilities and protected targets
    /// from App.DB and writes its output to App.TempDirectory.
    /// </summary>
    public class ChangeReport
    {
        /// <summary>
        /// Creates the whole report and hands the saved file to the shell to open; nothing is
        /// returned, and failures are reported through message boxes.
        /// </summary>
        public static void CreateChangeReport(ConsequenceCompare Compare)
        {
            Project proj = Compare.Project;
            string TemplatePath = AppDomain.CurrentDomain.BaseDirectory + @"Template\";
            Document AllDoc = new Document(TemplatePath + "Report.Doc");
            // The template's content is cleared so that only the appended sections appear, while
            // the loaded template remains the base document they are appended to.
            AllDoc.RemoveAllChildren();

            try
            {
                // Any exception while building the comparison section ends the whole report here
                // with the message below, and nothing is saved. Examples include a missing changed
                // facility, an unset coordinate or radius verdict, or a missing report area.
                AllDoc.AppendDocument(CompareReport(Compare, TemplatePath), ImportFormatMode.KeepSourceFormatting);
            }
            catch
            {
                MessageBox.Show("변경제출평가서를 출력할 수 있는 조건이 갖추어 지지 않았습니다.\n기존 설비나 변경 설비를 지정하고 먼저 변경 제출 평가를 수행하시기 바랍니다.");
                return;
            }

            // The four categories are appended in this fixed order: toxic worst, toxic
            // alternative, fire/explosion worst, fire/explosion alternative.
            CompareCategory[] Categoryies = new CompareCategory[] { CompareCategory.독성최악, CompareCategory.독성대안, CompareCategory.화재폭발최악, CompareCategory.화재폭발대안 };
            // Only facilities tagged "변경" for this comparison compete for the worst scenario. The
            // current facility is not considered.
            List<EvaluationFacility> lst = App.DB.EvaluationFacilities.Where(t => t.변경제출아이디 == Compare.아이디 && t.변경타입 == "변경").ToList();
            foreach (CompareCategory ca in Categoryies)
            {
                Scenario s = GetMaxScenario(lst, ca);
                // A category with no qualifying model gives null and adds no scenario section.
                if (s != null)
                    AllDoc.AppendDocument(Report.GetScenarioInfo(proj, s, null, null, TemplatePath), ImportFormatMode.KeepSourceFormatting);
            }
            string strExcel = "ChangeReport.doc";
            try
            {
                // The file name is fixed, so each run overwrites the previous report. Saving fails
                // while the old copy is still open in another program, and the catch below reports
                // that case.
                AllDoc.Save(App.TempDirectory + strExcel);

                Process.Start(App.TempDirectory + strExcel);
            }
            catch
            {
                MessageBox.Show("보고서가 열려 있습니다. 닫은 후 다시 실행해 주세요.");
            }
        }

        /// <summary>
        /// Fills the summary template 총괄영향범위결과표.doc and returns it as a standalone document. Each
        /// category's image, radius, off-site distance, protected targets, verdict and remark go
        /// into merge fields named after the category plus a suffix.
        /// </summary>
        private static Document CompareReport(ConsequenceCompare Compare, string TemplatePath)
        {
            string strTemplate = "총괄영향범위결과표.doc";
            Document doc = new Document(TemplatePath + strTemplate);
            DocumentBuilder db = new DocumentBuilder(doc);
            Project proj = Compare.Project;

            db.MoveToMergeField("단위공장");
            db.Write(proj.Node.타이틀);

            db.MoveToMergeField("검토결과번호");
            // The review-number field is filled with an empty string.
            db.Write("");

            db.MoveToMergeField("변경내용");
            db.Write(Compare.제목);

            FileVersionInfo Ver = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
            db.MoveToHeaderFooter(HeaderFooterType.HeaderPrimary);
            db.Font.Size = 9;
            db.Font.Name = "Gulim";
            db.ParagraphFormat.Alignment = ParagraphAlignment.Right;
            string[] Version = Ver.FileVersion.Split('.');
            string FileVersion = Version[0] + "." + Version[1] + "." + Version[2];
            db.MoveToMergeField("버전");
            db.Write(FileVersion);


            // Geo maps project coordinates to pixels on the report map. It stays null when the
            // project has no report area, yet GetCompareResult calls it directly.
            Geometry Geo = null;
            if (proj.보고서영역 != null)
            {
                Rect rt = Util.GetRectFromString(proj.보고서영역);
                // The report area string gives the map rectangle, while the stored report width,
                // height and zoom level must all be set or .Value throws.
                Geo = new Geometry(rt.Left, rt.Top, rt.Width, rt.Height, (int)proj.보고서W.Value, (int)proj.보고서H.Value, proj.줌레벨.Value);
            }

            // The lowest-id changed facility supplies the device name. When none exists, the field
            // is left untouched.
            var fc = App.DB.EvaluationFacilities.Where(t => t.변경제출아이디 == Compare.아이디 && t.변경타입 == "변경").OrderBy(t => t.아이디).FirstOrDefault();
            if (fc != null)
            {
                db.MoveToMergeField("변경장치번호");
                db.Write(fc.기기명);
            }
            // The base map is rendered once and shared. Each category clones it in
            // GetCompareResult, so disposing it here does not affect the returned images.
            using (Bitmap bm = Report.GetMapImage(proj, Geo))
            {
                CompareCategory[] Categoryies = new CompareCategory[] { CompareCategory.독성최악, CompareCategory.독성대안, CompareCategory.화재폭발최악, CompareCategory.화재폭발대안 };

                int ImageCount = 0;

                foreach (var cat in Categoryies)
                {
                    ReportCompareResult ret = GetCompareResult(Compare, cat, bm, Geo);
                    using (var Stm = new MemoryStream())
                    {
                        // The PNG is written into a memory stream because InsertImage takes a
                        // stream.
                        ret.CompareImage.Save(Stm, System.Drawing.Imaging.ImageFormat.Png);

                        db.MoveToMergeField(cat.ToString());
                        db.InsertImage(Stm);
                        Stm.Close();
                    }

                    // The inserted image is found again by its position among all shapes in
                    // document order. This only works if the template holds no other shape ahead
                    // of these fields, so the n-th category's image is shape n.
                    NodeCollection scChildren = doc.GetChildNodes(NodeType.Shape, true);
                    Shape imageShape = (Shape)scChildren[ImageCount];
                    if (imageShape.HasImage)
                    {
                        // The shape is shrunk to a fifth of the bitmap's pixel size using integer
                        // division; for example, a 1000×750 bitmap becomes 200×150.
                        imageShape.Width = ret.CompareImage.Width / 5;
                        imageShape.Height = ret.CompareImage.Height / 5;
                    }
                    db.MoveToMergeField(cat.ToString() + "결과");
                    db.Write(GetCategoryResultString(Compare, cat));

                    db.MoveToMergeField(cat.ToString() + "반경");
                    db.Write(ret.변경후반경.ToString("F1"));

                    db.MoveToMergeField(cat.ToString() + "장외거리");
                    // The plain 장외거리 field also receives the after-change off-site distance.
                    db.Write(ret.변경후장외거리.ToString("F1"));

                    db.MoveToMergeField(cat.ToString() + "변경후장외거리");
                    db.Write(ret.변경후장외거리.ToString("F1"));

                    db.MoveToMergeField(cat.ToString() + "변경후보호대상");
                    db.Write(ret.변경후보호대상);

                    // Before-change values are printed when the substance is an
                    // accident-preparedness substance or the change type is non-zero. Otherwise
                    // both fields show "-".
                    if (Compare.사고대비물질여부 || Compare.변경형태 != 0)
                    {
                        db.MoveToMergeField(cat.ToString() + "변경전장외거리");
                        db.Write(ret.변경전장외거리.ToString("F1"));

                        db.MoveToMergeField(cat.ToString() + "변경전보호대상");
                        db.Write(ret.변경전보호대상);
                    }
                    else
                    {
                        db.MoveToMergeField(cat.ToString() + "변경전장외거리");
                        db.Write("-");

                        db.MoveToMergeField(cat.ToString() + "변경전보호대상");
                        db.Write("-");

                    }
                    // The remark reads "변경 없음" only when before-change values are shown and the
                    // before and after target lists are identical strings, including when both are
                    // empty.
                    if ((Compare.사고대비물질여부 || Compare.변경형태 != 0) && ret.변경전보호대상 == ret.변경후보호대상)
                    {
                        db.MoveToMergeField(cat.ToString() + "비고");
                        db.Write("변경 없음");
                    }
                    else
                    {
                        db.MoveToMergeField(cat.ToString() + "비고");
                        db.Write("");
                    }


                    ImageCount++;
                }
            }


            //최종결과
            db.MoveToMergeField("최종결과");
            // A null overall verdict counts as false and selects the second submission text.
            db.Write(Compare.판정결과.GetValueOrDefault() ? "새로운 장외영향평가서를 안전원에 제출" : "변경검토서를 관할청 혹은 방재센터에 제출");


            return doc;
        }
        /// <summary>
        /// Draws one category's comparison map on a clone of the project map and collects the
        /// numbers for the table. The drawing order is legend, protected targets, combined impact
        /// polygons, then facility icons and circles, so later layers paint over earlier ones.
        /// </summary>
        private static ReportCompareResult GetCompareResult(ConsequenceCompare Compare, CompareCategory Category, Bitmap bmProject, Geometry Geo)
        {
            ReportCompareResult result = new ReportCompareResult();

            Bitmap CompareImage = bmProject.Clone() as Bitmap;
            using (Graphics g = Graphics.FromImage(CompareImage))
            {
                // The legend is placed at the top-right with a 10-pixel margin from the right and
                // top edges.
                g.DrawImage(Res.EvalLegend, new System.Drawing.Point(CompareImage.Width - Res.EvalLegend.Width - 10, 10));

                //보호대상을 그림
                var ProtectTargets = App.DB.ProtectTargets.Where(t => t.Node.프로젝트아이디 == App.Project.아이디 && (t.갑을종 == "갑종" || t.갑을종 == "을종")).OrderBy(t => t.아이디);
                foreach (var pt in ProtectTargets)
                {
                    if (pt.X != null)
                    {
                        // The icon is centred on the target's pixel position by subtracting half
                        // its size.
                        System.Windows.Point MarkerP = Geo.LPToDP(new System.Windows.Point(pt.X.Value, pt.Y.Value));
                        g.DrawImage(Res.ProtectIcon, new System.Drawing.Point((int)(MarkerP.X - Res.ProtectIcon.Width / 2), (int)(MarkerP.Y - Res.ProtectIcon.Height / 2)));

                        using (var fn = new System.Drawing.Font("맑은고딕", 11, System.Drawing.FontStyle.Bold))
                        {
                            SizeF sf = g.MeasureString(pt.명칭, fn);
                            // The label box is centred horizontally under the marker and starts 10
                            // pixels below it.
                            RectangleF rt = new RectangleF((float)MarkerP.X - sf.Width / 2, (float)MarkerP.Y + 10, sf.Width, sf.Height);
                            // The name is drawn twice, black then white, two pixels apart, so the
                            // white text has a dark shadow over any map background.
                            g.DrawString(pt.명칭, fn, System.Drawing.Brushes.Black, rt.Left + 5, rt.Top + 5);
                            g.DrawString(pt.명칭, fn, System.Drawing.Brushes.White, rt.Left + 3, rt.Top + 3);
                        }
                    }
                    // A target can have both a point and an area. The area is stored as a JSON
                    // array of project-coordinate points and is outlined in white.
                    if (pt.영역 != null)
                    {
                        System.Windows.Point[] LPs = JsonConvert.DeserializeObject<System.Windows.Point[]>(pt.영역);
                        System.Drawing.Point[] DPs = Geo.LPToDP(LPs);
                        using (var pen = new Pen(Color.White, 3))
                        {
                            g.DrawPolygon(pen, DPs);
                        }
                    }
                }

                var ccFacility_Now = App.DB.EvaluationFacilities.Where(t => t.변경제출아이디 == Compare.아이디 && t.변경타입 == "현재").OrderBy(t => t.아이디).FirstOrDefault();
                var ccFacility_Change = App.DB.EvaluationFacilities.Where(t => t.변경제출아이디 == Compare.아이디 && t.변경타입 == "변경").OrderBy(t => t.아이디).FirstOrDefault();


                System.Windows.Point pP1 = new System.Windows.Point(); // 이전 설비 위치 픽셀
                // pP1 is set only when the substance is not an accident-preparedness substance and
                // the change type is non-zero; otherwise it stays at (0,0).
                if (!Compare.사고대비물질여부 && (int)Compare.변경형태 != 0) pP1 = Geo.LPToDP(new System.Windows.Point(Compare.현설비X.Value, Compare.현설비Y.Value));

                System.Windows.Point pP2 = Geo.LPToDP(new System.Windows.Point(Compare.변경설비X.Value, Compare.변경설비Y.Value)); // 새 설비 위치 픽셀
                double dbRadius1 = 0; //이전 영향범위
                double dbRadius2 = 0; //새 영향범위
                // The two distance variables hold the radii converted to pixels and truncated to
                // whole pixels, for use as circle radii when drawing.
                double dbDistance1 = 0; //이전 픽셀 영향범위
                double dbDistance2 = 0; //새 픽셀 영향범위
                List<System.Windows.Point[]> PolygonList = null;

                //////////////////////////////////////////////////////////////////////////////////////
                // 총괄 영향범위
                ///////////////////////////////////////////////////////////////////////////////////////
                switch (Category)
                {
                    case CompareCategory.독성최악:
                        dbRadius1 = Compare.현설비독성최악영향범위;
                        dbRadius2 = Compare.변경설비독성최악영향범위;
                        dbDistance1 = (int)Geo.LPToDP(Compare.현설비독성최악영향범위);
                        dbDistance2 = (int)Geo.LPToDP(Compare.변경설비독성최악영향범위);
                        if (Compare.독성최악총괄영향범위 != null) PolygonList = JsonConvert.DeserializeObject<List<System.Windows.Point[]>>(Compare.독성최악총괄영향범위);
                        break;
                    case CompareCategory.독성대안:
                        dbRadius1 = Compare.현설비독성대안영향범위;
                        dbRadius2 = Compare.변경설비독성대안영향범위;
                        dbDistance1 = (int)Geo.LPToDP(Compare.현설비독성대안영향범위);
                        dbDistance2 = (int)Geo.LPToDP(Compare.변경설비독성대안영향범위);
                        if (Compare.독성대안총괄영향범위 != null) PolygonList = JsonConvert.DeserializeObject<List<System.Windows.Point[]>>(Compare.독성대안총괄영향범위);
                        break;
                    case CompareCategory.화재폭발최악:
                        dbRadius1 = Compare.현설비화재폭발최악영향범위;
                        dbRadius2 = Compare.변경설비화재폭발최악영향범위;
                        dbDistance1 = (int)Geo.LPToDP(Compare.현설비화재폭발최악영향범위);
                        dbDistance2 = (int)Geo.LPToDP(Compare.변경설비화재폭발최악영향범위);
                        if (Compare.화재폭발최악총괄영향범위 != null) PolygonList = JsonConvert.DeserializeObject<List<System.Windows.Point[]>>(Compare.화재폭발최악총괄영향범위);
                        break;
                    case CompareCategory.화재폭발대안:
                        dbRadius1 = Compare.현설비화재폭발대안영향범위;
                        dbRadius2 = Compare.변경설비화재폭발대안영향범위;
                        dbDistance1 = (int)Geo.LPToDP(Compare.현설비화재폭발대안영향범위);
                        dbDistance2 = (int)Geo.LPToDP(Compare.변경설비화재폭발대안영향범위);
                        if (Compare.화재폭발대안총괄영향범위 != null) PolygonList = JsonConvert.DeserializeObject<List<System.Windows.Point[]>>(Compare.화재폭발대안총괄영향범위);
                        break;

                    default:
                        // The caller only passes the four listed categories, so this branch is
                        // reached only if a new enum value is added without a case here.
                        throw new Exception("ChangeReport::GetCompareImage => Invalid Category");
                }


                if (ccFacility_Now != null)
                {
                    result.변경전반경 = dbRadius1;
                    // The off-site distance is the impact radius minus the facility's 교차거리,
                    // floored at zero. For example, 350 − 120 gives 230, while 80 − 120 gives 0. A
                    // null crossing distance gives 0.
                    result.변경전장외거리 = (ccFacility_Now.교차거리 == null) ? 0 : dbRadius1 - ccFacility_Now.교차거리.Value;
                    if (result.변경전장외거리 < 0) result.변경전장외거리 = 0;
                    // The before-change target list is measured from the current facility's
                    // position using the before-change radius.
                    result.변경전보호대상 = GetProtectChange(Compare.현설비X.Value, Compare.현설비Y.Value, dbRadius1);
                }

                // Negative changed radii are clamped to zero before drawing and reporting. The
                // before-change radius is not clamped.
                if (dbDistance2 < 0) dbDistance2 = 0;
                if (dbRadius2 < 0) dbRadius2 = 0;

                result.변경후반경 = dbRadius2;
                // The same clamped rule as the before-change distance applies. It reads the
                // changed facility's crossing distance, so that facility must exist.
                result.변경후장외거리 = (ccFacility_Change.교차거리 == null) ? 0 : dbRadius2 - ccFacility_Change.교차거리.Value;
                if (result.변경후장외거리 < 0) result.변경후장외거리 = 0;
                result.변경후보호대상 = GetProtectChange(Compare.변경설비X.Value, Compare.변경설비Y.Value, dbRadius2);


                // The combined impact polygons are outlined in yellow. When none are stored for
                // the category, this layer is skipped.
                if (PolygonList != null)
                    foreach (var pl in PolygonList)
                    {
                        System.Drawing.Point[] pts = Geo.LPToDP(pl);
                        using (var pen = new Pen(Color.Yellow, 2))
                        {
                            g.DrawPolygon(pen, pts);
                        }
                    }

                //////////////////////////////////////////////////////////////////////////////////////
                // 설비 위치에 펜으로 그리기
                ///////////////////////////////////////////////////////////////////////////////////////
                if (ccFacility_Now != null)
                {
                    var mp = Geo.LPToDP(new System.Windows.Point(Compare.현설비X.Value, Compare.현설비Y.Value));
                    // The blue icon is centred using MarkerIcon's size rather than its own, so
                    // both icons are assumed to share MarkerIcon's dimensions.
                    g.DrawImage(Res.BlueFacilityIcon, new System.Drawing.Point((int)(mp.X - Res.MarkerIcon.Width / 2), (int)(mp.Y - Res.MarkerIcon.Height / 2)));
                    using (var pen = new Pen(System.Drawing.Brushes.Blue, 2))
                    {
                        // The circle is given by its bounding box: the centre minus the radius,
                        // with width and height equal to twice the radius in pixels.
                        g.DrawEllipse(pen, (float)(mp.X - dbDistance1), (float)(mp.Y - dbDistance1), (float)(dbDistance1 * 2), (float)(dbDistance1 * 2));
                    }
                }

                var mp1 = Geo.LPToDP(new System.Windows.Point(Compare.변경설비X.Value, Compare.변경설비Y.Value));
                g.DrawImage(Res.RedFacilityIcon, new System.Drawing.Point((int)(mp1.X - Res.MarkerIcon.Width / 2), (int)(mp1.Y - Res.MarkerIcon.Height / 2)));

                using (var pen = new Pen(System.Drawing.Brushes.Red, 2))
                {
                    // The red circle shows the changed facility's clamped pixel radius around its
                    // position.
                    g.DrawEllipse(pen, (float)(mp1.X - dbDistance2), (float)(mp1.Y - dbDistance2), (float)(dbDistance2 * 2), (float)(dbDistance2 * 2));
                }
            }



            // The bitmap is handed to the caller undisposed, because it is saved into the document
            // after this returns.
            result.CompareImage = CompareImage;
            return result;
        }
        /// <summary>
        /// Returns the worst-case or alternative scenario of the model with the largest matching
        /// radius across all given facilities, or null if no model qualifies. Models of type 1
        /// count as toxic and all other types as fire/explosion. Only models in use with a non-null
        /// radius are considered.
        /// </summary>
        private static Scenario GetMaxScenario(List<EvaluationFacility> lst, CompareCategory Category)
        {
            // Starting at -1 lets a model with a zero radius still be chosen.
            double maxValue = -1;
            Scenario max = null;


            foreach (var fc in lst)
            {
                switch (Category)
                {
                    case CompareCategory.독성최악:
                        foreach (FacilityModel fm in fc.FacilityModels.Where(t => t.사용여부 && t.최악조건반경 != null && t.모델형태 == 1))
                        {
                            // A strictly greater comparison keeps the first model found when radii
                            // tie; for example, with radii 120, 150 and 150, the first 150 wins.
                            if (fm.최악조건반경 > maxValue)
                            {
                                maxValue = fm.최악조건반경.Value;
                                // Single requires the chosen model to hold exactly one scenario
                                // with this label, or it throws.
                                max = fm.Scenarios.Single(t => t.구분 == "최악");
                            }
                        }
                        break;
                    case CompareCategory.독성대안:
                        foreach (FacilityModel fm in fc.FacilityModels.Where(t => t.사용여부 && t.대안조건반경 != null && t.모델형태 == 1))
                        {
                            if (fm.대안조건반경 > maxValue)
                            {
                                maxValue = fm.대안조건반경.Value;
                                max = fm.Scenarios.Single(t => t.구분 == "대안");
                            }
                        }
                        break;
                    case CompareCategory.화재폭발최악:
                        foreach (FacilityModel fm in fc.FacilityModels.Where(t => t.사용여부 && t.최악조건반경 != null && t.모델형태 != 1))
                        {
                            if (fm.최악조건반경 > maxValue)
                            {
                                maxValue = fm.최악조건반경.Value;
                                max = fm.Scenarios.Single(t => t.구분 == "최악");
                            }
                        }
                        break;
                    case CompareCategory.화재폭발대안:
                        foreach (FacilityModel fm in fc.FacilityModels.Where(t => t.사용여부 && t.대안조건반경 != null && t.모델형태 != 1))
                        {
                            if (fm.대안조건반경 > maxValue)
                            {
                                maxValue = fm.대안조건반경.Value;
                                max = fm.Scenarios.Single(t => t.구분 == "대안");
                            }
                        }
                        break;
                    default:
                        throw new Exception("SingleComapreDlg::GetMaxDistance => Invalid CompareCategory");
                }
            }
            return max;
        }
        // 보호대상 리스트 계산
        private static string GetProtectChange(double X, double Y, double R)
        {
            List<ProtectTarget> Protects = new List<ProtectTarget>();
            var ProtectTargets = App.DB.ProtectTargets.Where(t => t.Node.프로젝트아이디 == App.Project.아이디 && (t.갑을종 == "갑종" || t.갑을종 == "을종")).OrderBy(t => t.아이디);
            foreach (var pt in ProtectTargets)
            {
                // A point target is included when its distance from the centre is at most R, so a
                // target exactly on the edge counts. Point targets without an area must have
                // coordinates, or .Value throws.
                if (pt.영역 == null)
                {
                    double dbDistance = GeoTrans.GetVWorldDistance(pt.X.Value, pt.Y.Value, X, Y); // 영향범위 중심으로부터 거리(m)

                    if (dbDistance <= R) Protects.Add(pt);
                }
                else
                {
                    System.Windows.Point[] ps = JsonConvert.DeserializeObject<System.Windows.Point[]>(pt.영역);

                    // For area targets, the centre is converted to TM coordinates, the circle is
                    // built there, and the result is converted back, so it can be overlapped with
                    // the stored polygon.
                    System.Windows.Point p = GeoTrans.VWorld2TM(X, Y);

                    System.Windows.Point[] result = GeoTrans.GetEffectCircle(p.X, p.Y, R);
                    result = GeoTrans.TM2VWorld(result);

                    var dbRatio = GeoTrans.GetAreaRatio(result, ps);
                    // Any non-zero overlap ratio includes the target, however small the overlap.
                    if (dbRatio != 0)
                        Protects.Add(pt);
                }
            }
            string str = "";
            foreach (ProtectTarget pt in Protects)
            {
                str += pt.명칭 + "\r\n";
            }
            // Trim removes the trailing line break after the last name.
            string strProtect = str.Trim();
            return strProtect;
        }
        /// <summary>
        /// Turns the stored verdict for one category into report text, where true means the
        /// off-site impact range grows. A verdict that was never set makes .Value throw, which the
        /// caller in CreateChangeReport turns into its failure message.
        /// </summary>
        private static string GetCategoryResultString(ConsequenceCompare Compare, CompareCategory Category)
        {
            bool result;
            //각 리스트 영역별로 결과값을 가지고 옵니다.
            switch (Category)
            {
                case CompareCategory.독성최악:
                    result = Compare.독성최악판정결과.Value;
                    break;
                case CompareCategory.독성대안:
                    result = Compare.독성대안판정결과.Value;
                    break;
                case CompareCategory.화재폭발최악:
                    result = Compare.화재폭발최악판정결과.Value;
                    break;
                case CompareCategory.화재폭발대안:
                    result = Compare.화재폭발대안판정결과.Value;
                    break;
                default:
                    throw new Exception("SingleComparePage::GetCategoryResultString => Invalid Category");
            }

            return result ? "사업장 밖에 미치는 영향범위 확대" : "사업장 밖에 미치는 영향범위 미확대";
        }
    }
    /// <summary>
    /// Holds one category's image and table values. Radii and off-site distances are in the same
    /// units as the stored impact radii, and the target lists are newline-separated names.
    /// </summary>
    class ReportCompareResult
    {
        public Bitmap CompareImage { get; set; }
        public double 변경전반경 { get; set; }
        public double 변경전장외거리 { get; set; }
        public double 변경후반경 { get; set; }
        public double 변경후장외거리 { get; set; }
        public string 변경전보호대상 { get; set; }
        public string 변경후보호대상 { get; set; }
    }
}

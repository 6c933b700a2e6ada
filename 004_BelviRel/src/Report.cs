/*
 * Builds three Aspose.Words report forms from .doc templates: a per-scenario environment sheet, a
 * per-category total-range sheet and a per-scenario frequency sheet. Each method loads its
 * template and uses a DocumentBuilder to move to named merge fields and write text. It then fills
 * the "ProtectList" mail-merge region from a DataTable. The two map sheets draw on a bitmap with
 * GDI+ and insert it as a PNG at the "Environment" field. GetTotalRange draws its map through
 * GetCategoryContourImage, which returns both the bitmap and the protect targets it found. The
 * environment and frequency sheets write each listed target's distance into the shared
 * ProtectTarget objects from App.DB before reading it back for the table.
 */
namespace BelviRel
{
    using Aspose.Words;
    using Aspose.Words.Drawing;
    using Aspose.Words.MailMerging;
    using DB;
    using Newtonsoft.Json;
    using BelviRel.Dialogs;
    using DravaLor;
    using QuaveTec;
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Linq;
    using Point = System.Windows.Point;

    partial class Report
    {
        public static Document GetScenarioEnvironment(Project Project, Scenario S, Bitmap bmProject, Geometry Geo, string TemplatePath, string No)
        {
            // TemplatePath is joined to the file name without a separator, so it must already end
            // with one.
            var doc = new Document(TemplatePath + "예방관리계획서11호서식.doc");
            DocumentBuilder builder = new DocumentBuilder(doc);

            var M = S.FacilityModel;
            var E = M.EvaluationFacility;
            // The scenario label joins the facility name, the material name and the display name
            // of the model type.
            string sName = $"{E.기기명}-{E.Material.NAME}, {Util.GetModelName((ModelType)M.모델형태)}";

            builder.MoveToMergeField("No");
            builder.Write(No);

            builder.MoveToMergeField("시나리오명");
            builder.Write(sName);

            builder.MoveToMergeField("반경");
            // N0 rounds to a whole number with group separators, so 1234.6 is written as "1,235"
            // under an English culture.
            builder.Write(S.피해반경.ToString("N0"));

            builder.MoveToMergeField("장외");
            builder.Write(S.장외거리.ToString("N0"));

            builder.MoveToMergeField("총인구");
            builder.Write(GetTotalPop(S).ToString());

            builder.MoveToMergeField("PopDetail");
            // A null worker count is printed as 0, while the resident count is printed as stored.
            builder.Write($"(거주민({S.총인구수})명, 근로자({(S.조업자수.HasValue ? S.조업자수.Value : 0)})명)");

            #region 공공수용체
            PublicReceptor pr;
            // A null or empty JSON string gives a default receptor object, so SetCheckBox always
            // receives an instance.
            if (string.IsNullOrEmpty(S.공공수용체)) pr = new PublicReceptor();
            else pr = JsonConvert.DeserializeObject<PublicReceptor>(S.공공수용체);
            SetCheckBox(pr, builder);
            #endregion

            #region 환경수용체
            EnvReceptor er;
            if (string.IsNullOrEmpty(S.환경수용체)) er = new EnvReceptor();
            else er = JsonConvert.DeserializeObject<EnvReceptor>(S.환경수용체);
            SetCheckBox(er, builder);
            #endregion

            var Shapes = doc.GetChildNodes(NodeType.Shape, true);

            var protectTargets = new System.Collections.Generic.List<ProtectTarget>();
            // When no scenario image is available, the project bitmap is cloned and the project
            // area is shaded translucent gold (alpha 20) with an orange-red outline. Otherwise the
            // caller's Geo is replaced by one fitted to the scenario image, so that every later
            // LPToDP call maps onto that image.
            Bitmap bmCnt = GetScenarioImage(S, Project);
            if (bmCnt == null)
            {
                bmCnt = bmProject.Clone() as Bitmap;
                using (Graphics g = Graphics.FromImage(bmCnt))
                {
                    var pts = Util.GetPointsFromString(Project.영역);
                    var pt = Geo.LPToDP(pts);
                    using (var b = new SolidBrush(Color.FromArgb(20, Color.Gold)))
                        g.FillPolygon(b, pt);

                    using (var p = new Pen(Brushes.OrangeRed, 3))
                        g.DrawPolygon(p, pt);
                }
            }
            else
            {
                var R = Util.GetRectFromString(S.영역);
                // The scenario's zoom level must be set, because .Value on a null nullable throws
                // InvalidOperationException.
                Geo = new Geometry(R.Left, R.Top, R.Width, R.Height, bmCnt.Width, bmCnt.Height, S.줌레벨.Value);
            }

            using (Graphics g = Graphics.FromImage(bmCnt))
            {
                var pc = Geo.LPToDP(new Point(E.X.Value, E.Y.Value));
                // The marker is centred on the facility by shifting it back by half its size: a
                // 32×32 icon at device point (100, 200) is drawn from (84, 184).
                g.DrawImage(Res.MarkerIcon, new System.Drawing.Point((int)(pc.X - Res.MarkerIcon.Width / 2), (int)(pc.Y - Res.MarkerIcon.Height / 2)));

                // Only targets of this project are checked, and targets without an X coordinate
                // are skipped.
                foreach (var T in App.DB.ProtectTargets.Where(t => t.Node.프로젝트아이디 == Project.아이디))
                {
                    if (!T.X.HasValue) continue;

                    double dist;
                    // For a polygon target, the distance is measured from the facility to the
                    // nearest point pb that GetDistFromPolygon returns on its outline. For a point
                    // target, it is measured straight to the target's coordinates.
                    if (T.영역 != null)
                    {
                        var LineDist = Geometry.GetDistFromPolygon(Util.GetPointsFromString(T.영역), new Point(E.X.Value, E.Y.Value));
                        dist = GeoTrans.GetVWorldDistance(E.X.Value, E.Y.Value, LineDist.pb.X, LineDist.pb.Y);
                    }
                    else
                        dist = GeoTrans.GetVWorldDistance(E.X.Value, E.Y.Value, T.X.Value, T.Y.Value);

                    // The facility position is converted to TM so that it matches the TM polygon
                    // used in the intersection test.
                    var pp = GeoTrans.VWorld2TM(E.X.Value, E.Y.Value);

                    bool chk;
                    // 보호대상이 Polygon이면
                    if (T.영역 != null)
                    {
                        var ptlist = GeoTrans.VWorld2TM(JsonConvert.DeserializeObject<Point[]>(T.영역));
                        // A polygon target is listed when the damage circle around the facility
                        // intersects its outline, even if no vertex lies inside the radius.
                        chk = GeoTrans.CheckCirclePolygonIntersect(pp, S.피해반경, ptlist);
                    }
                    else
                    {
                        // 보호대상이 Point라면
                        var pft = GeoTrans.VWorld2TM(T.X.Value, T.Y.Value);
                        // A point target is listed when it lies inside the radius or exactly on
                        // it.
                        chk = S.피해반경 >= dist;
                    }

                    if (chk)
                    {
                        pc = Geo.LPToDP(new Point(T.X.Value, T.Y.Value));
                        g.DrawImage(Res.ProtectIcon, new System.Drawing.Point((int)(pc.X - Res.ProtectIcon.Width / 2), (int)(pc.Y - Res.ProtectIcon.Height / 2)));

                        pc = Geo.LPToDP(new Point(T.X.Value, T.Y.Value));
                        // The target's intersection coordinates must be set here, or .Value
                        // throws.
                        var pt = Geo.LPToDP(new Point(T.교차점X.Value, T.교차점Y.Value));
                        g.DrawImage(Res.ProtectIcon, new System.Drawing.Point((int)(pc.X - Res.ProtectIcon.Width / 2), (int)(pc.Y - Res.ProtectIcon.Height / 2)));

                        using (System.Drawing.Font f = new System.Drawing.Font("맑은고딕", 11, FontStyle.Bold))
                        {
                            var size = g.MeasureString(T.명칭, f);
                            // The label box is centred horizontally under the icon, starting 10 px
                            // below the target point.
                            var r = new RectangleF((float)pc.X - size.Width / 2, (float)pc.Y + 10, size.Width, size.Height);


                            // The black copy is drawn 2 px lower and to the right first, so the
                            // white text drawn next sits on top with a drop shadow.
                            g.DrawString(T.명칭, f, Brushes.Black, r.Left + 5, r.Top + 5);
                            g.DrawString(T.명칭, f, Brushes.White, r.Left + 3, r.Top + 3);
                        }

                        pt = Geo.LPToDP(new Point(E.X.Value, E.Y.Value));
                        // A gold line joins the target to the facility.
                        using (var p = new Pen(Brushes.Gold, 2))
                            g.DrawLine(p, new System.Drawing.Point((int)pc.X, (int)pc.Y), new System.Drawing.Point((int)pt.X, (int)pt.Y));


                        // The distance is stored on the shared target object because the table
                        // rows below read it from there.
                        T.Dist = dist;
                        protectTargets.Add(T);
                    }
                }

                // The radius in map units is converted to pixels and truncated to an int. The
                // circle's bounding box is centred on the facility, 2·r0 wide and high.
                int r0 = (int)Geo.LPToDP(S.피해반경);
                pc = Geo.LPToDP(new Point(E.X.Value, E.Y.Value));
                using (var p = new Pen(Brushes.Red, 2))
                    g.DrawEllipse(p, (float)pc.X - r0, (float)pc.Y - r0, r0 * 2, r0 * 2);
            }

            using (var ms = new System.IO.MemoryStream())
            {
                // The finished map is saved as a PNG into memory and inserted at the "Environment"
                // merge field.
                bmCnt.Save(ms, System.Drawing.Imaging.ImageFormat.Png);

                builder.MoveToMergeField("Environment");
                builder.InsertImage(ms);
                ms.Close();
            }

            Shape shapeEnvironment = (Shape)Shapes[0];
            // The first shape in the document is resized to half the bitmap's pixel size, for
            // example 800×600 px becomes 400×300 points.
            if (shapeEnvironment.HasImage)
            {
                shapeEnvironment.Width = bmCnt.Width / 2;
                shapeEnvironment.Height = bmCnt.Height / 2;
            }

            // Coordinates are written as longitude then latitude, each with five decimals.
            var ll = GeoTrans.VWorld2LonLat(E.X.Value, E.Y.Value);
            builder.MoveToMergeField("좌표");
            builder.Write(string.Format("{0:F5}, {1:F5}", ll.X, ll.Y));

            // RemoveUnusedRegions lets the merge remove regions that receive no rows, for example
            // the ProtectList region when no target fell inside the radius.
            doc.MailMerge.CleanupOptions = MailMergeCleanupOptions.RemoveUnusedRegions;
            string[] strColumns = new string[] { "일련번호", "명칭", "종류", "거리" };
            var dt = new System.Data.DataTable() { TableName = "ProtectList" };
            foreach (string strCol in strColumns) dt.Columns.Add(strCol);

            int idx = 1;
            foreach (var pt in protectTargets)
            {
                // Rows are numbered from 1 in the order in which the targets passed the test, with
                // the distance rounded the same way as the radius.
                dt.Rows.Add(idx, pt.명칭, pt.보호대상, pt.Dist.ToString("N0"));
                idx++;
            }

            // The table name "ProtectList" selects the template region that receives the rows.
            doc.MailMerge.ExecuteWithRegions(dt);

            return doc;
        }
        /// <summary>
        /// Fills the total-range form for one category with the merged impact map, the list of
        /// targets it covers and the receptor checkboxes.
        /// </summary>
        public static Document GetTotalRange(Project Project, Bitmap bmProject, Geometry Geo, CompareCategory Category, string TemplatePath)
        {
            var doc = new Document(TemplatePath + "예방관리계획서12호서식.doc");
            DocumentBuilder builder = new DocumentBuilder(doc);

            string cname;
            // Only 독성대안 is labelled 독성; every other category, 독성최악 included, is labelled 화재폭발.
            if (Category == CompareCategory.독성대안) cname = "독성";
            else cname = "화재폭발";


            builder.MoveToMergeField("구분");
            builder.Write(cname);

            System.Collections.Generic.List<ProtectTarget> protectTargets;

            #region MoveToMergeField("Environment")
            // Both bitmaps are disposed when this block ends, after the PNG has been copied into
            // the document.
            using (var bmCnt = GetMapImage(Project, Geo))
            using (var bmTarget = GetCategoryContourImage(Project, Category, bmCnt, Geo, out protectTargets))
            {
                using (var ms = new System.IO.MemoryStream())
                {
                    bmTarget.Save(ms, System.Drawing.Imaging.ImageFormat.Png);

                    builder.MoveToMergeField("Environment");
                    builder.InsertImage(ms);
                    ms.Close();
                }

                var Shapes = doc.GetChildNodes(NodeType.Shape, true);
                // As in the scenario sheet, the first shape is taken to be the inserted map and is
                // halved in size.
                var shapeEnvironment = (Shape)Shapes[0];
                if (shapeEnvironment.HasImage)
                {
                    shapeEnvironment.Width = bmTarget.Width / 2;
                    shapeEnvironment.Height = bmTarget.Height / 2;
                }
            }
            #endregion
            // The receptor flags start from defaults and are filled only from the targets covered
            // by the contour.
            var pr = new PublicReceptor();
            var er = new EnvReceptor();

            doc.MailMerge.CleanupOptions = MailMergeCleanupOptions.RemoveUnusedRegions;
            if (protectTargets != null)
            {
                var 공공수용체 = new System.Collections.Generic.List<string>();
                var 환경수용체 = new System.Collections.Generic.List<string>();

                string[] strColumns = new string[] { "일련번호", "명칭", "종류" };
                var dt = new System.Data.DataTable() { TableName = "ProtectList" };
                foreach (string strCol in strColumns) dt.Columns.Add(strCol);

                int idx = 1;
                foreach (var T in protectTargets)
                {
                    // A target whose 구분 is exactly "공공수용체" counts as public; every other value
                    // counts as environmental.
                    if (T.구분 == "공공수용체")
                        공공수용체.Add(T.보호대상);
                    else
                        환경수용체.Add(T.보호대상);

                    dt.Rows.Add(idx, T.명칭, T.보호대상);
                    idx++;
                }

                doc.MailMerge.ExecuteWithRegions(dt);

                //임의의  리스트 변수 생성 
                var List1 = 공공수용체.ToArray().Distinct();
                var List2 = 환경수용체.ToArray().Distinct();

                // The distinct type names are passed to Util.GetReceptor together with the
                // matching receptor object.
                Util.GetReceptor(List1.ToArray(), pr);
                Util.GetReceptor(List2.ToArray(), er);
            }
            SetCheckBox(pr, builder);
            SetCheckBox(er, builder);
            return doc;
        }

        /// <summary>
        /// Draws the union of the project area and the impact circles of one category on a clone of
        /// bmProject, and returns that clone for the caller to dispose. ProtectTargets receives
        /// every target found inside the drawn polygons.
        /// </summary>
        public static Bitmap GetCategoryContourImage(Project Project, CompareCategory Category, Bitmap bmProject, Geometry Geo, out System.Collections.Generic.List<ProtectTarget> ProtectTargets)
        {
            System.Collections.Generic.List<Point> ptOrgList = null;

            // The project outline is converted to TM and added to the path first, so it is part of
            // the union.
            if (Project.영역 != null)
                ptOrgList = GeoTrans.VWorld2TM(Util.GetPointsFromString(Project.영역)).ToList();

            var pathHelper = new MergePathHelper();

            if (ptOrgList != null) pathHelper.AddPoints(ptOrgList);

            // Facilities belong to the project when the node two levels up from theirs has the
            // project's id.
            var Evaluates = App.DB.EvaluationFacilities.Where(t => t.Node.Parent.Parent.아이디 == Project.아이디).ToList();

            switch (Category)
            {
                case CompareCategory.독성최악:
                    foreach (var E in Evaluates)
                    {
                        // Toxic categories use only models whose type is 1, and fire or explosion
                        // categories use all others. The worst-case categories read 최악조건반경 and the
                        // alternative categories read 대안조건반경.
                        foreach (var M in E.FacilityModels.Where(t => t.사용여부 && t.최악조건반경.HasValue && t.모델형태 == 1))
                        {
                            // A radius of -1 is skipped and adds no circle.
                            if (M.최악조건반경 != null && M.최악조건반경 != -1)
                            {
                                // Circles are centred on the facility position converted to TM, so
                                // they combine in the same plane as the project outline.
                                var pt0 = GeoTrans.VWorld2TM(E.X.Value, E.Y.Value);
                                pathHelper.AddCircle(pt0, M.최악조건반경.Value);
                            }
                        }
                    }
                    break;
                case CompareCategory.독성대안:
                    foreach (var E in Evaluates)
                    {
                        foreach (var M in E.FacilityModels.Where(t => t.사용여부 && t.대안조건반경.HasValue && t.모델형태 == 1))
                        {
                            if (M.대안조건반경 != null && M.대안조건반경 != -1)
                            {
                                var pt = GeoTrans.VWorld2TM(E.X.Value, E.Y.Value);
                                pathHelper.AddCircle(pt, M.대안조건반경.Value);
                            }
                        }
                    }
                    break;
                case CompareCategory.화재폭발최악:
                    foreach (var E in Evaluates)
                    {
                        foreach (var M in E.FacilityModels.Where(t => t.사용여부 && t.최악조건반경.HasValue && t.모델형태 != 1))
                        {
                            if (M.최악조건반경 != null && M.최악조건반경 != -1)
                            {
                                var pt = GeoTrans.VWorld2TM(E.X.Value, E.Y.Value);
                                pathHelper.AddCircle(pt, M.최악조건반경.Value);
                            }
                        }
                    }
                    break;
                case CompareCategory.화재폭발대안:
                    foreach (var E in Evaluates)
                    {
                        foreach (var M in E.FacilityModels.Where(t => t.사용여부 && t.대안조건반경.HasValue && t.모델형태 != 1))
                        {
                            if (M.대안조건반경 != null && M.대안조건반경 != -1)
                            {
                                var pt = GeoTrans.VWorld2TM(E.X.Value, E.Y.Value);
                                pathHelper.AddCircle(pt, M.대안조건반경.Value);
                            }
                        }
                    }
                    break;
                default:
                    // Any other category value stops the report with an exception.
                    throw new Exception("Report::GetCategoryContour => Invalid Category");
            }
            ProtectTargets = new System.Collections.Generic.List<ProtectTarget>();
            var bmCnt = (Bitmap)bmProject.Clone();

            // Union merges overlapping shapes, so two overlapping 100 m circles become a single
            // outline.
            var pts = pathHelper.GetPoints(System.Windows.Media.GeometryCombineMode.Union);
            if (pts != null)
                using (var g = Graphics.FromImage(bmCnt))
                {
                    // The project area is shaded and outlined the same way as the scenario sheet's
                    // fallback map, but only when the union produced points.
                    var _pts = Util.GetPointsFromString(Project.영역);
                    var pt = Geo.LPToDP(_pts);
                    using (var b = new SolidBrush(Color.FromArgb(20, Color.Gold)))
                        g.FillPolygon(b, pt);

                    using (var p = new Pen(Brushes.OrangeRed, 3))
                        g.DrawPolygon(p, pt);

                    foreach (var item in pts)
                    {
                        // Pieces with fewer than three points cannot form a polygon and are
                        // skipped.
                        if (item.Length < 3) continue;

                        // Each piece is converted back to VWorld coordinates, which are used for
                        // both drawing and the point-in-polygon test.
                        var pt0 = GeoTrans.TM2VWorld(item);
                        var pt1 = Geo.LPToDP(pt0);
                        using (var p = new Pen(Color.Yellow, 2))
                            g.DrawPolygon(p, pt1);

                        foreach (var target in App.DB.ProtectTargets.Where(t => t.Node.프로젝트아이디 == Project.아이디))
                        {
                            // Targets are tested by their point position only, even if they also
                            // have an area.
                            if (target.X != null && Util.PtInPolygon(pt0, new Point(target.X.Value, target.Y.Value)))
                            {
                                var pc = Geo.LPToDP(new Point(target.X.Value, target.Y.Value));
                                g.DrawImage(Res.ProtectIcon, new System.Drawing.Point((int)(pc.X - Res.ProtectIcon.Width / 2), (int)(pc.Y - Res.ProtectIcon.Height / 2)));

                                using (System.Drawing.Font f = new System.Drawing.Font("맑은고딕", 11, FontStyle.Bold))
                                {
                                    var size = g.MeasureString(target.명칭, f);
                                    var r = new RectangleF((float)pc.X - size.Width / 2, (float)pc.Y + 10, size.Width, size.Height);


                                    g.DrawString(target.명칭, f, Brushes.Black, r.Left + 5, r.Top + 5);
                                    g.DrawString(target.명칭, f, Brushes.White, r.Left + 3, r.Top + 3);
                                }
                                // A target lying inside two separate pieces of the union is added
                                // once for each piece.
                                ProtectTargets.Add(target);
                            }
                        }
                    }

                }
            return bmCnt;
        }
        /// <summary>
        /// Fills the frequency form for one scenario: failure counts and frequencies for codes
        /// I1–I10, passive and active mitigation checkboxes, receptor and population flags, and a
        /// table of nearby targets.
        /// </summary>
        private static Document GetScenarioFrequency(Project Project, Scenario S, string TemplatePath, string No)
        {
            Debug.WriteLine(S.FacilityModel.EvaluationFacility.기기명);
            Debug.WriteLine(S.FacilityModel.모델형태);

            var doc = new Aspose.Words.Document(TemplatePath + "예방관리계획서13호서식.doc");
            DocumentBuilder builder = new DocumentBuilder(doc);

            var M = S.FacilityModel;
            var E = M.EvaluationFacility;

            builder.MoveToMergeField("No");
            builder.Write(No);

            string sName = $"{E.기기명}-{E.Material.NAME}, {Util.GetModelName((ModelType)M.모델형태)}";

            builder.MoveToMergeField("시나리오명");
            builder.Write(sName);

            double itot = 0;
            int itotCnt = 0;
            string[] Earlys = new string[] { "I1", "I2", "I3", "I4", "I5", "I6", "I7", "I8", "I9", "I10" };

            foreach (var Code in Earlys)
            {
                // Codes are matched after hyphens are removed, so a stored "I-3" with 구분 "고장"
                // matches "I3". The first match is used.
                var t = S.Frequencies.FirstOrDefault(f => f.구분 == "고장" && f.코드.Replace("-", "") == Code);

                if (t != null)
                {
                    builder.MoveToMergeField(Code + "CNT");
                    builder.Write(t.갯수.Value.ToString());
                    builder.MoveToMergeField(Code);
                    // The printed value is frequency × count in the format 0.0#E+00, so a
                    // frequency of 2.5E-4 with count 3 is written as "7.5E-04".
                    builder.Write(string.Format("{0:0.0#E+00}", t.빈도.Value * t.갯수.Value));

                    // The totals add up every matched code's product and count, and unmatched
                    // codes add nothing.
                    itot += t.빈도.Value * t.갯수.Value;
                    itotCnt += t.갯수.Value;
                }
                else
                {
                    builder.MoveToMergeField(Code + "CNT");
                    builder.Write("0");
                    builder.MoveToMergeField(Code);
                    // A code without a record shows count "0" and a dash instead of a frequency.
                    builder.Write("-");
                }
            }

            builder.MoveToMergeField("ITOTCNT");
            builder.Write(itotCnt.ToString());
            builder.MoveToMergeField("ITOT");
            builder.Write(string.Format("{0:0.0#E+00}", itot));

            #region 특이사항
            string[] Passives = new string[] { "P1", "P2", "P3", "P4", "P5", "P6", "P7", "P8", "P9", "P10", "P11" };
            string[] Actives = new string[] { "A1", "A2", "A3", "A4", "A5", "A6", "A7", "A8", "A9", "A10" };

            PassiveReliever prl;
            ActiveReliever arl;
            // Null or empty JSON gives default mitigation objects before their flags are read.
            if (string.IsNullOrEmpty(S.수동완화)) prl = new PassiveReliever();
            else prl = JsonConvert.DeserializeObject<PassiveReliever>(S.수동완화);

            if (string.IsNullOrEmpty(S.능동완화)) arl = new ActiveReliever();
            else arl = JsonConvert.DeserializeObject<ActiveReliever>(S.능동완화);

            foreach (string Passive in Passives)
            {
                // Each code is read by reflection as a bool property of the same name, giving ■
                // for true and □ for false. A code with no such property makes GetProperty return
                // null, and the call below then throws.
                var pi = prl.GetType().GetProperty(Passive);
                builder.MoveToMergeField(Passive);
                builder.Write((bool)pi.GetValue(prl, null) ? "■" : "□");
            }

            foreach (string Active in Actives)
            {
                var pi = arl.GetType().GetProperty(Active);
                builder.MoveToMergeField(Active);
                builder.Write((bool)pi.GetValue(arl, null) ? "■" : "□");
            }
            #endregion

            #region 수용체
            bool bPublic = false;
            bool bEnv = false;
            var protectTargets = new System.Collections.Generic.List<ProtectTarget>();

            foreach (var T in App.DB.ProtectTargets.Where(t => t.Node.프로젝트아이디 == Project.아이디))
            {
                if (!T.X.HasValue) continue;
                var Dist = GeoTrans.GetVWorldDistance(E.X.Value, E.Y.Value, T.X.Value, T.Y.Value);
                // Unlike the environment sheet, a target exactly on the radius is not counted
                // here, and a polygon target is judged by its point only.
                if (Dist < S.피해반경)
                {
                    if (T.구분 == "공공수용체")
                        bPublic = true;
                    else
                        bEnv = true;

                    // The stored distance is reduced by the facility's 교차거리, so 150 m with 교차거리 30
                    // is listed as 120.
                    T.Dist = Dist - E.교차거리.Value;
                    protectTargets.Add(T);
                }
            }

            builder.MoveToMergeField("공공수용체");
            builder.Write(bPublic ? "■" : "□");
            builder.MoveToMergeField("환경수용체");
            builder.Write(bEnv ? "■" : "□");
            #endregion

            #region 인명
            builder.MoveToMergeField("근로자");
            // By lifted comparison, a null worker count is not equal to 0, so it is also marked ■.
            builder.Write(S.조업자수 != 0 ? "■" : "□");
            builder.MoveToMergeField("거주자");
            builder.Write(S.총인구수 != 0 ? "■" : "□");
            #endregion

            doc.MailMerge.CleanupOptions = MailMergeCleanupOptions.RemoveUnusedRegions;
            string[] strColumns = new string[] { "종류", "갑을종", "거리" };
            var dt = new System.Data.DataTable() { TableName = "ProtectList" };
            foreach (string strCol in strColumns) dt.Columns.Add(strCol);

            int idx = 1;
            foreach (var pt in protectTargets)
            {
                // Rows carry only type, class and distance; the running index is not written into
                // them.
                dt.Rows.Add(pt.보호대상, pt.갑을종, pt.Dist.ToString("N0"));
                idx++;
            }

            doc.MailMerge.ExecuteWithRegions(dt);
            return doc;
        }
    }
}

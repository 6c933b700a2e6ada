/*
 * Builds one Aspose.Words document per report form from a .doc template under TemplatePath. Single
 * values are written by moving a DocumentBuilder to a named merge field and writing there.
 * Repeating rows go into a DataTable whose TableName and column names match a region and its
 * fields in the template, followed by ExecuteWithRegions. Data comes from the Project or process
 * node passed in, from JSON strings read with Newtonsoft.Json, and from App.DB queries filtered by
 * the project's 아이디. GetWorstBoundary returns the polygon that GetCompanyAroundInfo uses both to
 * draw its map and to choose the protect targets listed in its table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Media;
using System.Xaml;
using System.Linq;

using Aspose.Words;
using Aspose.Words.Drawing;
using Aspose.Words.Fields;
using Aspose.Words.Tables;
using Newtonsoft.Json;
using DB;
using DravaLor;

namespace BelviRel
{
    public partial class Report
    {
        /// <summary>
        /// Fills the form 4 template for the whole project by writing the form label, title and
        /// unit-plant heading, then one merge field per property of the ProcessInfoModel stored as
        /// JSON in Project.총괄공정정보.
        /// </summary>
        static Document GetMainProcessInfo(Project Project, string TemplatePath)
        {
            string TempleteFilename = "예방관리계획서4호서식.doc";
            Document doc = new Document(TemplatePath + TempleteFilename);
            DocumentBuilder dbld = new DocumentBuilder(doc);

            dbld.MoveToMergeField("별지서식");
            dbld.Write("별지 제4호서식");
            dbld.MoveToMergeField("타이틀");
            dbld.Write("총괄 취급시설 개요");
            dbld.MoveToMergeField("단위공장");
            dbld.Write("단위공장 구성");

            ProcessInfoModel Model;
            // A null or empty JSON string gives a freshly constructed model, so the loop below
            // still visits every field with the model's default values.
            if (string.IsNullOrEmpty(Project.총괄공정정보))
                Model = new ProcessInfoModel();
            else
                Model = JsonConvert.DeserializeObject<ProcessInfoModel>(Project.총괄공정정보);
            
            // The loop works by reflection: each public property name is used as a merge field
            // name, so renaming a property means renaming the matching field in the template.
            foreach(var propertie in Model.GetType().GetProperties())
            {
                dbld.MoveToMergeField(propertie.Name);
                // A bool is written as ■ when true and □ when false. For property types other than
                // bool and string the builder is moved to the field, but nothing is written.
                if (propertie.PropertyType == typeof(bool))
                {
                    var value = (bool)propertie.GetValue(Model, null);
                    if (value)
                        dbld.Write("■");
                    else
                        dbld.Write("□");
                }
                else if(propertie.PropertyType == typeof(string))
                {
                    // A null string writes nothing, so the field's spot stays blank.
                    if(propertie.GetValue(Model, null) != null)
                        dbld.Write(propertie.GetValue(Model, null).ToString());
                }
            }



            return doc;
        }
        /// <summary>
        /// Uses the same template and property-to-field loop as GetMainProcessInfo, but labels it
        /// form 5, puts the process 타이틀 into the title, and reads its JSON from
        /// Process.ProcessInfo.취급시설개요.
        /// </summary>
        static Document GetProcessInfo(DB.Node Process, string TemplatePath)
        {
            string TempleteFilename = "예방관리계획서4호서식.doc";
            Document doc = new Document(TemplatePath + TempleteFilename);
            DocumentBuilder dbld = new DocumentBuilder(doc);

            dbld.MoveToMergeField("별지서식");
            dbld.Write("별지 제5호서식");
            dbld.MoveToMergeField("타이틀");
            dbld.Write(string.Format("세부 취급시설 개요 - {0}", Process.타이틀));
            dbld.MoveToMergeField("단위공장");
            dbld.Write("단위공장");

            ProcessInfoModel Model;
            if (string.IsNullOrEmpty(Process.ProcessInfo.취급시설개요))
                Model = new ProcessInfoModel();
            else
                Model = JsonConvert.DeserializeObject<ProcessInfoModel>(Process.ProcessInfo.취급시설개요);

            foreach (var propertie in Model.GetType().GetProperties())
            {
                dbld.MoveToMergeField(propertie.Name);
                if (propertie.PropertyType == typeof(bool))
                {
                    var value = (bool)propertie.GetValue(Model, null);
                    if (value)
                        dbld.Write("■");
                    else
                        dbld.Write("□");
                }
                else if (propertie.PropertyType == typeof(string))
                {
                    if (propertie.GetValue(Model, null) != null)
                        dbld.Write(propertie.GetValue(Model, null).ToString());
                }
            }

            return doc;
        }

        /// <summary>
        /// Builds form 6 as one region row per entry in App.DB.MaterialLists whose node belongs to
        /// the project, ordered by 순서.
        /// </summary>
        static Document GetMaterialList(Project Project, string TemplatePath)
        {
            Document doc = null;
            DocumentBuilder dbld = null;

            string TempleteFilename = "예방관리계획서6호서식.doc";
            doc = new Document(TemplatePath + TempleteFilename);
            dbld = new DocumentBuilder(doc);

            // These strings are both the DataTable column names and the merge field names inside
            // the template's MaterialList region, so the two must stay spelled alike.
            List<string> ColumnList = new List<string>()
            {
                "순서", "취급물질명", "CASNo", "고유번호", "물질상태", "농도", "비중", "폭팔한계하한", "폭팔한계상한", "독성값", "위험노출수준", "허용농도값", "증기압", "부식성"
            };

            // The TableName is what ExecuteWithRegions matches against the region name in the
            // template.
            DataTable table = new DataTable() { TableName = "MaterialList" };
            foreach(var item in ColumnList)
                table.Columns.Add(item);

            var mList = App.DB.MaterialLists.Where(t => t.Node.프로젝트아이디 == Project.아이디).OrderBy(t => t.순서);
            foreach(var mItem in mList)
            {
                // Row values are positional and must keep the same order as ColumnList. The 독성값
                // column receives mItem.독성구분.
                table.Rows.Add(new object[]
                {
                    mItem.순서, mItem.취급물질명, mItem.CASNo, mItem.고유번호, mItem.물질상태, mItem.농도, mItem.비중,
                    mItem.폭팔한계하한, mItem.폭팔한계상한, mItem.독성구분, mItem.위험노출수준, mItem.허용농도값, mItem.증기압, mItem.부식성
                });
            }


            // With RemoveUnusedRegions, a region that the merge leaves without data is removed
            // from the output rather than left as empty fields.
            doc.MailMerge.CleanupOptions = Aspose.Words.MailMerging.MailMergeCleanupOptions.RemoveUnusedRegions;
            // Repeats the MaterialList region once per table row. For example, three materials
            // give three copies of the region's row.
            doc.MailMerge.ExecuteWithRegions(table);

            return doc;
        }

        /// <summary>
        /// Fills the "MaterialHarm" region of form 7 with one row per material of the project's
        /// handled-chemical list (the lists of the project node's nodes), ordered by 순서: the
        /// material's name as the list page shows it, 독성구분 as the hazard class, 독성항목 as the
        /// hazard statement, and 비고.
        /// </summary>
        static Document GetMaterialHarmInfo(Project Project, string TemplatePath)
        {
            Document doc = null;
            DocumentBuilder dbld = null;

            string TempleteFilename = "예방관리계획서7호서식.doc";
            doc = new Document(TemplatePath + TempleteFilename);
            dbld = new DocumentBuilder(doc);

            DataTable table = new DataTable() { TableName = "MaterialHarm" };
            foreach (var item in new string[] { "취급물질명", "유해성분류", "유해위험문구", "비고" })
                table.Columns.Add(item);

            foreach (var mItem in Project.Node.Nodes11.SelectMany(t => t.MaterialLists).OrderBy(t => t.순서))
                table.Rows.Add(new object[] { mItem.Material?.NAME, mItem.독성구분, mItem.독성항목, mItem.비고 });

            doc.MailMerge.CleanupOptions = Aspose.Words.MailMerging.MailMergeCleanupOptions.RemoveUnusedRegions;
            doc.MailMerge.ExecuteWithRegions(table);

            return doc;
        }


        /// <summary>
        /// Returns the boundary polygon in the coordinates of Facility.X/Y and Project.영역. With a
        /// worst scenario this is a circle around its evaluation facility; without one it is the
        /// project area enlarged by 500.
        /// </summary>
        static System.Windows.Point[] GetWorstBoundary(Project Project, Scenario WorstScenario)
        {
            System.Windows.Point[] pt_Convert;
            if (WorstScenario != null)
            {
                #region 최악시나리오를 선정했을때
                var Facility = WorstScenario.FacilityModel.EvaluationFacility;
                System.Windows.Point ptCenter = DravaLor.GeoTrans.VWorld2TM(Facility.X.Value, Facility.Y.Value);
                List<System.Windows.Point> GeoList = new List<System.Windows.Point>();

                // Degrees 0, 5, …, 355 give 72 points, spaced 5 degrees apart, each at distance
                // 500 from the centre in TM coordinates.
                for (double degree = 0; degree < 360; degree += 5)
                {
                    var location = DravaLor.GeoTrans.GetCirclePosition(ptCenter, degree, 500);
                    GeoList.Add(location);
                }

                // Points are built in TM and converted back with TM2VWorld, so callers get them in
                // the same coordinate system as the facility's X and Y.
                pt_Convert = DravaLor.GeoTrans.TM2VWorld(GeoList.ToArray());
                #endregion
            }
            else
            {
                #region 최악시나리오를 선정하지 못했을때
                // The fallback needs at least one active, evaluated scenario in the project; with
                // no alternative one chosen that is a worst case. With zero such scenarios the
                // method returns null, and the map then draws no boundary.
                if (App.DB.Scenarios.Count(t => t.FacilityModel.EvaluationFacility.Node.프로젝트아이디 == Project.아이디
                && t.사용여부 == true
                && t.FacilityModel.EvaluationFacility.평가여부 == true) == 0)
                    return null;
                else
                {
                    #region 단위공장별 경계거리를 산출한다.
                    //TM 좌표로 변환하고
                    System.Windows.Point[] pt_Project = Util.GetPointsFromString(Project.영역);
                    // The area from Project.영역 goes to TM before enlarging, so the 500 applies in
                    // TM units, and the result goes back through TM2VWorld.
                    System.Windows.Point[] pt_Project_TM = DravaLor.GeoTrans.VWorld2TM(pt_Project);
                    //각각 500m 를 확장시킨다.
                    System.Windows.Point[] pt_Range_TM = Util.GetEnlargedPolygon(pt_Project_TM.ToList(), 500);
                    //다시 LP 좌표로 바꾸고
                    System.Windows.Point[] pt_Range = DravaLor.GeoTrans.TM2VWorld(pt_Range_TM);

                    pt_Convert = pt_Range;
                    #endregion
                    #endregion
                }
            }

            return pt_Convert;
        }
        /// <summary>
        /// Returns the union of damage circles for every project scenario whose 구분 is "대안" and
        /// whose 피해반경 is positive. Each circle is built in TM around its facility, and the first
        /// path of the union is converted back through TM2VWorld.
        /// </summary>
        static System.Windows.Point[] GetTotalRange(Project Project)
        {
            QuaveTec.MergePathHelper helper = new QuaveTec.MergePathHelper();

            var ScenarioList = App.DB.Scenarios.Where(t => t.FacilityModel.EvaluationFacility.Node.프로젝트아이디 == Project.아이디 && t.구분 == "대안" && t.피해반경 > 0).ToArray();

            foreach (var scenarioItem in ScenarioList)
            {
                var Facility = scenarioItem.FacilityModel.EvaluationFacility;
                System.Windows.Point ptCenter = DravaLor.GeoTrans.VWorld2TM(Facility.X.Value, Facility.Y.Value);

                // The circle radius is the scenario's 피해반경, added in TM coordinates like the
                // centre.
                helper.AddCircle(ptCenter, scenarioItem.피해반경);
            }

            // Only the first point list of the union result is returned, so circles that do not
            // touch the others but fall into a later list are not included.
            var gms = helper.GetPoints(System.Windows.Media.GeometryCombineMode.Union);
            return DravaLor.GeoTrans.TM2VWorld(gms[0].ToArray());
        }


        /// <summary>
        /// Builds form 8: draws the project area, worst boundary, facility marker and protect
        /// targets onto a copy of the map bitmap and inserts it at "Environment". It then fills
        /// facility, population and receptor fields and the ProtectList region of targets inside
        /// the boundary.
        /// </summary>
        static Document GetCompanyAroundInfo(Project Project, Bitmap bm, Geometry Geo, string TemplatePath)
        {
            // Drawing happens on a clone, so the bitmap passed in by the caller is left unchanged.
            var cloneBm = bm.Clone() as Bitmap;

            Document doc = new Document(TemplatePath + "예방관리계획서8호서식.doc");
            DocumentBuilder dbld = new DocumentBuilder(doc);

            // Picks the scenario with the largest 장외거리 among those that are not "최악", are used or
            // flagged 대안여부, and whose facility is evaluated. With no match this is null, and
            // GetWorstBoundary falls back to the enlarged project area.
            var worstScenario = App.DB.Scenarios.Where(t => t.FacilityModel.EvaluationFacility.Node.프로젝트아이디 == Project.아이디
            && (t.구분 != "최악" && (t.사용여부 == true || t.FacilityModel.대안여부 == true))
            && t.FacilityModel.EvaluationFacility.평가여부 == true).OrderByDescending(t => t.장외거리).FirstOrDefault();

            var worstBoundary = GetWorstBoundary(Project, worstScenario);

            EvaluationFacility EvaluationFacility = null;
            if (worstScenario != null)
                EvaluationFacility = worstScenario.FacilityModel.EvaluationFacility;

            using (Graphics g = Graphics.FromImage(cloneBm))
            {
                //프로젝트영역
                var proPt = Util.GetPointsFromString(Project.영역);
                // Geo.LPToDP turns the stored coordinates into the points drawn on the bitmap; the
                // same call is used for every shape and icon below.
                var dproPt = Geo.LPToDP(proPt);

                // Alpha 20 out of 255 keeps the gold fill mostly transparent, so the map stays
                // visible under the area; the OrangeRed outline is drawn over it afterwards.
                using (System.Drawing.Brush br = new SolidBrush(System.Drawing.Color.FromArgb(20, System.Drawing.Color.Gold)))
                {
                    g.FillPolygon(br, dproPt);
                }
                using (System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Brushes.OrangeRed, 3f))
                {
                    g.DrawPolygon(pen, dproPt);
                }

                //최악의 경계

                if (worstBoundary != null)
                {
                    var boundarypt = Geo.LPToDP(worstBoundary);


                    try
                    {
                        using (System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Brushes.Yellow, 3f))
                        {
                            g.DrawPolygon(pen, boundarypt);
                        }
                    }
                    catch
                    {

                    }

                }

                //평가설비아이콘
                if (EvaluationFacility != null)
                {
                    var fpt = Geo.LPToDP(new System.Windows.Point(EvaluationFacility.X.Value, EvaluationFacility.Y.Value));
                    // The icon is centred on the point by subtracting half its size. For example,
                    // a 32×32 icon at (200, 150) is drawn from (184, 134).
                    g.DrawImage(Res.MarkerIcon, new System.Drawing.Point(
                        (int)(fpt.X - Res.MarkerIcon.Width / 2),
                        (int)(fpt.Y - Res.MarkerIcon.Height / 2))
                        );
                }

                //보호대상아이콘
                foreach (var t in App.DB.ProtectTargets.Where(t => t.Node.프로젝트아이디 == Project.아이디))
                {
                    // Targets without an X are skipped; when X has a value, Y.Value is read as
                    // well.
                    if (t.X.HasValue)
                    {
                        var fpt = Geo.LPToDP(new System.Windows.Point(t.X.Value, t.Y.Value));

                        // Only targets inside the worst boundary get an icon and label, which is
                        // the same test that puts them in the ProtectList table below.
                        if(worstBoundary != null && Util.PtInPolygon(worstBoundary,new System.Windows.Point(t.X.Value, t.Y.Value)))
                        {
                            g.DrawImage(Res.ProtectIcon, new System.Drawing.Point(
                            (int)(fpt.X - Res.ProtectIcon.Width / 2),
                            (int)(fpt.Y - Res.ProtectIcon.Height / 2))
                            );

                            using (System.Drawing.Font ff = new System.Drawing.Font("맑은고딕", 11, System.Drawing.FontStyle.Bold))
                            {
                                var lbSize = g.MeasureString(t.명칭, ff);
                                // The label box is centred horizontally under the point and starts
                                // 10 pixels below it.
                                RectangleF lbRect = new System.Drawing.RectangleF((float)fpt.X - lbSize.Width / 2, (float)fpt.Y + ((float)10), lbSize.Width, lbSize.Height);

                                // The name is drawn in black at +5 and then in white at +3, so the
                                // white text sits on top with a 2-pixel dark offset behind it.
                                g.DrawString(t.명칭, ff, System.Drawing.Brushes.Black, lbRect.Left + 5, lbRect.Top + 5);
                                g.DrawString(t.명칭, ff, System.Drawing.Brushes.White, lbRect.Left + 3, lbRect.Top + 3);
                            }
                        }
                    }
                }
            }

            // The bitmap is encoded as PNG into memory so InsertImage can read it at the
            // "Environment" merge field.
            using (MemoryStream ms = new MemoryStream())
            {
                cloneBm.Save(ms, System.Drawing.Imaging.ImageFormat.Png);

                dbld.MoveToMergeField("Environment");
                dbld.InsertImage(ms);
                ms.Close();
            }

            // The first Shape in the document is taken as the inserted map and, when it holds an
            // image, is resized to half the bitmap's pixel size.
            NodeCollection nodes = doc.GetChildNodes(NodeType.Shape, true);
            Shape shape = (Shape)nodes[0];
            if (shape.HasImage)
            {
                // Integer division halves the pixel counts; for example, a 1001×800 bitmap gives a
                // shape 500 wide and 400 high.
                shape.Width = cloneBm.Width / 2;
                shape.Height = cloneBm.Height / 2;
            }


            System.Windows.Point facPt;
            if (EvaluationFacility != null)
            {
                // Coordinates are converted with VWorld2LonLat and written with five decimal
                // places, as "X, Y".
                facPt = GeoTrans.VWorld2LonLat(EvaluationFacility.X.Value, EvaluationFacility.Y.Value);

                dbld.MoveToMergeField("장치설비명");
                dbld.Write(EvaluationFacility.기기명);
                dbld.MoveToMergeField("단위공장명");
                dbld.Write(Project.단위공장명 == null ? "" : Project.단위공장명);
                dbld.MoveToMergeField("좌표");
                dbld.Write(string.Format("{0:F5}, {1:F5}", facPt.X, facPt.Y));
            }
            else
            {
                // Without a worst scenario there is no facility, so fixed text goes into 장치설비명 and
                // "-" into 좌표.
                dbld.MoveToMergeField("장치설비명");
                dbld.Write("사업장 겨예 외부 기준 500m");
                dbld.MoveToMergeField("단위공장명");
                dbld.Write(Project.단위공장명 == null ? "" : Project.단위공장명);
                dbld.MoveToMergeField("좌표");
                dbld.Write("-");
            }

            int nPopulation;

            //인구수
            if (!int.TryParse(Project.총인구수, out nPopulation))
                nPopulation = 0;

            int Employee = !Project.조업자수.HasValue ? 0 : Project.조업자수.Value;

            #region 총인구수 거주민 작업자
            // For example, 총인구수 "1200" and 조업자수 35 write 1235, 1200 and 35 into 총인구, 거주민 and 근로자.
            var nAllPop = nPopulation + Employee;
            dbld.MoveToMergeField("총인구");
            dbld.Write(nAllPop.ToString());
            dbld.MoveToMergeField("거주민");
            dbld.Write(nPopulation.ToString());
            dbld.MoveToMergeField("근로자");
            dbld.Write(Employee.ToString());
            #endregion

            #region 공공수용체, 환경수용체 체크
            PublicReceptor pubReceptor;
            EnvReceptor envReceptor;
            // A null JSON string gives a default receptor model, so SetCheckBox always receives an
            // object.
            if (Project.공공수용체 != null)
                pubReceptor = JsonConvert.DeserializeObject<PublicReceptor>(Project.공공수용체);
            else
                pubReceptor = new PublicReceptor();

            if (Project.환경수용체 != null)
                envReceptor = JsonConvert.DeserializeObject<EnvReceptor>(Project.환경수용체);
            else
                envReceptor = new EnvReceptor();


            // Both receptor models go through SetCheckBox with the same builder, after the fields
            // above have been written.
            SetCheckBox(pubReceptor, dbld);
            SetCheckBox(envReceptor, dbld);
            #endregion

            var ProtectColumnList = new string[] { "일련번호", "명칭", "종류", "거리" };

            DataTable table = new DataTable() { TableName = "ProtectList" };
            foreach (var item in ProtectColumnList)
                table.Columns.Add(item);

            var ProtectList = App.DB.ProtectTargets.Where(t => t.Node.프로젝트아이디 == Project.아이디).OrderBy(t => t.아이디);

            // The serial number advances only when a row is added, so listed targets are numbered
            // 1, 2, 3… with no gaps from skipped ones.
            int index = 1;
            foreach (var p in ProtectList)
            {
                if (p.X.HasValue)
                {
                    var Point = new System.Windows.Point(p.X.Value, p.Y.Value);

                    if (worstBoundary != null && Util.PtInPolygon(worstBoundary, Point))
                    {
                        // 거리 is formatted with N0: rounded to a whole number with the current
                        // culture's group separators, so 1234.4 becomes "1,234" in a culture that
                        // uses commas.
                        table.Rows.Add(new object[]
                        {
                            index, p.명칭, p.보호대상, string.Format("{0:N0}",p.거리)
                        });
                        ++index;
                    }
                }
            }

            doc.MailMerge.CleanupOptions = Aspose.Words.MailMerging.MailMergeCleanupOptions.RemoveUnusedRegions;
            doc.MailMerge.ExecuteWithRegions(table);

            return doc;
        }

        /// <summary>
        /// Fills the weather form from project fields and from App.DB.Weathers rows of the project,
        /// one set of month-suffixed merge fields per row.
        /// </summary>
        static Document GetWeatherInfo(Project Project, string TemplatePath)
        {
            Document doc = new Document(TemplatePath + "예방관리계획서기상정보.doc");
            DocumentBuilder dbld = new DocumentBuilder(doc);

            //지역, 년도, 대기안정도, 굴곡도
            dbld.MoveToMergeField("지역");
            dbld.Write(string.Format("{0} 지역", Project.지역));
            dbld.MoveToMergeField("년도");
            // The year written is 해당연도 minus one, cut to its last two digits and followed by 년.
            dbld.Write((Project.해당연도.Value - 1).ToString().Substring(2, 2)+"년");

            // 지표면굴곡도 0 writes "도시"; any other value writes "전원".
            var Roughness = Project.지표면굴곡도.Value == 0 ? "도시" : "전원";
            dbld.MoveToMergeField("굴곡도");
            dbld.Write(Roughness);

            dbld.MoveToMergeField("대기안정도");
            dbld.Write(Util.GetStability(Project.대기안정도인덱스));

            var EntireWeather = App.DB.Weathers.Where(t => t.Node.프로젝트아이디 == Project.아이디).OrderBy(t => t.Month);

            // Field names are built by appending the month number, so a row with Month 3 fills
            // 온도3, 습도3, 풍속3 and 풍향3. Months without a row leave their fields unwritten.
            foreach (var MonthWeather in EntireWeather)
            {
                dbld.MoveToMergeField("온도" + MonthWeather.Month.ToString());
                dbld.Write(Util.GetSafeString(MonthWeather.T, "-"));
                dbld.MoveToMergeField("습도" + MonthWeather.Month.ToString());
                dbld.Write(Util.GetSafeString(MonthWeather.Humidity, "-"));
                dbld.MoveToMergeField("풍속" + MonthWeather.Month.ToString());
                dbld.Write(Util.GetSafeString(MonthWeather.WindSpeed, "-"));
                string Direction;
                // A null DirectionIndex writes "-" instead of calling GetWindDirection.
                if (MonthWeather.DirectionIndex.HasValue)
                    Direction = Util.GetWindDirection(MonthWeather.DirectionIndex.Value);
                else
                    Direction = "-";
                dbld.MoveToMergeField("풍향" + MonthWeather.Month.ToString());
                dbld.Write(Direction);
            }

            return doc;
        }

        /// <summary>
        /// Fills the form for user-entered weather with single values taken directly from the
        /// Project, without any database query.
        /// </summary>
        static Document GetCustomWeatherInfo(Project Project, string TemplatePath)
        {
            Document doc = new Document(TemplatePath + "예방관리계획서사용자기상정보.doc");
            DocumentBuilder builder = new DocumentBuilder(doc);

            builder.MoveToMergeField("기온");
            builder.Write(Project.기온.ToString());
            builder.MoveToMergeField("습도");
            builder.Write(Project.습도.ToString());

            builder.MoveToMergeField("풍속");
            builder.Write(Project.풍속.ToString());
            builder.MoveToMergeField("풍향");
            builder.Write(Util.GetWindDirection(Project.풍향인덱스));
            builder.MoveToMergeField("대기안정도");
            builder.Write(Util.GetStability(Project.대기안정도인덱스));

            builder.MoveToMergeField("지표면");
            builder.Write(Project.지표면굴곡도.Value == 0 ? "도시" : "전원");

            // When 지정근거 is null, a fixed notice is written in its place instead of leaving the
            // field empty.
            if (Project.지정근거 == null)
            {
                builder.MoveToMergeField("지정근거");
                builder.Write("기상정보 대표값을 사용자가 직접 입력했을 경우 지정근거를 반드시 입력해야 합니다.");
            }
            else
            {
                builder.MoveToMergeField("지정근거");
                builder.Write(Project.지정근거);
            }

            return doc;
        }

        /// <summary>
        /// Builds form 9 for one process: writes its 타이틀 to ProcessName and adds one FacilityList
        /// row per facility, ordered by 순서, with both pressures converted.
        /// </summary>
        static Document GetFacilityInfo(DB.Node ProcessNode, string TemplatePath)
        {
            Document doc = new Document(TemplatePath + "예방관리계획서9호서식.doc");
            DocumentBuilder builder = new DocumentBuilder(doc);

            builder.MoveToMergeField("ProcessName");
            builder.Write(ProcessNode.타이틀);

            var ColumnList = new string[]
            {
                "순서", "구분기호", "설비명", "취급물질", "함량", "물질상태", "연결구정보", "설계압력", "운전압력", "설계온도", "운전온도", "설계용량", "비고"
            };

            DataTable table = new DataTable() { TableName = "FacilityList" };
            foreach (var item in ColumnList)
                table.Columns.Add(item);

            foreach (var fcList in ProcessNode.FacilityLists.OrderBy(t => t.순서))
            {

                string convPRsv;
                {
                    double prsv;
                    // A pressure that parses as a number goes through CUnitCnv.Pressure from the
                    // project's 공정압력단위인덱스 to unit index 1; text that does not parse is written
                    // unchanged.
                    if (double.TryParse(fcList.설계압력, out prsv))
                    {
                        prsv = DravaLor.CUnitCnv.Pressure(prsv, ProcessNode.ProjectInfo.공정압력단위인덱스.Value, 1);
                        // Values above 0 and below 0.1 use scientific format and the rest use one
                        // decimal. For example, 0.05 gives "5.0e-02", 0.0123 gives "1.23e-02",
                        // 1.234 gives "1.2" and 0 gives "0.0".
                        if (prsv > 0 && prsv < 0.1)
                            convPRsv = string.Format("{0:0.0##e+00}", prsv);
                        else
                            convPRsv = string.Format("{0:F1}", prsv);
                    }
                    else
                        convPRsv = fcList.설계압력;
                }



                string convPRun;
                {
                    double prun;
                    // 운전압력 is converted and formatted by the same rule as 설계압력.
                    if (double.TryParse(fcList.운전압력, out prun))
                    {
                        prun = DravaLor.CUnitCnv.Pressure(prun, ProcessNode.ProjectInfo.공정압력단위인덱스.Value, 1);
                        if (prun > 0 && prun < 0.1)
                            convPRun = string.Format("{0:0.0##e+00}", prun);
                        else
                            convPRun = string.Format("{0:F1}", prun);
                    }
                    else
                        convPRun = fcList.운전압력;
                }


                // A facility whose MaterialList has no Material gets no row, so it is left out of
                // the form.
                if (fcList.MaterialList.Material != null)
                {
                    table.Rows.Add(new object[]
                    {
                        fcList.순서, fcList.구분기호, fcList.설비명, fcList.MaterialList.Material.NAME, fcList.함량,
                        fcList.물질상태, fcList.연결구정보, convPRsv, convPRun, fcList.설계온도, fcList.운전온도, fcList.설계용량, fcList.비고
                    });
                }
            }

            doc.MailMerge.CleanupOptions = Aspose.Words.MailMerging.MailMergeCleanupOptions.RemoveUnusedRegions;
            doc.MailMerge.ExecuteWithRegions(table);

            return doc;
        }

        /// <summary>
        /// Builds form 10 for one process: writes its 타이틀 and adds one FixedDetectorList row per
        /// detector in App.DB.FixedDetectorLists, ordered by 순서.
        /// </summary>
        static Document GetFixedDetectorInfo(DB.Node ProcessNode, string TemplatePath)
        {
            Document doc = new Document(TemplatePath + "예방관리계획서10호서식.doc");
            DocumentBuilder builder = new DocumentBuilder(doc);

            builder.MoveToMergeField("ProcessName");
            builder.Write(ProcessNode.타이틀);

            var ColumnList = new string[]
            {"순서", "구분기호", "감지대상", "설치위치", "작동시간", "측정방식", "경보설정값", "경보기설치장소", "연동여부", "정밀도", "유지관리", "비고"};

            DataTable table = new DataTable() { TableName = "FixedDetectorList" };
            foreach (var item in ColumnList)
                table.Columns.Add(item);

            // Detectors are matched to the process by 공정아이디 equal to the node's 아이디, not through
            // the node's own collections.
            var FixedDetList = App.DB.FixedDetectorLists.Where(t => t.공정아이디 == ProcessNode.아이디).OrderBy(t => t.순서);

            foreach (var dt in FixedDetList)
            {
                table.Rows.Add(new object[]
                {
                    dt.순서, dt.구분기호, dt.감지대상, dt.설치위치, dt.작동시간, dt.측정방식,
                    dt.경보설정값, dt.경보기설치장소, dt.연동여부, dt.정밀도, dt.유지관리, dt.비고
                });
            }

            doc.MailMerge.CleanupOptions = Aspose.Words.MailMerging.MailMergeCleanupOptions.RemoveUnusedRegions;
            doc.MailMerge.ExecuteWithRegions(table);

            return doc;
        }
    }
}

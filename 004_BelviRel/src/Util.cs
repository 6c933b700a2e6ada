using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using ConsequenceModule;
using ConsequenceModule.Material;
using DB;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BelviRel
{
    /// <summary>
    /// Helpers the pages, dialogs and reports share: the JSON forms the program writes for points
    /// and rectangles, text and number conversions, the factories that turn database rows into the
    /// consequence module's material and environment, Korean labels, and plane polygon work.
    /// Map coordinates are VWorld (EPSG:3857) or TM metres; the polygon helpers work in whatever
    /// units the points carry.
    /// </summary>
    public static class Util
    {
        #region JSON
        /// <summary>
        /// Reads the form JsonConvert.SerializeObject gives a Point[] (as in Project.영역).
        /// </summary>
        public static Point[] GetPointsFromString(string Text)
        {
            return JsonConvert.DeserializeObject<Point[]>(Text);
        }

        /// <summary>
        /// Reads the form JsonConvert.SerializeObject gives a Rect (as in Project.보고서영역).
        /// </summary>
        public static Rect GetRectFromString(this string Text)
        {
            return JsonConvert.DeserializeObject<Rect>(Text);
        }

        /// <summary>
        /// A GeoJSON ring, [[x, y], [x, y], …], as points.
        /// </summary>
        public static Point[] GetPointsFromJArray(JArray Ring)
        {
            return Ring.Select(t => new Point((double)t[0], (double)t[1])).ToArray();
        }

        /// <summary>
        /// Sets to true every bool property of the receptor (PublicReceptor or EnvReceptor) that a
        /// 보호대상 name stands for. The names are those of ProtectTarget.보호대상목록, where a blank
        /// stands for '_' ("주유소 충전소" is 주유소_충전소) and "생태 경관보호지역" is 생태_경관보호지;
        /// names with no property ("기타" of the public list) are skipped.
        /// </summary>
        public static void GetReceptor(string[] Names, object Receptor)
        {
            foreach (string Name in Names.Where(t => t != null))
            {
                var Property = Receptor.GetType().GetProperties().FirstOrDefault(t => t.PropertyType == typeof(bool) && Name.Replace(' ', '_').StartsWith(t.Name));
                if (Property != null)
                    Property.SetValue(Receptor, true, null);
            }
        }

        public static string GetReceptorJSON(string[] Names, object Receptor)
        {
            GetReceptor(Names, Receptor);
            return JsonConvert.SerializeObject(Receptor);
        }
        #endregion

        #region Conversion
        /// <summary>
        /// Default when the value is null or writes as empty text.
        /// </summary>
        public static string GetSafeString(object Value, string Default)
        {
            string Text = Value == null ? null : Value.ToString();
            return string.IsNullOrEmpty(Text) ? Default : Text;
        }

        /// <summary>
        /// Null when the text is no number.
        /// </summary>
        public static double? GetNullDouble(string Text)
        {
            double Value;
            if (double.TryParse(Text, out Value))
                return Value;
            return null;
        }

        public static long? GetNullInt(string Text)
        {
            long Value;
            if (long.TryParse(Text, out Value))
                return Value;
            return null;
        }

        public static bool IsNumeric(string Text)
        {
            double Value;
            return double.TryParse(Text, out Value);
        }

        /// <summary>
        /// The check-box glyph the Word forms use: ■ ticked, □ not (null counts as not).
        /// </summary>
        public static string GetCheckString(bool? Checked)
        {
            return Checked == true ? "■" : "□";
        }

        /// <summary>
        /// R, G and B in the low three bytes, the form Report.IntToColor reads back.
        /// </summary>
        public static int ColorToInt(System.Windows.Media.Color Color)
        {
            return (Color.R << 16) | (Color.G << 8) | Color.B;
        }

        public static System.Windows.Media.Color IntToColor(int ColorValue)
        {
            System.Drawing.Color Color = Report.IntToColor(ColorValue);
            return System.Windows.Media.Color.FromRgb(Color.R, Color.G, Color.B);
        }
        #endregion

        #region Consequence module
        /// <summary>
        /// The consequence module's material for a substance row. Material.MaterialType holds the
        /// ConsequenceModule.MaterialType code: a pure substance takes its DIPPR row, a mixture its
        /// components' DIPPR rows with their ratios (%), a user-defined substance its UserMaterial
        /// row, and an aqueous solution its LanrinoSolution row with the solute's DIPPR row. A
        /// substance the program cannot evaluate gets no data (every property 0). Temperature and
        /// fraction are set by the caller.
        /// </summary>
        public static CAMaterial GetCAMaterial(this DB.Material Material)
        {
            CAMaterial Result = new CAMaterial() { MaterialType = (MaterialType)Material.MaterialType };
            switch (Result.MaterialType)
            {
                case MaterialType.Composition:
                    if (Material.CompositionType.HasValue)
                        Result.CompositionType = (CompositionType)Material.CompositionType.Value;
                    foreach (CompositionMaterial Component in Material.CompositionMaterials)
                    {
                        DIPPRMaterial Part = DIPPRMaterial.GetMaterial(Component.DIPPR);
                        Part.Ratio = Component.Ratio;
                        Result.DIPPRs.Add(Part);
                    }
                    break;
                case MaterialType.UserDefine:
                    Result.UM = Material.UserMaterial;
                    break;
                case MaterialType.LanrinoSolutions:
                    Result.AM = new LanrinoMaterial(Material.LanrinoSolution, DIPPRMaterial.GetMaterial(Material.DIPPR));
                    break;
                case MaterialType.DIPPR:
                    DIPPRMaterial Pure = DIPPRMaterial.GetMaterial(Material.DIPPR);
                    Pure.Ratio = 100;
                    Result.DIPPRs.Add(Pure);
                    break;
            }
            return Result;
        }

        /// <summary>
        /// The release phase of a stored state (EvaluationFacility.저장상태: 기상, 액상, 포화액상,
        /// 고상) at vapour pressure VP and absolute storage pressure Pabs, both Pa. A liquid whose
        /// vapour pressure is above the atmosphere flashes: it is subcooled while held above its
        /// vapour pressure and saturated at or below it; other liquids and solids leave as liquid.
        /// </summary>
        public static PHASE GetPhaseFromString(this string 저장상태, double VP, double Pabs)
        {
            switch (저장상태)
            {
                case "기상":
                    return PHASE.VAPOR;
                case "포화액상":
                    return PHASE.SATURATED;
                default:
                    if (VP <= 101325)
                        return PHASE.LIQUID;
                    return Pabs > VP ? PHASE.SUBCOOLED : PHASE.SATURATED;
            }
        }

        /// <summary>
        /// The project's weather as the consequence module's environment: the statistical values
        /// (기상정보타입 0, as WeatherPage stores them) or the user's (1), in ℃, %, m/s and a
        /// 16-point direction index (N = 0, 22.5° a step), with the project's stability class
        /// (A = 0 … F = 5) and surface (0 urban, otherwise rural) at 101325 Pa. Null while any of
        /// these is not set.
        /// </summary>
        public static CEnvironment GetEnvironment(Project Project)
        {
            double? Ta, RH, u;
            int? Direction;
            if (Project.기상정보타입 == 0)
            {
                Ta = Project.통계기온; RH = Project.통계습도; u = Project.통계풍속; Direction = Project.통계풍향인덱스;
            }
            else if (Project.기상정보타입 == 1)
            {
                Ta = Project.기온; RH = Project.습도; u = Project.풍속; Direction = Project.풍향인덱스;
            }
            else
                return null;

            if (Ta == null || RH == null || u == null || Direction == null || !(Project.대기안정도인덱스 >= 0))
                return null;
            AREATYPE Area = Project.지표면굴곡도 == 0 ? AREATYPE.URBAN : AREATYPE.RURAL;
            return new CEnvironment(Ta.Value + 273.15, 101325, u.Value, Direction.Value * 22.5, RH.Value, (STABILITY)Project.대기안정도인덱스.Value, Area);
        }
        #endregion

        #region Labels
        static readonly string[] WindDirections = { "N", "NNE", "NE", "ENE", "E", "ESE", "SE", "SSE", "S", "SSW", "SW", "WSW", "W", "WNW", "NW", "NNW" };

        /// <summary>
        /// The 16-point name of a direction index (WeatherPage's list), "-" when none.
        /// </summary>
        public static string GetWindDirection(int? Index)
        {
            return Index.HasValue ? WindDirections[Index.Value] : "-";
        }

        /// <summary>
        /// The stability class of an index (A = 0 … F = 5), "-" when none.
        /// </summary>
        public static string GetStability(int? Index)
        {
            return Index >= 0 ? ((STABILITY)Index.Value).ToString() : "-";
        }

        /// <summary>
        /// The model names AddEvaluationFacilityDlg shows.
        /// </summary>
        public static string GetModelName(ModelType Model)
        {
            switch (Model)
            {
                case ModelType.Toxic: return "독성";
                case ModelType.BLEVE: return "화구(BLEVE)";
                case ModelType.Poolfire: return "풀화재";
                case ModelType.Jetfire: return "제트화재";
                default: return "폭발(VCE)";
            }
        }

        /// <summary>
        /// Project.농작지현황: rice and barley cultivation from the statistics service.
        /// </summary>
        public static string GetFarmInfo(double 벼, double 보리)
        {
            return string.Format("벼 {0:N0}, 보리 {1:N0} (2005년 기준)", 벼, 보리);
        }
        #endregion

        #region Polygons
        /// <summary>
        /// The centre of the polygon's bounding box.
        /// </summary>
        public static Point GetPolygonCenter(IEnumerable<Point> Points)
        {
            return new Point((Points.Min(t => t.X) + Points.Max(t => t.X)) / 2, (Points.Min(t => t.Y) + Points.Max(t => t.Y)) / 2);
        }

        /// <summary>
        /// Even-odd ray test; the ring closes by itself.
        /// </summary>
        public static bool PtInPolygon(IEnumerable<Point> Polygon, Point pt)
        {
            Point[] P = Polygon.ToArray();
            bool Inside = false;
            for (int i = 0, j = P.Length - 1; i < P.Length; j = i++)
            {
                if ((P[i].Y > pt.Y) != (P[j].Y > pt.Y) && pt.X < (P[j].X - P[i].X) * (pt.Y - P[i].Y) / (P[j].Y - P[i].Y) + P[i].X)
                    Inside = !Inside;
            }
            return Inside;
        }

        /// <summary>
        /// Everything within Dist of the polygon (the units of the points): the union of the
        /// polygon, a circle of radius Dist on each vertex and a band 2·Dist wide along each edge,
        /// so corners come out round. The outer ring of the union is returned.
        /// </summary>
        public static Point[] GetEnlargedPolygon(List<Point> Points, double Dist)
        {
            QuaveTec.MergePathHelper Helper = new QuaveTec.MergePathHelper();
            Helper.AddPoints(Points);
            for (int i = 0; i < Points.Count; i++)
            {
                Point A = Points[i], B = Points[(i + 1) % Points.Count];
                Vector N = new Vector(A.Y - B.Y, B.X - A.X);
                Helper.AddCircle(A, Dist);
                if (N.Length == 0)
                    continue;
                N *= Dist / N.Length;
                Helper.AddPoints(new List<Point> { A + N, B + N, B - N, A - N });
            }
            return Helper.GetPoints().OrderByDescending(t => Area(t.ToList())).First();
        }

        /// <summary>
        /// Each edge moved out by Dist and the neighbouring edges met at their mitre, so the
        /// result keeps the polygon's vertex count and sharp corners.
        /// </summary>
        public static Point[] GetEnlargedPolygon2(List<Point> Points, double Dist)
        {
            int n = Points.Count;
            // Outward is to the right of the edges of a counter-clockwise ring.
            double Turn = Math.Sign(Enumerable.Range(0, n).Sum(i => Vector.CrossProduct((Vector)Points[i], (Vector)Points[(i + 1) % n])));
            Point[] Result = new Point[n];
            for (int i = 0; i < n; i++)
            {
                Vector In = Points[i] - Points[(i + n - 1) % n], Out = Points[(i + 1) % n] - Points[i];
                In.Normalize();
                Out.Normalize();
                Vector N1 = new Vector(In.Y, -In.X) * Turn, N2 = new Vector(Out.Y, -Out.X) * Turn;
                Result[i] = Points[i] + (N1 + N2) * (Dist / (1 + N1 * N2));
            }
            return Result;
        }

        /// <summary>
        /// Ear clipping of a simple polygon.
        /// </summary>
        public static List<Triangle> TriangulatePolygon(List<Point> Points)
        {
            List<Triangle> Result = new List<Triangle>();
            List<Point> Rest = new List<Point>(Points);
            double Turn = Math.Sign(Enumerable.Range(0, Rest.Count).Sum(i => Vector.CrossProduct((Vector)Rest[i], (Vector)Rest[(i + 1) % Rest.Count])));
            while (Rest.Count > 3)
            {
                int n = Rest.Count, Ear = -1;
                for (int i = 0; i < n && Ear < 0; i++)
                {
                    Point A = Rest[(i + n - 1) % n], B = Rest[i], C = Rest[(i + 1) % n];
                    if (Vector.CrossProduct(B - A, C - B) * Turn > 0 && !Rest.Any(t => t != A && t != B && t != C && PtInPolygon(new[] { A, B, C }, t)))
                        Ear = i;
                }
                if (Ear < 0)
                    break;
                Result.Add(new Triangle(Rest[(Ear + n - 1) % n], Rest[Ear], Rest[(Ear + 1) % n]));
                Rest.RemoveAt(Ear);
            }
            if (Rest.Count == 3)
                Result.Add(new Triangle(Rest[0], Rest[1], Rest[2]));
            return Result;
        }

        public static double Area(List<Point> Points)
        {
            return DravaLor.GeoTrans.GetPolygonArea(Points);
        }
        #endregion

        #region Facilities
        /// <summary>
        /// An internet connection is needed by every map page.
        /// </summary>
        public static bool CheckNet()
        {
            return System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable();
        }

        /// <summary>
        /// Writes a facility's settings (vessel, storage, material, dike, mitigation, toxic
        /// end point and the entered distances of external evaluation) into another, which then
        /// needs a new evaluation; with Location also its place and boundary crossing. The name
        /// and the models stay.
        /// </summary>
        public static void UpdateFacility(EvaluationFacility src, EvaluationFacility dst, bool Location)
        {
            dst.용기형태인덱스 = src.용기형태인덱스;
            dst.용기길이 = src.용기길이;
            dst.용기길이인덱스 = src.용기길이인덱스;
            dst.용기직경 = src.용기직경;
            dst.용기직경인덱스 = src.용기직경인덱스;
            dst.용량여부 = src.용량여부;
            dst.저장온도 = src.저장온도;
            dst.저장온도인덱스 = src.저장온도인덱스;
            dst.저장압력 = src.저장압력;
            dst.저장압력인덱스 = src.저장압력인덱스;
            dst.저장용량 = src.저장용량;
            dst.저장용량인덱스 = src.저장용량인덱스;
            dst.배관직경 = src.배관직경;
            dst.배관직경인덱스 = src.배관직경인덱스;
            dst.저장액위 = src.저장액위;
            dst.저장액위인덱스 = src.저장액위인덱스;
            dst.용기상부면적 = src.용기상부면적;
            dst.용기상부면적인덱스 = src.용기상부면적인덱스;
            dst.실내여부 = src.실내여부;
            dst.밀폐등급 = src.밀폐등급;
            dst.다이크여부 = src.다이크여부;
            dst.다이크직경 = src.다이크직경;
            dst.다이크직경인덱스 = src.다이크직경인덱스;
            dst.지면거리 = src.지면거리;
            dst.지면거리인덱스 = src.지면거리인덱스;
            dst.물질아이디 = src.물질아이디;
            dst.방호설비여부 = src.방호설비여부;
            dst.누출률감소율 = src.누출률감소율;
            dst.누출률감소근거 = src.누출률감소근거;
            dst.수동완화여부 = src.수동완화여부;
            dst.수동완화율 = src.수동완화율;
            dst.수동완화장치 = src.수동완화장치;
            dst.외부평가여부 = src.외부평가여부;
            dst.외부평가설명 = src.외부평가설명;
            dst.수용액농도 = src.수용액농도;
            dst.사용자정의독성 = src.사용자정의독성;
            dst.입력독성농도 = src.입력독성농도;
            dst.독성 = src.독성;
            dst.독성근거 = src.독성근거;
            dst.독성기준 = src.독성기준;
            dst.독성농도 = src.독성농도;
            dst.독성농도인덱스 = src.독성농도인덱스;
            dst.독성대안거리 = src.독성대안거리;
            dst.독성최악거리 = src.독성최악거리;
            dst.제트화재 = src.제트화재;
            dst.제트화재대안거리 = src.제트화재대안거리;
            dst.제트화재최악거리 = src.제트화재최악거리;
            dst.폭발 = src.폭발;
            dst.폭발대안거리 = src.폭발대안거리;
            dst.폭발최악거리 = src.폭발최악거리;
            dst.풀화재 = src.풀화재;
            dst.풀화재대안거리 = src.풀화재대안거리;
            dst.풀화재최악거리 = src.풀화재최악거리;
            dst.화구 = src.화구;
            dst.화구대안거리 = src.화구대안거리;
            dst.화구최악거리 = src.화구최악거리;
            dst.위험요인 = src.위험요인;
            dst.저장상태 = src.저장상태;
            if (Location)
            {
                dst.X = src.X;
                dst.Y = src.Y;
                dst.교차거리 = src.교차거리;
                dst.교차점X = src.교차점X;
                dst.교차점Y = src.교차점Y;
                dst.교차점각도 = src.교차점각도;
            }
            dst.평가여부 = false;
        }
        #endregion
    }
}

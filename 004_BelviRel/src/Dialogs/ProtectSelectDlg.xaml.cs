/*
 * Shows the public and environmental receptors around the current project's facility, both in a
 * grid and on a map hosted in a web browser. On load the dialog picks the project's scenario, and
 * a one-shot timer then creates the ScriptHelper and navigates the browser. BrowserReady centres
 * the map, and MapInit draws the project area and a search boundary, then starts a background
 * task. That task queries the Google Places nearby search and tests App.EnvTargets against the
 * scenario's 피해반경, and its results reach gvMain and Targets through the dispatcher. Selecting a
 * row moves the map and replaces one highlight marker and, for environmental rows, one polygon.
 */
using Newtonsoft.Json;
using DravaLor;
using BelviRel.Wrapper;
using QuaveTec;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Media3D;
using System.Text;
using System.Linq;
using System.Windows.Media;
using System.Net;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Threading;
using System.Data;


namespace BelviRel.Dialogs
{
    public partial class ProtectSelectDlg : Window
    {
        /// <summary>
        /// Handles returned by the map helper for the current highlight. They are kept so the next
        /// selection can remove the old marker or polygon before it draws a new one.
        /// </summary>
        dynamic _SelectedMarker = null;
        dynamic _SelectedPolyline = null;

        /// <summary>
        /// Public so the selection can be read from outside the dialog. It is replaced with an
        /// array built from the grid's list whenever a search finishes, so it holds the same
        /// ProtectTarget objects the grid edits.
        /// </summary>
        public DB.ProtectTarget[] Targets = null;


        ScriptHelper _Helper;
        GoogleMapScriptHelper _GoogleHelper;
        DB.Scenario _Scenario;
        DB.EvaluationFacility _Facility;
        DispatcherTimer _Timer = new DispatcherTimer();

        public ProtectSelectDlg()
        {
            InitializeComponent();

            this.Loaded += ProtectSelectDlg_Loaded;
        }

        private void ProtectSelectDlg_Loaded(object sender, RoutedEventArgs e)
        {
            
            // Takes this project's scenario whose 구분 is "최악" and whose model has 최종최악여부 set,
            // preferring the one with the largest 장외거리. When none exists, _Scenario stays null and
            // _Facility is never set.
            _Scenario = App.DB.Scenarios.Where(t => t.FacilityModel.EvaluationFacility.Node.프로젝트아이디 == App.Project.아이디 && t.구분 == "최악" && t.FacilityModel.최종최악여부 == true).OrderByDescending(t => t.장외거리).FirstOrDefault();
            if (_Scenario != null) _Facility = _Scenario.FacilityModel.EvaluationFacility;

            _Timer.Tick += _Timer_Tick;
            // The timer stops itself on its first tick, so the browser setup runs once, on a later
            // dispatcher pass after Loaded has returned.
            _Timer.Interval = new TimeSpan(0, 0, 0, 0, 1);
            _Timer.Start();
        }

        private void _Timer_Tick(object sender, EventArgs e)
        {
            _Timer.Stop();
            _Helper = new ScriptHelper(wbMain);
            _Helper.BrowserReady += _Helper_BrowserReady;
            _Helper.MapInit += _Helper_MapInit; ;
            // The helper is set as ObjectForScripting before Navigate, so the page can raise
            // BrowserReady and MapInit on it once it loads.
            wbMain.ObjectForScripting = _Helper;
            wbMain.Navigate(App.MapURL);
        }


        /// <summary>
        /// Each key is tried in order by the search in _Helper_MapInit. The next key is used only
        /// when the previous one answers OVER_QUERY_LIMIT.
        /// </summary>
        static string[] Keys = new string[]
           {
                    "YOUR_GOOGLE_PLACES_API_KEY"
           };

        /// <summary>
        /// Maps Google place type strings to a 보호대상 category. The groups are tested in order and
        /// the first match wins. For example, ["hospital","establishment"] gives "병원" because the
        /// hospital group is checked before the group containing "establishment". A list that
        /// matches no group gives null, and the caller then drops that place.
        /// </summary>
        private string GetTargetType(List<string> lstType)
        {
            if (lstType.Contains("city_hall") ||
                lstType.Contains("courthouse") ||
                lstType.Contains("embassy") ||
                lstType.Contains("fire_station") ||
                lstType.Contains("local_government_office") ||
                lstType.Contains("police") ||
                lstType.Contains("post_office"))
                return "공공건물";

            if (lstType.Contains("park") ||
                lstType.Contains("aquarium") ||
                lstType.Contains("campground") ||
                lstType.Contains("rv_park"))
                return "공공휴양지";

            if (lstType.Contains("amusement_park") ||
                lstType.Contains("church") ||
                lstType.Contains("department_store") ||
                lstType.Contains("funeral_home") ||
                lstType.Contains("gym") ||
                lstType.Contains("hindu_temple") ||
                lstType.Contains("library") ||
                lstType.Contains("mosque") ||
                lstType.Contains("movie_theater") ||
                lstType.Contains("museum") ||
                lstType.Contains("night_club") ||
                lstType.Contains("parking") ||
                lstType.Contains("place_of_worship") ||
                lstType.Contains("shopping_mall") ||
                lstType.Contains("spa") ||
                lstType.Contains("stadium") ||
                lstType.Contains("synagogue") ||
                lstType.Contains("zoo") ||
                lstType.Contains("book_store"))
                return "다중이용시설";

            if (lstType.Contains("bus_station") ||
                lstType.Contains("airport") ||
                lstType.Contains("subway_station") ||
                lstType.Contains("train_station"))
                return "운송시설";

            if (lstType.Contains("dentist") ||
                lstType.Contains("doctor") ||
                lstType.Contains("hospital") ||
                lstType.Contains("physiotherapist"))
                return "병원";

            if (lstType.Contains("gas_station"))
                return "주유소 충전소";

            if (lstType.Contains("school") ||
                lstType.Contains("university"))
                return "학교";

            if (lstType.Contains("bank") ||
                lstType.Contains("casino") ||
                lstType.Contains("electronics_store") ||
                lstType.Contains("establishment") ||
                lstType.Contains("finance") ||
                lstType.Contains("food") ||
                lstType.Contains("insurance_agency") ||
                lstType.Contains("pharmacy") ||
                lstType.Contains("restaurant") ||
                lstType.Contains("storage") ||
                lstType.Contains("store") ||
                lstType.Contains("veterinary_care"))
                return "빌딩";

            return null;
        }


        /// <summary>
        /// Keeps the incoming targets within 피해반경 of the facility, adds the environmental receptors
        /// found the same way as in _Helper_MapInit, and hands the combined list to the grid and
        /// Targets.
        /// </summary>
        private void _GoogleHelper_Result(object sender, ResultEventArgs e)
        {
            EndIndicator(wbMain);
            
            List<DB.ProtectTarget> lst = new List<DB.ProtectTarget>();
            lst.AddRange(e.Targets.Where(t => DravaLor.GeoTrans.GetVWorldDistance(_Facility.X.Value, _Facility.Y.Value, t.X.Value, t.Y.Value) <= _Scenario.피해반경));

            if (_Facility == null) return;


            // 시설중심 x, y
            double sourceX = _Facility.X.Value;
            double sourceY = _Facility.Y.Value;
            // 반경
            double sourceRadius = _Scenario.피해반경;
            foreach (EnvTarget envTempTarget in App.EnvTargets)
            {

                Double targetLeft = envTempTarget.Boundary.Left;
                Double targetBottom = envTempTarget.Boundary.Bottom;
                Double targetRight = envTempTarget.Boundary.Right;
                Double targetTop = envTempTarget.Boundary.Top;
                // The bounding rectangle is a cheap first test; only receptors that pass it get
                // the exact polygon distance below.
                if (findCrnDist(sourceX, sourceY, sourceRadius, targetLeft, targetTop, envTempTarget.Boundary.Width, envTempTarget.Boundary.Height))
                {
                    // pb is the polygon point closest to the facility. The receptor is kept when
                    // that point lies within 피해반경, and it is placed at that point rather than at a
                    // centre.
                    LineDist dist = Geometry.GetDistFromPolygon(envTempTarget.Vertex, new Point(_Facility.X.Value, _Facility.Y.Value));
                    double size = GeoTrans.GetVWorldDistance(dist.pb.X, dist.pb.Y, _Facility.X.Value, _Facility.Y.Value);
                    if (size <= _Scenario.피해반경)
                    {
                        DB.ProtectTarget target = new DB.ProtectTarget
                        {
                            No = envTempTarget.No,
                            구분 = "환경수용체",
                            보호대상 = envTempTarget.Large,
                            명칭 = envTempTarget.Middle,
                            갑을종 = "을종",
                            X = dist.pb.X,
                            Y = dist.pb.Y,
                            근거 = "시스템"
                        };
                        lst.Add(target);
                    }
                }
            }

            gvMain.ItemsSource = lst;
            Targets = lst.ToArray();
        }

        /// <summary>
        /// True when a rectangle corner, or failing that the nearest rectangle point, lies within
        /// radius of the circle centre; the all-four branch returns the same value as the any-one
        /// branch. Squared distances are compared with radius squared, so no square root is taken.
        /// </summary>
        private bool findCrnDist(double circleX, double circleY, double radius, double rectX, double rectY, double width, double height)
        {
            bool lefttop = false;
            bool righttop = false;
            bool leftbottom = false;
            bool rightbottom = false;

            double dLeftTop = Math.Pow(circleX - rectX, 2) + Math.Pow(circleY - rectY, 2);
            double dLeftBottom = Math.Pow(circleX - rectX, 2) + Math.Pow(circleY - (rectY + height), 2);
            double dRightBottom = Math.Pow(circleX - (rectX + width), 2) + Math.Pow(circleY - (rectY + height), 2);
            double dRightTop = Math.Pow(circleX - (rectX + width), 2) + Math.Pow(circleY - rectY, 2);

            if (dLeftTop <= radius * radius) lefttop = true;
            if (dRightBottom <= radius * radius) rightbottom = true;
            if (dLeftBottom <= radius * radius) leftbottom = true;
            if (dRightTop <= radius * radius) righttop = true;

            if (rightbottom & lefttop & leftbottom & righttop) return true;
            else if (rightbottom | lefttop | leftbottom | righttop) return true;
            // Clamping the centre into the rectangle gives its nearest point. For example, with
            // circle (0,0), r=5 and rectangle x=3, y=-10, w=4, h=20, no corner is within 5, but
            // the nearest point is (3,0): 9 ≤ 25, so the result is true.
            double nearX = Math.Max(rectX, Math.Min(circleX, rectX + width));
            double nearY = Math.Max(rectY, Math.Min(circleY, rectY + height));
            return Math.Pow(circleX - nearX, 2) + Math.Pow(circleY - nearY, 2) <= radius * radius;
        }

        private void _Helper_MapInit(object sender, EventArgs e)
        {

            // The project area is drawn first in red and gold. The search boundary is drawn over
            // it in yellow with a transparent fill.
            Point[] pts = Util.GetPointsFromString(App.Project.영역);
            _Helper.AddPolygon(pts, Colors.Red, 2, Colors.Gold, 0.2, null);



            // Picks this project's scenario whose 구분 is not "최악", that is in use or an
            // alternative, and whose facility is evaluated, preferring the largest 장외거리. A null
            // result makes GetWorstBoundary fall back to the enlarged project area.
            DB.Scenario WorstScenario = App.DB.Scenarios.Where(t => t.FacilityModel.EvaluationFacility.Node.프로젝트아이디 == App.Project.아이디
            && t.구분 != "최악" && (t.사용여부 == true || t.FacilityModel.대안여부 == true) && t.FacilityModel.EvaluationFacility.평가여부 == true).OrderByDescending(t => t.장외거리).FirstOrDefault();
            Point[] ptBoundary = GetWorstBoundary(App.Project, WorstScenario);

            _Helper.AddPolygon(ptBoundary, Colors.Yellow, 4, Colors.Transparent, 0, null);

            // The circle's centre and r become the location and radius of the nearby search.
            // Points found are still checked against the polygon itself before they are kept.
            CircleGeometry Circle = GeoTrans.GetCircleFromPolygon(GeoTrans.VWorld2TM(ptBoundary));
            Point ptCenter = GeoTrans.TM2VWorld(Circle.X, Circle.Y);


            // BeginIndicator hides the browser while the search runs. Every path out of the task,
            // success or exception, calls EndIndicator to show it again.
            BeginIndicator("사업장 주변의 공공 및 환경 수용체를 검색하고 있습니다.", wbMain);


            Point ptLonLat = GeoTrans.VWorld2LonLat(ptCenter.X, ptCenter.Y);

            // The web requests run on a pool thread so the window stays responsive. Grid and field
            // updates are deferred to the dispatcher at the end.
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                string url;
                var webClient = new System.Net.WebClient();
                webClient.Headers["Accept-Language"] = "ko-KR";

                List<DB.ProtectTarget> lstTarget = new List<DB.ProtectTarget>();

                string status;
                foreach (var apiKey in Keys)
                {
                    

                    string nextPageToken = null;
                    while (true)
                    {
                        // Y is formatted before X, so location reads latitude then longitude. A
                        // follow-up page request sends only the page token and the key.
                        if (nextPageToken == null) url = string.Format("https://maps.googleapis.com/maps/api/place/nearbysearch/json?location={1},{0}&radius={2}&key={3}", ptLonLat.X, ptLonLat.Y, Circle.r, apiKey);
                        else url = string.Format("https://maps.googleapis.com/maps/api/place/nearbysearch/json?pagetoken={0}&key={1}", nextPageToken, apiKey);

                        byte[] RawResult = webClient.DownloadData(url);
                        string resultString = Encoding.UTF8.GetString(RawResult).Trim();
                        var Result = JsonConvert.DeserializeObject<NearBySearch>(resultString);
                        status = Result.status;
                        // OVER_QUERY_LIMIT ends paging for this key, and the status check after
                        // the receptor pass then moves on to the next key. Any other status takes
                        // this branch.
                        if (Result.status != "OVER_QUERY_LIMIT")
                        {
                            foreach (var ret in Result.results)
                            {
                                string type = GetTargetType(ret.types.ToList());
                                if (type != null)
                                {
                                    Point pt = GeoTrans.LonLat2VWorld(ret.geometry.location.lng, ret.geometry.location.lat);
                                    bool bPtIn = Util.PtInPolygon(ptBoundary, pt);
                                    if (bPtIn)
                                    {
                                        // Places are de-duplicated by 명칭 alone, so a second place
                                        // with the same name is dropped even if it lies elsewhere.
                                        if (!lstTarget.Any(t => t.명칭 == ret.name))
                                        {
                                            DB.ProtectTarget p = new DB.ProtectTarget
                                            {
                                                구분 = "공공수용체",
                                                보호대상 = type,
                                                명칭 = ret.name,
                                                갑을종 = "미지정",
                                                X = pt.X,
                                                Y = pt.Y,
                                                근거 = "시스템"
                                            };
                                            lstTarget.Add(p);
                                        }
                                    }
                                }
                            }

                            // Paging continues until a response carries no next_page_token.
                            nextPageToken = Result.next_page_token;
                            if (nextPageToken == null) break;
                        }
                        else
                        {
                            break;
                        }
                    }


                    // This repeats the environmental receptor pass of _GoogleHelper_Result into
                    // the same list, and it is skipped when no worst scenario was found.
                    if (_Facility != null)
                    {

                        double sourceX = _Facility.X.Value;
                        double sourceY = _Facility.Y.Value;
                        double sourceRadius = _Scenario.피해반경;
                        foreach (EnvTarget envTempTarget in App.EnvTargets)
                        {
                            Double targetLeft = envTempTarget.Boundary.Left;
                            Double targetBottom = envTempTarget.Boundary.Bottom;
                            Double targetRight = envTempTarget.Boundary.Right;
                            Double targetTop = envTempTarget.Boundary.Top;
                            if (findCrnDist(sourceX, sourceY, sourceRadius, targetLeft, targetTop, envTempTarget.Boundary.Width, envTempTarget.Boundary.Height))
                            {
                                LineDist dist = Geometry.GetDistFromPolygon(envTempTarget.Vertex, new Point(_Facility.X.Value, _Facility.Y.Value));
                                double size = GeoTrans.GetVWorldDistance(dist.pb.X, dist.pb.Y, _Facility.X.Value, _Facility.Y.Value);
                                if (size <= _Scenario.피해반경)
                                {
                                    DB.ProtectTarget target = new DB.ProtectTarget
                                    {
                                        No = envTempTarget.No,
                                        구분 = "환경수용체",
                                        보호대상 = envTempTarget.Large,
                                        명칭 = envTempTarget.Middle,
                                        갑을종 = "을종",
                                        X = dist.pb.X,
                                        Y = dist.pb.Y,
                                        근거 = "시스템"
                                    };
                                    lstTarget.Add(target);
                                }
                            }
                        }
                    }

                    
                    // Any status other than OVER_QUERY_LIMIT ends the key loop, so later keys are
                    // used only after a rate-limit answer.
                    if (status != "OVER_QUERY_LIMIT") break;
                }

                // Grid, Targets and indicator belong to the UI thread, so they are updated through
                // the dispatcher.
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    gvMain.ItemsSource = lstTarget;
                    Targets = lstTarget.ToArray();
                    EndIndicator(wbMain);
                }));
            }).ContinueWith(t =>
            {
                // On failure only the indicator is cleared. The grid and Targets keep whatever
                // they held before.
                if (t.Exception != null) this.Dispatcher.BeginInvoke(new Action(() => EndIndicator(wbMain)));
            });

        }

        private void _Helper_BrowserReady(object sender, EventArgs e)
        {
            if (App.Project.영역 != null)
            {
                // The map is centred on the project area at its stored 줌레벨. Without an area it
                // opens at fixed coordinates and zoom 8.
                Point ptCenter = Util.GetPolygonCenter(Util.GetPointsFromString(App.Project.영역));
                _Helper.InitMap(ptCenter.X, ptCenter.Y, App.Project.줌레벨.Value);



            }
            else _Helper.InitMap(14230740.177204, 4329923.311044, 8);
        }

        private void cmdOK_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes the dialog. Targets, with each row's Selected flag,
            // stays readable afterwards.
            DialogResult = true;
        }

        private void cmdCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }


        /// <summary>
        /// Draws the facility marker and a red circle of radius 피해반경. It needs both _Scenario and
        /// _Facility to be set.
        /// </summary>
        private void SetWorstScenario()
        {

            double size = _Scenario.피해반경;
            _Helper.AddMarker(_Facility.X.Value, _Facility.Y.Value, "FACILITY", _Facility.기기명, "./Images/Marker.png", 16, 16, -20);
            _Helper.AddCircle(_Facility.X.Value, _Facility.Y.Value, size, Colors.Red, 2, Colors.Transparent, 0);
        }

        private void _GoogleHelper_Ready(object sender, EventArgs e)
        {

        }

        private void gvMain_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            DB.ProtectTarget Target = gvMain.SelectedItem as DB.ProtectTarget;
            if (Target == null) return;
            // The map keeps its current zoom level and only recentres on the target.
            if (Target.X.HasValue) _Helper.MoveTo(Target.X.Value, Target.Y.Value, _Helper.GetZoomeLevel());
            


            if (_SelectedMarker != null) _Helper.RemoveMarker(_SelectedMarker);
            _SelectedMarker = _Helper.AddMarker(Target.X.Value, Target.Y.Value, "PROTECTMARKER", Target.명칭, "./Images/Protect.png", 16, 16, -20);



            if (Target.구분 == "환경수용체")
            {
                if (_SelectedPolyline != null) _Helper.RemoveVector(_SelectedPolyline);
                // Single requires exactly one EnvTarget with this No. The polygon outline is then
                // drawn from that receptor's Vertex.
                EnvTarget envtarget = App.EnvTargets.Single(t => t.No == Target.No);
                _SelectedPolyline = _Helper.AddPolygon(envtarget.Vertex, Colors.Red, 1, Colors.Gold, 0.4, null);
            }
        }

        /// <summary>
        /// The WebBrowser is a hosted window that is drawn above WPF content, so it is collapsed to
        /// let the busy overlay show.
        /// </summary>
        protected void BeginIndicator(string Message, WebBrowser wb = null)
        {
            Indicator.BusyContent = Message;
            Indicator.IsBusy = true;
            
            if(wb != null) wb.Visibility = System.Windows.Visibility.Collapsed;
        }
        protected void EndIndicator(WebBrowser wb = null)
        {
            Indicator.IsBusy = false;
            if (wb != null) wb.Visibility = System.Windows.Visibility.Visible;
        }

        private void chkAll_Checked(object sender, RoutedEventArgs e)
        {
            
            CheckBox chk = sender as CheckBox;
            // Sets every row's Selected flag from the header box; nothing is done while
            // ItemsSource is not yet set.
            if (gvMain.ItemsSource == null) return;
            // Because Targets holds the same objects as ItemsSource, the flags set here are also
            // seen through Targets.
            foreach (DB.ProtectTarget Target in gvMain.ItemsSource)
                Target.Selected = chk.IsChecked.Value;
        }

        /// <summary>
        /// Unites circles of radius 피해반경 around the facility of every 대안 scenario with a positive
        /// radius, working in TM coordinates. Only the first polygon of the union is converted back
        /// and returned.
        /// </summary>
        private Point[] GetTotalRange()
        {
            MergePathHelper helper = new MergePathHelper();
            DB.Scenario[] scenarios = App.DB.Scenarios.Where(t => t.FacilityModel.EvaluationFacility.Node.프로젝트아이디 == App.Project.아이디 && t.구분 == "대안" && t.피해반경 > 0).ToArray();
            foreach (var t in scenarios)
            {
                DB.EvaluationFacility f = t.FacilityModel.EvaluationFacility;
                Point pt = DravaLor.GeoTrans.VWorld2TM(f.X.Value, f.Y.Value);
                helper.AddCircle(pt, t.피해반경);

            }

            List<Point[]> pts = helper.GetPoints(System.Windows.Media.GeometryCombineMode.Union);
            return DravaLor.GeoTrans.TM2VWorld(pts[0].ToArray());
        }

        /// <summary>
        /// With a scenario, builds 72 points around its facility, one every 5 degrees at distance
        /// 500 in TM coordinates. Without one, it enlarges the project area by 500. Either result
        /// is converted back to VWorld coordinates for drawing and for the point-in-polygon test.
        /// </summary>
        private static Point[] GetWorstBoundary(DB.Project Project, DB.Scenario WorstScenario)
        {
            Point[] pts;
            if (WorstScenario != null)
            {
                DB.EvaluationFacility Facility = WorstScenario.FacilityModel.EvaluationFacility;
                Point pt = DravaLor.GeoTrans.VWorld2TM(Facility.X.Value, Facility.Y.Value);
                List<Point> lst = new List<Point>();
                for (double i = 0; i < 360; i += 5)
                {

                    
                    Point ptBuffer = DravaLor.GeoTrans.GetCirclePosition(pt, i, 500);
                    lst.Add(ptBuffer);
                }

                pts = DravaLor.GeoTrans.TM2VWorld(lst.ToArray());
            }
            else
            {
                Point[] pt = Util.GetPointsFromString(Project.영역);
                Point[] ptMap = GeoTrans.VWorld2TM(pt);

                Point[] ptEnlarge = Util.GetEnlargedPolygon(ptMap.ToList(), 500);
                Point[] ptEnlargeMap = GeoTrans.TM2VWorld(ptEnlarge);
                pts = ptEnlargeMap;
            }
            return pts;
        }
    }

    /// <summary>
    /// Environmental receptor outline. Boundary is its bounding rectangle, used by findCrnDist as a
    /// prefilter, and No is the key that gvMain_SelectionChanged uses to find it again.
    /// </summary>
    public class EnvTarget
    {
        public int No { get; set; }
        public string Large { get; set; }
        public string Middle { get; set; }
        public Point[] Vertex { get; set; }
        public Rect Boundary { get; set; }
    }
}

/*
 * Shows the project site on a web map hosted through EdgeBrowserWrapper, lets the user draw the
 * site boundary, marks the worst-case facility with a RADIUS circle, and fills App.Project with
 * population and protected-target data taken from SGIS statistics. OnNavigate builds the wrapper
 * once when the network is up; BrowserReady centres the map, Initialized redraws the stored
 * boundary and calls SetWorstScenario, and GeometryFinish stores a newly drawn boundary and its
 * industrial-complex match. _WorstScenario, chosen by SetWorstScenario, is the shared state that
 * the refresh, update and receptor methods read. Statistics queries run on a background task and
 * post their results back to the UI through the Dispatcher. Save records the map's centre, zoom
 * and visible rectangle for the report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Xml.Linq;
using DB;
using Newtonsoft.Json;
using BelviRel.Etc;
using DravaLor;
using BelviRel.Pages;
using BelviRel.POCO;
using BelviRel.Wrapper;
using QuaveTec;

namespace BelviRel.Pages.MenuPages
{
    /// <summary>
    /// SiteLocationPage.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class SiteLocationPage : BaseMenuPage
    {
        /// <summary>
        /// Created in OnNavigate only when Util.CheckNet succeeds. Handlers such as cmdBound_Click,
        /// cmdArrow_Click and chkViewAll_Checked use it without a null check, so they assume a
        /// successful online visit has already happened.
        /// </summary>
        private EdgeBrowserWrapper _Helper;
        /// <summary>
        /// Built once in the constructor and reused. Its grid selection is routed to
        /// LocationDlg_SelectionChanged, which moves the map.
        /// </summary>
        private Dialogs.LocationSearchDlg _LocationDlg;
        private object _SiteBoundPolygon = null;
        /// <summary>
        /// Assigned only in SetWorstScenario when a qualifying scenario is found. Once set, it
        /// keeps its value even if a later SetWorstScenario finds no candidate. cmdRefresh_Click,
        /// cmdUpdate_Click, EvaluateProjectInfo and SetScenarioProtectInfo all branch on whether it
        /// is null.
        /// </summary>
        private Scenario _WorstScenario = null;
        /// <summary>
        /// Non-null once the worst marker and circle are on the map. SetWorstScenario checks it so
        /// it removes the old pair by their fixed IDs before drawing new ones.
        /// </summary>
        private string _WorstFacilityMarker = null;
        private string _WorstCircle = null;
        /// <summary>
        /// These three lists hold the GUID IDs of every map object added by chkViewAll_Checked.
        /// RemoveAllOtherObject uses them to delete exactly those objects.
        /// </summary>
        private List<string> OtherScenarioMarkers = new List<string>();
        private List<string> OtherScenarioCircles = new List<string>();
        private List<string> ProtectTargetMarkers = new List<string>();
        /// <summary>
        /// Used as the worst-facility circle radius, as the buffer width when enlarging the
        /// boundary, as the SGIS query radius in EvaluateProjectInfo, and as the distance limit in
        /// SetScenarioProtectInfo(Scenario).
        /// </summary>
        public const double RADIUS = 500;
        /// <summary>
        /// Sets up the search dialog owned by the main window. It then picks the radio button from
        /// 구글지도. The map is not touched here: _Helper is still null, so optMap_Checked returns
        /// early if the radio change triggers it.
        /// </summary>
        public SiteLocationPage()
        {
            InitializeComponent();
            _LocationDlg = new Dialogs.LocationSearchDlg();
            _LocationDlg.Owner = App.MainWindow;
            _LocationDlg.SelectionChanged += new System.EventHandler<SelectionChangedEventArgs>(LocationDlg_SelectionChanged);
            
            // A null 구글지도 is written back as false, so later code can compare it directly with
            // true.
            if(App.Project.구글지도 == null) App.Project.구글지도 = false;
            if(App.Project.구글지도 == true) optGoolgle.IsChecked = true;
            else optVWorld.IsChecked = true;
        }
        /// <summary>
        /// An offline visit only shows a warning and leaves _Helper null. The first online visit
        /// builds the wrapper and starts an indicator that _Helper_Initialized ends. Later visits
        /// rerun SetWorstScenario against the current database contents.
        /// </summary>
        public override void OnNavigate()
        {
            if(!Util.CheckNet())
            {
                MessageBox.Show("인터넷이 연결되지 않은 상태에서는 지도관련 기능을 사용할 수 없습니다.\n인터넷 연결을 확인해 주세요");
            }
            else if (_Helper == null)
            {
                _Helper = new EdgeBrowserWrapper(wbMain, App.MapURL);
                _Helper.BrowserReady += new EventHandler<EventArgs>(_Helper_BrowserReady);
                _Helper.Initialized += new EventHandler<EventArgs>(_Helper_Initialized);
                _Helper.GeometryFinish += new System.EventHandler<BelviRel.Wrapper.GeometryEventArgs>(_Helper_GeometryFinish);
                _Helper.MapChanged += new System.EventHandler<MapChangedEventArgs>(_Helper_MapChanged);

                this.BeginIndicator2("지도를 가져오고 있습니다.", wbMain);
            }
            else
            {
                SetWorstScenario();
            }

            // The label is filled only when 보고서형태 names an industrial complex, that is, when it is
            // set and is not "위해".
            if (App.Project.보고서형태 != null && App.Project.보고서형태 != "위해")
                lblIndustrial.Text = string.Format("본 사업장은 {0} 산업단지에 위치해 있습니다.", App.Project.보고서형태);
        }
        #region "Event Handler"

        /// <summary>
        /// The map reports "G" for the Google base map; any other value is stored as false.
        /// </summary>
        private void _Helper_MapChanged(object sender, MapChangedEventArgs e)
        {
            App.Project.구글지도 = e.MapType == "G";
        }
        /// <summary>
        /// Runs once the map page is ready. It ends the loading indicator and applies the
        /// radio-selected base map; optMap_Checked gets nulls because it reads only the radio
        /// state. It then redraws the saved boundary and the worst-scenario marker.
        /// </summary>
        private void _Helper_Initialized(object sender, System.EventArgs e)
        {
            
            EndIndicator2(wbMain);
            optMap_Checked(null, null);
            if (App.Project.영역 != null)
            {
                Point[] pts = Util.GetEnlargedPolygon(Util.GetPointsFromString(App.Project.영역).ToList(), 50);
                // The boundary is drawn under the fixed ID "Boundary", which is the ID
                // cmdBound_Click removes before a redraw.
                _Helper.AddPolygon("vectorLayer", "Boundary", Util.GetPointsFromString(App.Project.영역), System.Windows.Media.Colors.Red, 2, System.Windows.Media.Colors.Gold, 0.2);
            }
            
            SetWorstScenario();
        }
        
        /// <summary>
        /// Runs when the user finishes drawing in Draw mode. The polygon is drawn, and its points
        /// are stored as JSON in 영역, where Util.GetPointsFromString reads them later. The
        /// industrial complex is then looked up again.
        /// </summary>
        private void _Helper_GeometryFinish(object sender, Wrapper.GeometryEventArgs e)
        {
            _Helper.AddPolygon("vectorLayer", "Boundary", e.Points, System.Windows.Media.Colors.Red, 2, System.Windows.Media.Colors.Gold, 0.2);

            App.Project.영역 = Newtonsoft.Json.JsonConvert.SerializeObject(e.Points);
            // Cleared first so that a boundary lying outside every industrial area removes an
            // earlier match; in that case the label keeps its previous text.
            App.Project.보고서형태 = null;
            // The first object whose area ratio with the boundary is non-zero wins. When the
            // boundary overlaps several complexes, the order of App.IndustrialObjects decides
            // which one is used.
            foreach (IndustrialObject IndustrialObj in App.IndustrialObjects)
            {
                double Ratio = GeoTrans.GetAreaRatio(e.Points, IndustrialObj.데이터);
                if (Ratio == 0)
                    continue;
                App.Project.보고서형태 = IndustrialObj.명칭;
                break;
            }
            if (App.Project.보고서형태 != null)
                lblIndustrial.Text = string.Format("본 사업장은 {0} 산업단지에 위치해 있습니다.", App.Project.보고서형태);
        }
        /// <summary>
        /// Picks, among this project's scenarios, the one with the largest 장외거리. It skips "최악"
        /// scenarios, requires 사용여부 or the model's 대안여부 to be true, and requires the facility's
        /// 평가여부 to be true. For example, candidates with 장외거리 120 and 340 give the 340 one.
        /// </summary>
        private void SetWorstScenario()
        {
            long ProjectID = App.Project.아이디;

            Scenario MaxValue = App.DB.Scenarios
                .Where(t => t.FacilityModel.EvaluationFacility.Node.프로젝트아이디 == ProjectID)
                .Where(t => t.구분 != "최악" && (t.사용여부 == true || t.FacilityModel.대안여부 == true))
                .Where(t => t.FacilityModel.EvaluationFacility.평가여부 == true)
                .OrderByDescending(t => t.장외거리)
                .FirstOrDefault();
            
            if (MaxValue != null)
            {
                lblFacilityName.Text = MaxValue.FacilityModel.EvaluationFacility.기기명;
                // Removing by the fixed IDs keeps repeated calls from stacking duplicate markers
                // and circles.
                if (_WorstFacilityMarker != null)
                {
                    _Helper.RemoveMarker("vectorLayer", "WorstFacilityMarker");
                    _Helper.RemoveVector("vectorLayer", "WorstCircle");
                }

                if (MaxValue != null)
                {
                    EvaluationFacility Facility = MaxValue.FacilityModel.EvaluationFacility;
                    // Facility.X and Y must both have values here, because .Value is read without
                    // a check.
                    _Helper.AddMarker("vectorLayer", "WorstFacilityMarker", Facility.X.Value, Facility.Y.Value, Facility.기기명, "./Images/Marker.png", true, null, null, null);
                    _WorstFacilityMarker = "WorstFacilityMarker";

                    // The circle uses the fixed RADIUS, not the scenario's own 피해반경.
                    _Helper.AddCircle("vectorLayer", "WorstCircle", Facility.X.Value, Facility.Y.Value, RADIUS, System.Windows.Media.Colors.Red, 2, System.Windows.Media.Colors.Transparent, 0);
                    _WorstScenario = MaxValue;
                }
                
            }
            else
            {
                // This count includes every scenario with 사용여부 set, worst cases too. When at least
                // one exists but none qualified above, the site boundary, enlarged by RADIUS, is
                // shown in yellow instead of a circle.
                int ScenarioCount = App.DB.Scenarios.Where(t => t.FacilityModel.EvaluationFacility.Node.프로젝트아이디 == ProjectID).Where(t => t.사용여부 == true).Where(t => t.FacilityModel.EvaluationFacility.평가여부 == true).Count();
                if (ScenarioCount != 0)
                {
                    if(App.Project.영역 != null)
                        _Helper.AddPolygon("vectorLayer", "EnlargeBound", GetEnlargeBoundary(), System.Windows.Media.Colors.Yellow, 4, System.Windows.Media.Colors.Transparent, 0);
                }
            }
        }
        /// <summary>
        /// With a stored boundary, the map opens on the boundary's centre at the saved 줌레벨. That
        /// value must be set whenever 영역 is, because .Value is read directly. Without a boundary,
        /// the map opens on fixed coordinates at zoom 8.
        /// </summary>
        private void _Helper_BrowserReady(object sender, System.EventArgs e)
        {
            if (App.Project.영역 != null)
            {
                Point ptCenter = Util.GetPolygonCenter(Util.GetPointsFromString(App.Project.영역));
                _Helper.InitMap(ptCenter.X, ptCenter.Y, App.Project.줌레벨.Value);
            }
            else
                _Helper.InitMap(14230740.1772044, 4329923.311044, 8);
        }

        private void _Helper_MouseDown(object sender, MouseButtonExEventArgs e)
        {

        }
        private void _Helper_MapClick(object sender, MapClickEventArgs e)
        {
        }

        #endregion

        public override void OnInitPage()
        {
            // Bindings on the page resolve against the shared App.Project instance, the same
            // object the background statistics work writes into.
            this.DataContext = App.Project;
        }
        private void cmdPop_Click(object sender, RoutedEventArgs e)
        {

        }
        /// <summary>
        /// Runs on a worker task started by cmdRefresh_Click, so _WorstScenario is already known to
        /// be non-null. It queries six statistic types around the worst facility within that
        /// scenario's 피해반경, not RADIUS. Both outcomes end the indicator on the UI thread.
        /// </summary>
        private void SetStaticInfo()
        {
            EvaluationFacility Facility = _WorstScenario.FacilityModel.EvaluationFacility;
            string ErrorMsg = null;
            Dictionary<SGSISType, int> ResultDic = SGIS.GetSGISValues(
                new SGSISType[] { SGSISType.Population, SGSISType.House, SGSISType.Company, SGSISType.벼, SGSISType.보리, SGSISType.Employee },
                new System.Windows.Point(Facility.X.Value, Facility.Y.Value), _WorstScenario.피해반경, out ErrorMsg, this);
            if (ResultDic != null)
            {
                // Posted through the Dispatcher because this method runs off the UI thread. That
                // way the App.Project writes and indicator calls happen on the UI thread.
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    EndIndicator(null);
                    int BeoFarmingArea = 0, BoriFarmingArea = 0;

                    foreach (KeyValuePair<SGSISType, int> Pair in ResultDic)
                    {
                        switch (Pair.Key)
                        {
                            case SGSISType.Population:
                                // N0 adds group separators, so 12345 is shown as "12,345" before
                                // the unit text.
                                App.Project.총인구수 = string.Format("{0:N0} 명 (2010년 기준)", Pair.Value);
                                break;
                            case SGSISType.House:
                                App.Project.총가구수 = string.Format("{0:N0} 호 (2010년 기준)", Pair.Value);
                                break;
                            case SGSISType.Company:
                                App.Project.사업체현황 = string.Format("{0:N0} 개소 (2010년 기준)", Pair.Value);
                                break;
                            // The 벼 and 보리 values are only collected here; after the loop,
                            // Util.GetFarmInfo combines them into one 농작지현황 string.
                            case SGSISType.벼:
                                BeoFarmingArea = Pair.Value;
                                break;
                            case SGSISType.보리:
                                BoriFarmingArea = Pair.Value;
                                break;
                        }
                    }
                    string FarmingText = Util.GetFarmInfo(BeoFarmingArea, BoriFarmingArea);
                    App.Project.농작지현황 = FarmingText;
                    EndIndicator2(wbMain);
                    MessageBox.Show("통계정보 처리가 완료 되었습니다.");
                }), null);
            }
            else
            {
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    EndIndicator2(wbMain);
                    MessageBox.Show("통계서비스에 문제가 있어 통계 정보를 가져오지 못했습니다.");
                }), null);
            }
        }
        /// <summary>
        /// Needs a worst scenario, because SetStaticInfo reads its facility and 피해반경. The indicator
        /// started here is ended inside SetStaticInfo on both the success and the failure path.
        /// </summary>
        private void cmdRefresh_Click(object sender, RoutedEventArgs e)
        {
            if (_WorstScenario == null)
            {
                MessageBox.Show("최악시나리오가 선정되지 않았을 경우에는 입지현황 통계 정보를 가져올 수 없습니다.");
                return;
            }
            this.BeginIndicator2("통계정보를 처리하고 있습니다.", wbMain);
            Task.Factory.StartNew(() => SetStaticInfo());
        }

        #region IModule Implementation
        /// <summary>
        /// Save is async void, so the caller gets control back at the first await. The project
        /// fields below and base.Save() are only written after both map queries return. Without a
        /// map (every visit was offline) the rest is saved and the map fields stay as they were.
        /// </summary>
        public override async void Save()
        {
            // The node is marked complete before the map check, so it is flagged even when the map
            // fields are not updated.
            SelectedNode.완료여부 = true;
            if (_Helper == null) { base.Save(); return; }
            Point ptCenter = await _Helper.GetCenter();
            double CenterX = ptCenter.X;
            double CenterY = ptCenter.Y;
            double MapWidth = wbMain.ActualWidth;
            double MapHeight = wbMain.ActualHeight;
            int ZoomLevel = await _Helper.GetZoomLevel();
            double SCALESEED = 0.4186452656;
            // Each zoom level doubles the scale. Zoom 16 gives SCALESEED itself, zoom 17 twice
            // that, and zoom 15 half. Dividing pixel sizes by it gives map units; for example, 800
            // px at zoom 16 is about 1911 units.
            double SelectedScale = SCALESEED / Math.Pow(2, 16 - ZoomLevel);
            // The rectangle is centred on the map centre. For example, centre (1000, 2000) with a
            // width of 1911 and a height of 1433 gives X = 44.5 and Y = 1283.5.
            Rect Boundary = new Rect(CenterX - MapWidth / SelectedScale / 2.0,
                                     CenterY - MapHeight / SelectedScale / 2.0,
                                     MapWidth / SelectedScale,
                                     MapHeight / SelectedScale);

            // 줌레벨 is the value _Helper_BrowserReady reads on the next load. 보고서Level gets the same
            // number for report use.
            App.Project.줌레벨 = ZoomLevel;
            App.Project.보고서X = CenterX;
            App.Project.보고서Y = CenterY;
            App.Project.보고서W = MapWidth;
            App.Project.보고서H = MapHeight;
            App.Project.보고서Level = ZoomLevel;
            App.Project.보고서영역 = Newtonsoft.Json.JsonConvert.SerializeObject(Boundary);

            // When 보고서형태 is "위해", the industrial-complex lookup from _Helper_GeometryFinish is
            // repeated against the stored boundary. With no boundary the value stays "위해". With a
            // boundary that overlaps no complex, it becomes null.
            if (App.Project.보고서형태 == "위해")
            {
                //위해관리에서 미지정시에 산단여부 검사
                
                if (App.Project.영역 != null)
                {
                    App.Project.보고서형태 = null;
                    Point[] ptsBound = Util.GetPointsFromString(App.Project.영역);
                    foreach (IndustrialObject IndustrialObj in App.IndustrialObjects)
                    {
                        double Ratio = GeoTrans.GetAreaRatio(ptsBound, IndustrialObj.데이터);
                        if (Ratio == 0)
                            continue;
                        App.Project.보고서형태 = IndustrialObj.명칭;
                        break;
                    }
                }
            }
            base.Save();
        }
        #endregion
        private void cmdArrow_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Leaves drawing mode so clicks on the map no longer add polygon points.
            _Helper.SetMode(MapMode.None);
        }

        /// <summary>
        /// If a boundary already exists, a Yes answer removes the drawn "Boundary" vector and
        /// clears 영역 before entering Draw mode. _Helper_GeometryFinish then stores the new polygon.
        /// A No answer changes nothing.
        /// </summary>
        private void cmdBound_Click(object sender, System.Windows.RoutedEventArgs e)
        {   
            if (App.Project.영역 != null)
            {
                if (System.Windows.MessageBox.Show("사업체 영역이 이미 설정되어 있습니다. 다시 설정하시겠습니까?", "주의", System.Windows.MessageBoxButton.YesNo) == System.Windows.MessageBoxResult.Yes)
                {
                    _Helper.RemoveVector("vectorLayer", "Boundary");
                    App.Project.영역 = null;
                    _Helper.SetMode(MapMode.Draw);
                }
            }
            else
            {
                _Helper.SetMode(MapMode.Draw);
            }
        }

        /// <summary>
        /// Earlier extra objects are removed first, so toggling the box does not duplicate them;
        /// when it is not checked, only the removal happens. When checked, it draws each used "대안"
        /// scenario's facility with a circle of that scenario's 피해반경. It also draws this project's
        /// protect targets that have coordinates.
        /// </summary>
        private void chkViewAll_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            CheckBox chkSender = sender as CheckBox;
            RemoveAllOtherObject();
            if (chkSender.IsChecked == true)
            {
           
                IQueryable<Scenario> Scenarioes = App.DB.Scenarios.Where(t => t.FacilityModel.EvaluationFacility.Node.프로젝트아이디 == App.Project.아이디).Where(t => t.구분 == "대안").Where(t => t.사용여부 == true);
                foreach (Scenario item in Scenarioes)
                {
                    EvaluationFacility Facility = item.FacilityModel.EvaluationFacility;
                    double Radius = (double)item.피해반경;
                    // Fresh GUIDs keep each object's ID unique; recording them in the lists is
                    // what allows RemoveAllOtherObject to find them.
                    string MarkerID = Guid.NewGuid().ToString();
                    string CircleID = Guid.NewGuid().ToString();
                    _Helper.AddMarker("vectorLayer", MarkerID, Facility.X.Value, Facility.Y.Value, Facility.기기명, "./Images/Marker.png", true);
                    _Helper.AddCircle("vectorLayer", CircleID, Facility.X.Value, Facility.Y.Value, Radius, Colors.Red, 2, Colors.Transparent, 0);
                    OtherScenarioMarkers.Add(MarkerID);
                    OtherScenarioCircles.Add(CircleID);
                    // 설비마다 원형태로 표시
                }
                // 보호대상도 표시
                IQueryable<ProtectTarget> Targets = App.DB.ProtectTargets.Where(t => t.Node.프로젝트아이디 == App.Project.아이디);
                foreach(ProtectTarget Target in Targets)
                {
                    // Only X is tested, and Y.Value is read on the assumption that it is set
                    // whenever X is.
                    if(Target.X != null)
                    {
                        string MarkerID = Guid.NewGuid().ToString();
                        _Helper.AddMarker("vectorLayer", MarkerID, Target.X.Value, Target.Y.Value, Target.명칭, "./Images/Protect.png", true);
                        ProtectTargetMarkers.Add(MarkerID);
                    }
                }
            }
        }
        /// <summary>
        /// Each list is cleared after its objects are removed, so the same IDs are not removed
        /// again on the next call.
        /// </summary>
        private void RemoveAllOtherObject()
        {
            foreach(string MarkerID in OtherScenarioMarkers)
                _Helper.RemoveMarker("vectorLayer", MarkerID);
            OtherScenarioMarkers.Clear();
            foreach (string CircleID in OtherScenarioCircles)
                _Helper.RemoveVector("vectorLayer", CircleID);
            OtherScenarioCircles.Clear();
            foreach (string MarkerID in ProtectTargetMarkers)
                _Helper.RemoveMarker("vectorLayer", MarkerID);
            ProtectTargetMarkers.Clear();
        }

        private void cmdLocationSearch_Click(object sender, RoutedEventArgs e)
        {
        }
        private void gvSearch_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }


        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void cmdSearch_Click(object sender, RoutedEventArgs e)
        {
            // Show opens the dialog without blocking, so the page stays usable while results are
            // picked.
            _LocationDlg.Show();
        }

        /// <summary>
        /// The sender is expected to be the dialog's DataGrid. An empty selection is ignored;
        /// otherwise the map moves to the row's xpos and ypos at zoom 18.
        /// </summary>
        private void LocationDlg_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            DataGrid Sender = sender as DataGrid;
            LIST SelectedRow = Sender.SelectedItem as LIST;
            if (SelectedRow == null)
                return;

            _Helper.MoveTo(SelectedRow.xpos, SelectedRow.ypos, 18);
        }

        /// <summary>
        /// Switches the base map to the other kind; optMap_Checked stores it in 구글지도 and tells the
        /// map.
        /// </summary>
        private void cmdGoogleMap_Click(object sender, RoutedEventArgs e)
        {
            if (optVWorld.IsChecked == true)
                optGoolgle.IsChecked = true;
            else
                optVWorld.IsChecked = true;
        }

        /// <summary>
        /// Needs a drawn boundary. Without a worst scenario, it also needs at least one evaluated,
        /// used, non-"최악" scenario; otherwise it warns and stops. The statistics and receptor work
        /// then runs on a worker task, and the UI is refreshed only when EvaluateProjectInfo
        /// returns true.
        /// </summary>
        private void cmdUpdate_Click(object sender, RoutedEventArgs e)
        {
            if (App.Project.영역 == null)
            {
                MessageBox.Show("사업장 영역을 설정하지 않으면 주변지역 정보를 업데이트 할 수 없습니다.\n좌측상단의 연필아이콘을 이용하여 사업장 영역을 먼저 설정하세요.");
                return;
            }
            if(_WorstScenario == null)
            {
                long ScenarioCount = App.DB.Scenarios.Where(t => t.FacilityModel.EvaluationFacility.Node.프로젝트아이디 == App.Project.아이디).Where(t => t.구분 != "최악" && t.사용여부 == true).Where(t => t.FacilityModel.EvaluationFacility.평가여부 == true).Count();
                if(ScenarioCount == 0)
                {
                    MessageBox.Show("사업장 주변이 아직 정의되지 않았습니다.\n시나리오 분석 메뉴에서 대상설비의 피해영향범위 평가를 먼저 수행해 주세요.");
                    return;
                }
            }

            this.BeginIndicator2("사업장 주변 환경정보를 설정하고 있습니다.", wbMain);
            Task.Factory.StartNew(() =>
            {
                if (EvaluateProjectInfo())
                {
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        txtPop.Text = App.Project.총인구수;
                        // 공공수용체 and 환경수용체 hold the JSON written by SetScenarioProtectInfo. They
                        // are turned back into receptor objects to feed the two grids.
                        grdPublicReceptor.DataContext = Newtonsoft.Json.JsonConvert.DeserializeObject<PublicReceptor>(App.Project.공공수용체);
                        grdEnvReceptor.DataContext = Newtonsoft.Json.JsonConvert.DeserializeObject<EnvReceptor>(App.Project.환경수용체);
                        EndIndicator2(wbMain);
                    }), null);
                }
                else
                {
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        EndIndicator2(wbMain);
                    }), null);
                }
            });
        }
        /// <summary>
        /// Builds the boundary buffered outward by RADIUS. The points go from VWorld to TM, are
        /// enlarged there, and come back, so the offset is applied in TM coordinates. 영역 must be
        /// set.
        /// </summary>
        private Point[] GetEnlargeBoundary()
        {
            Point[] Points = Util.GetPointsFromString(App.Project.영역);
            Point[] TMs = GeoTrans.VWorld2TM(Points);
            Point[] EnlargeTMs = Util.GetEnlargedPolygon(TMs.ToList(), RADIUS);
            Point[] VWorlds = GeoTrans.TM2VWorld(EnlargeTMs);
            return VWorlds;
        }
        /// <summary>
        /// Follows the same path as GetEnlargeBoundary but enlarges with Util.GetEnlargedPolygon2.
        /// </summary>
        private Point[] GetEnlargeBoundary2()
        {
            Point[] Points = Util.GetPointsFromString(App.Project.영역);
            Point[] TMs = GeoTrans.VWorld2TM(Points);
            Point[] EnlargeTMs = Util.GetEnlargedPolygon2(TMs.ToList(), RADIUS);
            Point[] VWorlds = GeoTrans.TM2VWorld(EnlargeTMs);
            return VWorlds;
        }
        /// <summary>
        /// Computes the boundary's area-weighted centroid from a triangulation. For example,
        /// triangles of area 1 and 3 centred at x = 0 and x = 4 give x = (0 + 12) / 4 = 3. With no
        /// triangles, Sum is 0 and the results are NaN.
        /// </summary>
        private void TestTriangle()
        {
            Point[] Points = Util.GetPointsFromString(App.Project.영역);
            List<Triangle> Triangles = Util.TriangulatePolygon(Points.ToList());
            double Sum = 0;
            double SumX = 0;
            double SumY = 0;
            foreach (Triangle Tri in Triangles)
            {
                Point ptCenter = Tri.Center;
                //각각의 무게중심을 구할때 다각형의 넓이로 나눠줘서 각각의 면적에 비례 값으로 중심을 구할 수 있음.
                double Area = Util.Area(Tri.Points.ToList());
                Sum += Area;
                SumX += ptCenter.X * Area;
                SumY += ptCenter.Y * Area;
            }
            double ResultX = SumX / Sum;
            double ResultY = SumY / Sum;
        }

        /// <summary>
        /// With a scenario, it returns a 72-vertex polygon approximating a RADIUS circle around the
        /// facility, with points every 5° from 0 to 355 and built in TM. Without one, it returns
        /// the boundary buffered by RADIUS, which requires Project.영역 to be set.
        /// </summary>
        private static Point[] GetWorstBoundary(Project Project ,Scenario WorstScenario)
        {
            if (WorstScenario != null)
            {
                EvaluationFacility Facility = WorstScenario.FacilityModel.EvaluationFacility;
                Point ptCenter = GeoTrans.VWorld2TM(Facility.X.Value, Facility.Y.Value);
                List<Point> Points = new List<Point>();
                for (double i = 0; i < 360; i += 5)
                {
                    Point ptCircle = GeoTrans.GetCirclePosition(ptCenter, i, RADIUS);
                    Points.Add(ptCircle);
                }
                return GeoTrans.TM2VWorld(Points.ToArray());
            }
            else
            {
                Point[] Points = Util.GetPointsFromString(Project.영역);
                Point[] TMs = GeoTrans.VWorld2TM(Points);
                Point[] EnlargedTMs = Util.GetEnlargedPolygon(TMs.ToList(), RADIUS);
                Point[] VWorlds = GeoTrans.TM2VWorld(EnlargedTMs);
                return VWorlds;
            }
        }
        /// <summary>
        /// Fetches population and employee counts either within RADIUS of the worst facility or
        /// inside the enlarged boundary. It returns false only when there is no worst scenario and
        /// no qualifying scenario. A failed query keeps the old 총인구수, but receptors are still
        /// recomputed and true is returned.
        /// </summary>
        private bool EvaluateProjectInfo()
        {
            Dictionary<SGSISType, int> ResultDic;
            if (_WorstScenario != null)
            {
                double X = _WorstScenario.FacilityModel.EvaluationFacility.X.Value;
                double Y = _WorstScenario.FacilityModel.EvaluationFacility.Y.Value;
                string ErrMsg;
                ResultDic = SGIS.GetSGISValues(
                    new SGSISType[] { SGSISType.Population, SGSISType.Employee },
                    new System.Windows.Point(X, Y), RADIUS, out ErrMsg, this);
            }
            else
            {
                int Count = App.DB.Scenarios.Where(t => t.FacilityModel.EvaluationFacility.Node.프로젝트아이디 == App.Project.아이디).Where(t => t.구분 != "최악" && t.사용여부 == true).Where(t => t.FacilityModel.EvaluationFacility.평가여부 == true).Count();
                if (Count != 0)
                    ResultDic = SGIS.GetSGISValues(new SGSISType[] { SGSISType.Population, SGSISType.Employee },
                        GetEnlargeBoundary(), this);
                else
                    return false;
            }
            if (ResultDic != null && ResultDic.Count != 0)
            {
                int Pop = ResultDic[SGSISType.Population];
                App.Project.총인구수 = Pop.ToString();
            }
            else
                MessageBox.Show("통계정보서비스에 문제가 있어 인구 정보를 가져올 수 없습니다.\n기존에 설정된 인구가 그대로 유지됩니다.");

            
            SetScenarioProtectInfo();
            return true;
        }
        private Point[] GetTotalRange()
        {
            MergePathHelper MergeHelper = new MergePathHelper();
            // Only "대안" scenarios with a positive 피해반경 contribute circles, so zero-radius results
            // do not add empty shapes.
            Scenario[] Scenarios = App.DB.Scenarios.Where(t => t.FacilityModel.EvaluationFacility.Node.프로젝트아이디 == App.Project.아이디).Where(t => t.구분 == "대안" && t.피해반경 > 0).ToArray();
            foreach (Scenario Item in Scenarios)
            {
                EvaluationFacility Facility = Item.FacilityModel.EvaluationFacility;
                Point ptCenter = GeoTrans.VWorld2TM(Facility.X.Value, Facility.Y.Value);
                MergeHelper.AddCircle(ptCenter, Item.피해반경);
            } 
            List<Point[]> Results = MergeHelper.GetPoints(GeometryCombineMode.Union);
            // Only the first outline returned by the union is converted back to VWorld
            // coordinates.
            return GeoTrans.TM2VWorld(Results[0].ToArray());
        }
        /// <summary>
        /// Selects protect targets whose TM distance from the facility is at most RADIUS. For
        /// example, a facility at (0,0) and a target at (300,400) are 500 apart, so the target is
        /// included. It reads every ProtectTarget in App.DB.ProtectTargets.
        /// </summary>
        public void SetScenarioProtectInfo(Scenario Scenario)
        {
            EvaluationFacility Facility = Scenario.FacilityModel.EvaluationFacility;
            List<string> PublicTargets = new List<string>();
            List<string> EnvTargets = new List<string>();
            Point ptFacilityTM = GeoTrans.VWorld2TM(Facility.X.Value, Facility.Y.Value);
            foreach (ProtectTarget Target in App.DB.ProtectTargets)
            {
                if (Target.X != null)
                {

                    Point ptTargetTM = GeoTrans.VWorld2TM(Target.X.Value, Target.Y.Value);
                    double Distance = Math.Sqrt(Math.Pow(ptTargetTM.X - ptFacilityTM.X, 2) + Math.Pow(ptTargetTM.Y - ptFacilityTM.Y, 2));
                    if (RADIUS >= Distance)
                    {

                        // Targets whose 구분 is "공공수용체" go to the public list; every other 구분 goes
                        // to the environmental list.
                        if (Target.구분 == "공공수용체") PublicTargets.Add(Target.보호대상);
                        else EnvTargets.Add(Target.보호대상);
                    }
                }
            }
            // Distinct keeps each 보호대상 name once, even when several targets share it.
            string[] UPublicTargets = PublicTargets.Distinct().ToArray();
            string[] UEnvTargets = EnvTargets.Distinct().ToArray();
            PublicReceptor PReceptor = new PublicReceptor();
            App.Project.공공수용체 = Util.GetReceptorJSON(UPublicTargets, PReceptor);
            EnvReceptor EnvReceptor = new EnvReceptor();
            App.Project.환경수용체 = Util.GetReceptorJSON(UEnvTargets, EnvReceptor);
        }
        /// <summary>
        /// Selects this project's protect targets that lie inside the GetWorstBoundary polygon: the
        /// worst facility's RADIUS circle, or the enlarged site boundary when no worst scenario
        /// exists. The tests use VWorld coordinates. The results are stored as JSON that
        /// cmdUpdate_Click later reads back.
        /// </summary>
        public void SetScenarioProtectInfo()
        {

            Point[] Points = GetWorstBoundary(App.Project, _WorstScenario);
            List<string> PublicTargets = new List<string>();
            List<string> EnvTargets = new List<string>();
            foreach (ProtectTarget Target in App.DB.ProtectTargets.Where(t => t.Node.프로젝트아이디 == App.Project.아이디))
            {
                if (Target.X != null)
                {

                    if (Util.PtInPolygon(Points, new System.Windows.Point(Target.X.Value, Target.Y.Value)))
                    {
                        if (Target.구분 == "공공수용체") PublicTargets.Add(Target.보호대상);
                        else EnvTargets.Add(Target.보호대상);
                    }
                }
            }
            string[] UPublicTargets = PublicTargets.Distinct().ToArray();
            string[] UEnvTargets = EnvTargets.Distinct().ToArray();
            PublicReceptor PReceptor = new PublicReceptor();
            App.Project.공공수용체 = Util.GetReceptorJSON(UPublicTargets, PReceptor);
            EnvReceptor EnvReceptor = new EnvReceptor();
            App.Project.환경수용체 = Util.GetReceptorJSON(UEnvTargets, EnvReceptor);
        }

        /// <summary>
        /// Unions the site boundary, when one exists, with 대안조건반경 circles around facilities whose
        /// node's grandparent ID matches the project. "독성" takes models with 모델형태 1, and "화재폭발"
        /// takes all other models. Radii of -1 are skipped, and any other category throws.
        /// </summary>
        private System.Windows.Point[] GetTotalRange(string Category)
        {
            List<System.Windows.Point> pts = null;
            if(App.Project.영역 != null)
                pts = DravaLor.GeoTrans.VWorld2TM(Util.GetPointsFromString(App.Project.영역)).ToList();
            MergePathHelper helper = new MergePathHelper();
            if (pts != null)
                helper.AddPoints(pts);
            List<EvaluationFacility> Facilities = App.DB.EvaluationFacilities.Where(t => t.Node.Parent.Parent.아이디 == App.Project.아이디).ToList();
            switch (Category)
            {
                case "독성":
                    foreach (EvaluationFacility Facility in Facilities)
                        foreach (FacilityModel FModel in Facility.FacilityModels.Where(t => t.사용여부 == true && t.대안조건반경 != null).Where(t => t.모델형태 == 1))
                        {
                            if (FModel.대안조건반경 != null && FModel.대안조건반경 != -1)
                            {
                                System.Windows.Point ptCenter = GeoTrans.VWorld2TM((double)Facility.X, (double)Facility.Y);
                                helper.AddCircle(ptCenter, (double)FModel.대안조건반경);
                            }
                        }
                    break;
                case "화재폭발":
                    foreach (EvaluationFacility Facility in Facilities)
                        foreach (FacilityModel FModel in Facility.FacilityModels.Where(t => t.사용여부 == true && t.대안조건반경 != null).Where(t => t.모델형태 != 1))
                        {
                            if (FModel.대안조건반경 != null && FModel.대안조건반경 != -1)
                            {
                                System.Windows.Point ptCenter = GeoTrans.VWorld2TM((double)Facility.X, (double)Facility.Y);
                                helper.AddCircle(ptCenter, (double)FModel.대안조건반경);
                            }
                        }
                    break;
                default:
                    throw new Exception("Report::GetCategoryContour => Invalid Category");
            }
            // As in the parameterless overload, only the first outline of the union is returned.
            System.Windows.Point[] ptsResult = helper.GetPoints(GeometryCombineMode.Union)[0];
            return GeoTrans.TM2VWorld(ptsResult);
        }


        public override void OnKeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Returns early while _Helper is null, for example during construction or after an offline
        /// visit. Otherwise it stores the choice in 구글지도 and sends "V" or "G" to the map.
        /// _Helper_MapChanged later writes the flag again from the map's own report.
        /// </summary>
        private void optMap_Checked(object sender, RoutedEventArgs e)
        {
            if (_Helper == null) return;
            if (optVWorld.IsChecked == true)
            {
                App.Project.구글지도 = false;
                _Helper.SetMapType("V");
            }
            else
            {
                App.Project.구글지도 = true;
                _Helper.SetMapType("G");
            }
        }
    }
}

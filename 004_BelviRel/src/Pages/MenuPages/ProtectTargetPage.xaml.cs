/*
 * Shows a project's protection targets on a browser-hosted map, lets the user place, outline,
 * import and export them, and on Save records which targets fall inside each qualifying scenario's
 * damage radius. Targets are loaded from App.DB into an observable collection that is bound to
 * gvTarget, and all map work goes through an EdgeBrowserWrapper. That wrapper's ready,
 * initialized, click and geometry-finished events drive view setup, marker placement and polygon
 * capture. Markers are tracked per target in _dicMarker, and drawn boundary polygons by the ids in
 * _TargetBoundary and _BuildingBoundary, so moving or removing a shape needs its stored id.
 * Spreadsheet import and export convert positions between longitude/latitude and the map's VWorld
 * coordinates.
 */
using BelviRel.Dialogs;
using DravaLor;
using BelviRel.Wrapper;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using DB;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Net;
using System.Threading.Tasks;
using Aspose.Cells;
using Microsoft.Win32;
using System.Data.Objects;
using System.Collections.ObjectModel;
using System.Data.SQLite;
using BelviRel.Web;

namespace BelviRel.Pages.MenuPages
{
    /// <summary>
    /// Interaction logic for ProtectTargetPage.xaml
    /// </summary>
    public partial class ProtectTargetPage : BaseMenuPage
    {   
        /// <summary>
        /// Id of the one marker shown for the current address-search hit. It is replaced on each
        /// new selection and cleared by btnResetMap_Click.
        /// </summary>
        dynamic _SelectMarker = null;
        /// <summary>
        /// Maps each placed target object to its marker id. PositionTarget uses it to move an
        /// existing marker instead of adding a second one, and DeleteTarget uses it to remove the
        /// marker.
        /// </summary>
        Dictionary<ProtectTarget, dynamic> _dicMarker = new Dictionary<ProtectTarget, dynamic>();

        /// <summary>
        /// The constructor binds this exact instance to gvTarget. RefreshPage clears and refills it
        /// rather than replacing it, so the binding stays live.
        /// </summary>
        ObservableCollection<ProtectTarget> _ProtectTargets = new ObservableCollection<ProtectTarget>();
        /// <summary>
        /// Target armed by cmdPosition_Click; the next map click positions this target.
        /// </summary>
        ProtectTarget _PositionTarget = null;

        /// <summary>
        /// Ids of the polygons now drawn for the selected target's 영역 (this field) and 건물영역 (the
        /// next). Each is null when no such polygon is shown.
        /// </summary>
        dynamic _TargetBoundary = null;
        dynamic _BuildingBoundary = null;
        LocationSearchDlg _LocationDlg = null;
        EdgeBrowserWrapper _Helper = null;

        public ProtectTargetPage()
        {
            InitializeComponent();
            // The search dialog is created once and reused. Its grid selection is routed to
            // gvSearch_SelectionChanged, which reads the selected item from the sender.
            _LocationDlg = new LocationSearchDlg();
            _LocationDlg.Owner = App.MainWindow;
            _LocationDlg.SelectionChanged += new EventHandler<SelectionChangedEventArgs>(gvSearch_SelectionChanged);
       
            this.Loaded += ProtectTargetPage_Loaded;

            this.PreviewKeyDown += new KeyEventHandler(ProtectTargetPage_PreviewKeyDown);
      
            gvTarget.ItemsSource = _ProtectTargets;

          
        }
   
        /// <summary>
        /// With no connectivity this returns early, so _Helper stays null and RefreshPage is not
        /// reached; the target list is then not loaded by this method.
        /// </summary>
        public override void OnInitPage()
        {
            if (!Util.CheckNet())
            {
                System.Windows.MessageBox.Show("인터넷이 연결되지 않은 상태에서는 지도관련 기능을 사용할 수 없습니다.\n인터넷 연결을 확인해 주세요");
                return;
            }
            
            // The indicator stays up until _Helper_Initialized calls EndIndicator2.
            BeginIndicator2("지도를 가져오고 있습니다", wbMain);
            // Handlers are attached immediately after the wrapper is built, before RefreshPage
            // fills the list that _Helper_Initialized later draws markers for.
            _Helper = new EdgeBrowserWrapper(wbMain, App.MapURL);
            _Helper.BrowserReady += _Helper_BrowserReady;
            _Helper.Initialized += _Helper_Initialized;
            _Helper.GeometryFinish += _Helper_GeometryFinish;
            _Helper.MapClick += _Helper_MapClick;
            RefreshPage();
        
        }

        /// <summary>
        /// Receives the shape finished in Draw mode, which cmdBound_Click arms. The shape is drawn
        /// under a fresh id and its points are stored as JSON on the selected target. When chkMode
        /// is unchecked they go to 영역 and _TargetBoundary; when it is checked they go to 건물영역 and
        /// _BuildingBoundary.
        /// </summary>
        private void _Helper_GeometryFinish(object sender, GeometryEventArgs e)
        {
            ProtectTarget Target = gvTarget.SelectedItem as ProtectTarget;
            string Boundary = Guid.NewGuid().ToString();
            _Helper.AddPolygon("vectorLayer", Boundary, e.Points, Colors.Blue, 2, Colors.Gold, 0.2);
            if (chkMode.IsChecked == false)
            {
                _TargetBoundary = Boundary;
                Target.영역 = JsonConvert.SerializeObject(e.Points);
            }
            else
            {
                _BuildingBoundary = Boundary;
                Target.건물영역 = JsonConvert.SerializeObject(e.Points);
            }
        }

        private void _Helper_Initialized(object sender, EventArgs e)
        {
            EndIndicator2(wbMain);
            // The map type is "G" when the project's 구글지도 flag is true and "V" otherwise,
            // including when the flag is null.
            _Helper.SetMapType(App.Project.구글지도 == false ? "V" : "G");

            if(App.Project.영역 != null)
                _Helper.AddPolygon("vectorLayer", "Boundary", Util.GetPointsFromString(App.Project.영역), Colors.Red, 2 , Colors.Gold, 0.2);
            // One marker per loaded target that has X set. Each marker is recorded in _dicMarker
            // so that later positioning moves it rather than duplicating it.
            foreach (ProtectTarget T in _ProtectTargets)
            {
                if(T.X != null)
                {
                    string Marker = Guid.NewGuid().ToString();
                    _Helper.AddMarker("vectorLayer", Marker, T.X.Value, T.Y.Value, T.명칭, "./Images/Protect.png", true);
                    _dicMarker.Add(T, Marker);
                }
            }

            

        }
        /// <summary>
        /// Reloads the targets whose node belongs to the current project, ordered by 아이디, into the
        /// same bound collection.
        /// </summary>
        protected override void RefreshPage()
        {
            _ProtectTargets.Clear();  
            var Targets = from t in App.DB.ProtectTargets where t.Node.프로젝트아이디 == App.Project.아이디 orderby t.아이디 select t ;
            foreach (var Target in Targets)
                _ProtectTargets.Add(Target);

            gvTarget.Items.Refresh();

          
        }

        public override void OnNavigate()
        {
        
        }

      

        private void ProtectTargetPage_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            
        }

        private void ProtectTargetPage_Loaded(object sender, RoutedEventArgs e)
        {
           
        }

        /// <summary>
        /// Centres the map on the centre of the project 영역 at the project's stored zoom. When 영역 is
        /// set, 줌레벨 must have a value, because .Value is read.
        /// </summary>
        private void _Helper_BrowserReady(object sender, EventArgs e)
        {
            if (App.Project.영역 != null)
            {
                Point Center = Util.GetPolygonCenter(Util.GetPointsFromString(App.Project.영역));

                _Helper.InitMap(Center.X, Center.Y, App.Project.줌레벨.Value);
            }
            else
                MessageBox.Show("사업장 영역이 설정되지 않았습니다. 영역을 먼저 설장해 주세요.");
        }

        /// <summary>
        /// Forwards the click coordinates to PositionTarget for the target armed by
        /// cmdPosition_Click.
        /// </summary>
        private void _Helper_MapClick(object sender, ClickEventArgs e)
        {
            ProtectTarget Target = _PositionTarget;
            PositionTarget(Target, e.X, e.Y);
        }
        /// <summary>
        /// Overload for a different event-args type: longitude becomes X and latitude becomes Y
        /// before positioning.
        /// </summary>
        private void _Helper_MapClick(object sender, MapClickEventArgs e)
        {
            ProtectTarget Target = _PositionTarget;
            double X = e.Lon, Y = e.Lat;

            PositionTarget(Target, X, Y);
        }

        /// <summary>
        /// Adds or moves the target's marker, then stores the position, the nearest point on the
        /// project boundary and the distance to it. A target whose X is null gets a new marker and
        /// a _dicMarker entry; a later call takes the move branch. When X is already set, the
        /// target must already have a _dicMarker entry, because the indexer throws on a missing
        /// key.
        /// </summary>
        private void PositionTarget(ProtectTarget Target, double X, double Y)
        {
            string Marker;
            if(Target.X != null)
            {
                Marker = _dicMarker[Target];
                _Helper.MoveMarker("vectorLayer", Marker, X, Y);

            }
            else
            {
                Marker = Guid.NewGuid().ToString();
                _Helper.AddMarker("vectorLayer", Marker, X, Y, Util.GetSafeString(Target.명칭, ""), "./Images/Protect.png", true);
                _dicMarker.Add(Target, Marker);
            }
           
            // GetDistFromPolygon measures from the project 영역 polygon; its pb point becomes
            // 교차점X/교차점Y. 거리 is the VWorld distance between the target and that point.
            LineDist Dist =  Geometry.GetDistFromPolygon(Util.GetPointsFromString(App.Project.영역), new Point(X, Y));
            Target.X = X;
            Target.Y = Y;

            Target.교차점X = Dist.pb.X;
            Target.교차점Y = Dist.pb.Y;
            Target.거리 = GeoTrans.GetVWorldDistance(Target.X.Value, Target.Y.Value, Target.교차점X.Value, Target.교차점Y.Value);

            // Leaves point mode and re-enables the grid that cmdPosition_Click disabled, so each
            // positioning ends the pick. This also runs for import and dialog additions.
            _Helper.SetMode(MapMode.None);
            gvTarget.IsEnabled = true;
        }

        /// <summary>
        /// A new target starts with default 구분, 갑을종 and 근거 values and no position. It is attached
        /// to the node only in Save, where 아이디 == 0 marks it as new.
        /// </summary>
        private void cmdAdd_Click(object sender, RoutedEventArgs e)
        {

            ProtectTarget Target = new ProtectTarget()
            { 구분 = "공공수용체", 갑을종 = "미지정", 근거 = "사용자" };
            _ProtectTargets.Add(Target);
            IsDirty = true;
        }



        /// <summary>
        /// Removes any drawn boundary polygons, then, for a positioned target, redraws the stored
        /// polygon for the current chkMode: 영역 when unchecked, 건물영역 when checked. A null e, as
        /// passed from chkMode_Checked, skips recentring, so a mode toggle redraws without moving
        /// the map.
        /// </summary>
        private async void gvTarget_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ProtectTarget Target = gvTarget.SelectedItem as ProtectTarget;
            if (Target == null)
                return;

            if (_TargetBoundary != null)
            {
               _Helper.RemoveVector("vectorLayer", _TargetBoundary);
                _TargetBoundary = null;
            }

            if (_BuildingBoundary != null)
            {
                _Helper.RemoveVector("vectorLayer", _BuildingBoundary);
                _BuildingBoundary = null;
            }

            if (chkMode.IsChecked == false)
            {

                if (Target.X != null)
                {

                    if (e != null)
                        _Helper.MoveTo(Target.X.Value, Target.Y.Value, await _Helper.GetZoomLevel());

                    if (Target.영역 != null)
                    {

                        Point[] pts = JsonConvert.DeserializeObject<Point[]>(Target.영역);
                        _TargetBoundary = Guid.NewGuid().ToString();
                        _Helper.AddPolygon("vectorLayer", _TargetBoundary, pts, Colors.Blue, 2, Colors.Red, 0);
                    }

                }

            }
            else
            {
                if (Target.X != null)
                {

                    if (e != null)
                        _Helper.MoveTo(Target.X.Value, Target.Y.Value, await _Helper.GetZoomLevel());

                    if (Target.건물영역 != null)
                    {

                        Point[] pts = JsonConvert.DeserializeObject<Point[]>(Target.건물영역);
                        _BuildingBoundary = Guid.NewGuid().ToString();
                        _Helper.AddPolygon("vectorLayer", _BuildingBoundary, pts, Colors.Blue, 2, Colors.Red, 0);
                    }

                }
            }
        }
   
        /// <summary>
        /// Deletes the row whose button was clicked together with every checked row. ToList takes a
        /// snapshot first, because DeleteTarget removes items from the collection the query reads.
        /// </summary>
        private void cmdDelete_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("해당 수용체를 삭제하시겠습니까? (체크된 수용체가 모두 삭제됩니다)", "확인", MessageBoxButton.OKCancel) == MessageBoxResult.OK)
            {
                Button Button = sender as Button;
                ProtectTarget SelectedTarget = Button.DataContext as ProtectTarget;

                var Targets = from t in _ProtectTargets where t == SelectedTarget || t.Checked select t;
                foreach (ProtectTarget Target in Targets.ToList())
                    DeleteTarget(Target);

                IsDirty = true;
            }
        }

        /// <summary>
        /// Removes the target's marker when one is recorded, then drops the target from the list. A
        /// target already stored in the database (non-zero 아이디) is also marked for deletion in the
        /// context, and the database change is applied when the page saves.
        /// </summary>
        private void DeleteTarget(ProtectTarget Target)
        {
            if (_dicMarker.ContainsKey(Target))
            {
                string Marker = _dicMarker[Target];
                _Helper.RemoveMarker("vectorLayer", Marker);
            }
            _ProtectTargets.Remove(Target);
            if (Target.아이디 != 0)
            {
                App.DB.ProtectTargets.DeleteObject(Target);
                IsDirty = true;
            }
            
        }


        /// <summary>
        /// Disables the grid and arms point mode. The next map click positions _PositionTarget, and
        /// PositionTarget re-enables the grid.
        /// </summary>
        private void cmdPosition_Click(object sender, RoutedEventArgs e)
        {
            gvTarget.IsEnabled = false;
            Button Button = sender as Button;
            _PositionTarget = Button.DataContext as ProtectTarget;
            _Helper.SetMode(MapMode.Point);
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                // Enter runs the same search as the button, passing null event args, which
                // cmdSearch_Click does not read.
                cmdSearch_Click(cmdSearch, null);
            }
        }

        /// <summary>
        /// Runs the address lookup on a background task and marshals both the error message and the
        /// grid update back to the UI dispatcher. On failure Root stays null, so the grid is
        /// emptied and the indicator is still ended.
        /// </summary>
        private void cmdSearch_Click(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(txtSearch.Text))
            {
                MessageBox.Show("검색 조건을 입력하세요!", "정보");
                return;
            }
            string Search = txtSearch.Text;
            // The category sent to the service is the Tag of the selected ComboBoxItem in cbbType.
            string SearchType = (cbbType.SelectedItem as ComboBoxItem).Tag.ToString();
            BeginIndicator2("검색정보를 가져오는 중입니다.", wbMain);
            Task.Factory.StartNew(() =>
            {
                JusoRoot Root = null;
                try
                {
                    Root = GetAddress(Search, SearchType);
                }
                catch (Exception Err)
                {
                    this.Dispatcher.BeginInvoke(new Action(() => { MessageBox.Show(Err.Message); }));
                }
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    gvSearch.ItemsSource = Root?.LIST;
                    EndIndicator2(wbMain);
                }));
            });

            
        }

        /// <summary>
        /// Downloads up to 100 results as UTF-8 JSON, deserializes them into JusoRoot, and numbers
        /// the entries from 1 in list order. For example, three hits get No 1, 2 and 3. The search
        /// text goes into the query string as entered.
        /// </summary>
        private JusoRoot GetAddress(string Search, string SearchType)
        {

            string URL = string.Format("http://map.vworld.kr/search.do?q={0}&category={1}&pageUnit=100&pageIndex=1&output=json&apiKey=YOUR_VWORLD_API_KEY", Search, SearchType);
           
            string Resp;
            JusoRoot Root;
            // The loop body runs exactly once, because it ends in break.
            while (true)
            {
                WebClient WC = new WebClient();
                byte[] arr = WC.DownloadData(URL);
                Resp = System.Text.Encoding.UTF8.GetString(arr).Trim();
                Root = JsonConvert.DeserializeObject<JusoRoot>(Resp);
               
                break;
            }

            if (Root != null && Root.LIST != null)
                for(int i = 0; i < Root.LIST.Length; i++)
                    Root.LIST[i].No = i + 1;
          
               return Root;
        }

        /// <summary>
        /// Centres the map on the chosen address at the current zoom and replaces the single search
        /// marker, so only the latest hit is marked.
        /// </summary>
        private async void gvSearch_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            LIST Juso = (sender as DataGrid).SelectedItem as LIST;

            if (Juso == null)
                return;

            _Helper.MoveTo(Juso.xpos, Juso.ypos, await _Helper.GetZoomLevel());
            
            if(_SelectMarker != null)
                _Helper.RemoveMarker("vectorLayer", _SelectMarker);

            _SelectMarker = Guid.NewGuid().ToString();
           
            _Helper.AddMarker("vectorLayer", _SelectMarker, Juso.xpos, Juso.ypos, "", "");
        }

        /// <summary>
        /// Recentres on the project area at the stored zoom and removes the search marker. It does
        /// nothing when the project has no 영역.
        /// </summary>
        private void btnResetMap_Click(object sender, RoutedEventArgs e)
        {
            if (App.Project.영역 != null)
            {
                Point Center = Util.GetPolygonCenter(Util.GetPointsFromString(App.Project.영역));
                _Helper.MoveTo(Center.X, Center.Y, App.Project.줌레벨.Value);
                
                if(_SelectMarker != null)
                {
                    _Helper.RemoveMarker("vectorLayer", _SelectMarker);
                    _SelectMarker = null;
                }
            }
        }

        /// <summary>
        /// The scenarios selected are the project's 구분 "대안" scenarios of evaluated facilities that
        /// are either in use or belong to an alternative model. For each, the targets within its
        /// 피해반경 of the facility are collected and written as receptor JSON, split into 공공수용체 and
        /// all other 구분 values. New targets are then attached to SelectedNode, 완료여부 is set when any
        /// target exists, and base.Save runs.
        /// </summary>
        public override void Save()
        {
            ObjectQuery<Scenario> Query = (from t in App.DB.Scenarios where t.FacilityModel.EvaluationFacility.Node.프로젝트아이디 == App.Project.아이디 && t.구분 == "대안" && (t.사용여부 == true || t.FacilityModel.대안여부 == true) && t.FacilityModel.EvaluationFacility.평가여부 == true orderby t.구분 descending select t) as ObjectQuery<Scenario>;
            foreach (Scenario Scenario in Query) //모든 시나리오
            {

                EvaluationFacility EvaluationFacility = Scenario.FacilityModel.EvaluationFacility;

                List<string> Public = new List<string>();
                List<string> Env = new List<string>();
                foreach (ProtectTarget Target in _ProtectTargets)
                {
                    // Targets without a position are skipped and are never counted as receptors.
                    if (Target.X == null)
                        continue;

                    // The facility and the target geometry are both converted from VWorld to TM
                    // before being compared with 피해반경. For example, a facility at (0,0) and a
                    // target at (300,400) give Dist 500, which lies within a radius of 500 but not
                    // of 499.
                    Point C = DravaLor.GeoTrans.VWorld2TM(EvaluationFacility.X.Value, EvaluationFacility.Y.Value);
                    bool R;

                    // A target with an 영역 polygon is tested by circle–polygon intersection;
                    // otherwise only its point is tested.
                    if (Target.영역 != null)
                    {
                        Point[] Points = DravaLor.GeoTrans.VWorld2TM(JsonConvert.DeserializeObject<Point[]>(Target.영역));
                        R = DravaLor.GeoTrans.CheckCirclePolygonIntersect(C, Scenario.피해반경, Points);
                    }
                    else
                    {
                        Point P = DravaLor.GeoTrans.VWorld2TM(Target.X.Value, Target.Y.Value);

                        double Dist = Math.Sqrt(Math.Pow(P.X - C.X, 2) + Math.Pow(P.Y - C.Y, 2));
                        if (Scenario.피해반경 >= Dist)
                        {
                            if (Target.구분 == "공공수용체")
                                Public.Add(Target.보호대상);
                            else
                                Env.Add(Target.보호대상);
                            R = true;
                        }
                        else
                            R = false;

                    }
                    if (R == true)
                    {
                        if (Target.구분 == "공공수용체")
                            Public.Add(Target.보호대상);
                        else
                            Env.Add(Target.보호대상);
                    }

                   
                }
                // Distinct collapses repeated 보호대상 names, so each type appears once per scenario
                // however many targets or branches added it.
                string[] Publics = Public.Distinct().ToArray();
                string[] Envs = Env.Distinct().ToArray();
                PublicReceptor Pr = new PublicReceptor();
                Scenario.공공수용체 = Util.GetReceptorJSON(Publics, Pr);

                EnvReceptor En = new EnvReceptor();
                Scenario.환경수용체 = Util.GetReceptorJSON(Envs, En);
            }

            // Only targets with 아이디 0 are added to the node; stored targets are already tracked by
            // the context.
            foreach (ProtectTarget Target in _ProtectTargets.Where(t => t.아이디 == 0))
                SelectedNode.ProtectTargets.Add(Target);

            SelectedNode.완료여부 = _ProtectTargets.Count != 0;
            base.Save();
        }

        /// <summary>
        /// When a row's 구분 changes, the handler raises a change notification for 보호대상목록. If the
        /// current 보호대상 is not in that list, it is reset to a default value for 공공수용체 or 환경수용체.
        /// </summary>
        private void cbSection_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox Box = sender as ComboBox;
            ProtectTarget ProtectTarget = Box.DataContext as ProtectTarget;

            ProtectTarget.SetPropertyChange("보호대상목록");

            string 구분 = Box.SelectedItem.ToString();

            if (구분 == "공공수용체" && !ProtectTarget.보호대상목록.Any(t => t == ProtectTarget.보호대상))
                ProtectTarget.보호대상 = "학교";
            else if (구분 == "환경수용체" && !ProtectTarget.보호대상목록.Any(t => t == ProtectTarget.보호대상))
                ProtectTarget.보호대상 = "국립공원";


        }

        /// <summary>
        /// Reads the first sheet of an xls file, whose cell A1 must contain "구분". After
        /// confirmation, every target of SelectedNode is deleted, then rows are read from index 1
        /// until the first empty 구분 cell. Columns 6 and 7 hold longitude and latitude, which are
        /// converted to VWorld and placed through PositionTarget; an empty column 6 leaves the
        /// target unpositioned.
        /// </summary>
        private void cmdImport_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog Dlg = new OpenFileDialog() { Filter = "보호대상목록파일(*.xls)|*.xls" };

            if (Dlg.ShowDialog().Value == true)
            {
                Workbook wb = new Workbook(Dlg.FileName);
                Worksheet Sheet = wb.Worksheets[0];

                if(Sheet.Cells[0,0].StringValue.Trim() != "구분")
                {
                    MessageBox.Show("보호대상목록파일이 아닙니다. 올바른 양식파일을 사용해 주세요", "문제", MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }

                if(MessageBox.Show("보호대상을 외부에서 가져오면 기존의 보호대상은 모두 삭제됩니다. 정말 가져오시겠습니까?", "주의", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes)
                {
                    IsDirty = true;
                    // ToArray takes a snapshot of the node's collection before DeleteTarget
                    // changes the state it depends on.
                    ProtectTarget[] Targets = SelectedNode.ProtectTargets.ToArray();
                    foreach (ProtectTarget Target in Targets)
                        DeleteTarget(Target);


                    int Row = 1;
                    while(true)
                    {
                        int c = 0;
                        // c++ walks columns 0 to 5 in order: 구분, 종류, 명칭, 갑을종, 근거, 비고. The
                        // coordinate columns are then read by fixed index.
                        string 구분 = Sheet.Cells[Row, c++].StringValue;
                        if(string.IsNullOrEmpty(구분))
                            break;

                        string 종류 = Sheet.Cells[Row, c++].StringValue;
                        string 명칭 = Sheet.Cells[Row, c++].StringValue;
                        string 갑을종 = Sheet.Cells[Row, c++].StringValue;
                        string 근거 = Sheet.Cells[Row, c++].StringValue;
                        string 비고 = Sheet.Cells[Row, c++].StringValue;
                        double? X, Y;

                        if(!string.IsNullOrEmpty(Sheet.Cells[Row, 6].StringValue))
                        {
                            X = double.Parse(Sheet.Cells[Row, 6].StringValue);
                            // Column 7 is parsed whenever column 6 is non-empty, so both columns
                            // must hold numbers; double.Parse throws on any other text.
                            Y = double.Parse(Sheet.Cells[Row, 7].StringValue);

                            Point pt= DravaLor.GeoTrans.LonLat2VWorld(X.Value, Y.Value);
                            X = pt.X;
                            Y = pt.Y;
                        }
                        else
                        {
                            X = null;
                            Y = null;
                        }


                        ProtectTarget Target = new ProtectTarget()
                        { 구분 = 구분, 보호대상 = 종류, 명칭 = 명칭, 갑을종 = 갑을종, 근거 = 근거, 비고 = 비고 };

                        _ProtectTargets.Add(Target);

                        if (X != null)
                            PositionTarget(Target, X.Value, Y.Value);
                        Row++;
                    }
                }
            }
            MessageBox.Show("가져오기가 완료되었습니다.");
        }

        /// <summary>
        /// Writes a header row and then one row per target of SelectedNode, in the same column
        /// layout the import expects. Positions are converted from VWorld to longitude/latitude;
        /// unpositioned targets leave columns 6 and 7 empty. Targets not yet attached by Save are
        /// not part of SelectedNode and so are not written.
        /// </summary>
        private void cmdExport_Click(object sender, RoutedEventArgs e)
        {
            SaveFileDialog Dlg = new SaveFileDialog() { Filter = "보호대상목록파일(*.xls)|*.xls" };

            if (Dlg.ShowDialog().Value == true)
            {
                Workbook wb = new Workbook();
                Worksheet Sheet = wb.Worksheets[0];
                Sheet.Cells[0, 0].PutValue("구분");
                Sheet.Cells[0, 1].PutValue("보호대상");
                Sheet.Cells[0, 2].PutValue("명칭");
                Sheet.Cells[0, 3].PutValue("갑을종");
                Sheet.Cells[0, 4].PutValue("근거");
                Sheet.Cells[0, 5].PutValue("비고");
                Sheet.Cells[0, 6].PutValue("X(경도)");
                Sheet.Cells[0, 7].PutValue("Y(위도)");

                int Row = 1;
                foreach (ProtectTarget Target in SelectedNode.ProtectTargets)
                {
                    int c = 0;
                    Sheet.Cells[Row, c++].PutValue(Target.구분);
                    Sheet.Cells[Row, c++].PutValue(Target.보호대상);
                    Sheet.Cells[Row, c++].PutValue(Target.명칭);
                    Sheet.Cells[Row, c++].PutValue(Target.갑을종);
                    Sheet.Cells[Row, c++].PutValue(Target.근거);
                    Sheet.Cells[Row, c++].PutValue(Target.비고);
                   
                    if (Target.X != null)
                    {
                        Point pt = DravaLor.GeoTrans.VWorld2LonLat(new Point(Target.X.Value, Target.Y.Value));
                        Sheet.Cells[Row, c++].PutValue(pt.X);
                        Sheet.Cells[Row, c++].PutValue(pt.Y);
                    }
                    Row++;
                }
                wb.Save(Dlg.FileName);
                MessageBox.Show("내보내기가 완료되었습니다.");

            }
        }

        private void cmdAddReference_Click(object sender, RoutedEventArgs e)
        {
            long ProjectID = App.Project.아이디;

            // Looks up this project's non-"최악" scenario with the largest 장외거리 among those in use
            // or belonging to an alternative model. When none is found and no in-use scenario
            // exists either, the method stops before opening the dialog.
            Scenario TargetScenario = App.DB.Scenarios.Where(t => t.FacilityModel.EvaluationFacility.Node.프로젝트아이디 == ProjectID && t.구분 != "최악" && (t.사용여부 == true || t.FacilityModel.대안여부 == true) && t.FacilityModel.EvaluationFacility.평가여부 == true).OrderByDescending(t => t.장외거리).FirstOrDefault();

            if(TargetScenario == null)
            {
                if(App.DB.Scenarios.Where(t => t.FacilityModel.EvaluationFacility.Node.프로젝트아이디 == App.Project.아이디 && t.구분 != "최악" && t.사용여부 == true && t.FacilityModel.EvaluationFacility.평가여부 == true).Count() == 0)
                {
                    MessageBox.Show("사업장 주변이 아직 정의되지 않았습니다.\n시나리오 분석 메뉴에서 대상설비의 피해영향범위 평가를 먼저 수행해 주세요.");
                    return;
                }
            }

            ProtectSelectDlg Dlg = new ProtectSelectDlg();
            Dlg.Owner = App.MainWindow;
            bool? Return = Dlg.ShowDialog();
            if (Return.Value)
            {
                foreach(ProtectTarget Target in Dlg.Targets.Where(t => t.Selected))
                {
                    _ProtectTargets.Add(Target);
                    // X and Y are cleared before PositionTarget so that it takes the add-marker
                    // branch and creates the _dicMarker entry. Otherwise it would look up a marker
                    // that was never recorded.
                    double X = Target.X.Value, Y = Target.Y.Value;
                    Target.X = null; Target.Y = null;
                    PositionTarget(Target, X, Y);
                }
                IsDirty = true;
            }
        }

        /// <summary>
        /// Copies the header checkbox state to every target, which is what cmdDelete_Click uses to
        /// select extra rows.
        /// </summary>
        private void chkAll_Checked(object sender, RoutedEventArgs e)
        {
            CheckBox chk = sender as CheckBox;
            foreach (ProtectTarget Target in _ProtectTargets)
                Target.Checked = chk.IsChecked.Value;
        }

        /// <summary>
        /// Fetches the parcel outline at the target's position from a web feature service. The
        /// position is converted to longitude/latitude, the GeoJSON response is read, the first
        /// ring of the first feature is taken and converted back to VWorld, drawn in red and stored
        /// as JSON in 영역. The previously drawn polygon is removed before the request, so when no
        /// feature is found the map shows none while 영역 keeps its old value.
        /// </summary>
        private void cmdSetBound_Click(object sender, RoutedEventArgs e)
        {
            Button cmd = sender as Button;
            ProtectTarget Target = cmd.DataContext as ProtectTarget;

            if(Target.X == null)
            {
                MessageBox.Show("경계선 지정은 위치가 지정된 상태에서만 수행 가능합니다.");
                return;
            }

            if (_TargetBoundary != null)
            {
                _Helper.RemoveVector("vectorLayer", _TargetBoundary);
                _TargetBoundary = null;
            }
            Point pt = GeoTrans.VWorld2LonLat(Target.X.Value, Target.Y.Value);

            string URL = string.Format("https://m.map.naver.com/wfs/stargate?request=pointToFeatures&version=1.0&sourcecrs=epsg%3A4326&targetcrs=epsg%3A4326&order=jibun&output=geojson&coords={0}%2C{1}", pt.X, pt.Y);
            URL = string.Format("https://m.map.naver.com/wfs/stargate?request=pointToFeatures&version=1.0&sourcecrs=epsg%3A4326&targetcrs=epsg%3A4326&order=jibun&output=geojson&coords={0}%2C{1}", pt.X, pt.Y);

            string Resp = WebReq.Request(URL);
            ObjectBound Root = JsonConvert.DeserializeObject<ObjectBound>(Resp);
            if (Root?.features == null || Root.features.Length == 0)
            {
                MessageBox.Show("해당 위치의 경계선 정보를 찾을 수 없습니다.");
                return;
            }

            Point[] Pts = Util.GetPointsFromJArray((Root.features[0].geometry.coordinates as JArray).First as JArray);
            Pts = GeoTrans.LonLat2VWorld(Pts);

            _TargetBoundary = Guid.NewGuid().ToString();
            _Helper.AddPolygon("vectorLayer", _TargetBoundary, Pts, Colors.Red, 2, Colors.Red, 0);

            Resp = JsonConvert.SerializeObject(Pts);
            Target.영역 = Resp;
        }

        private void cmdArrow_Click(object sender, RoutedEventArgs e)
        {
            _Helper.SetMode(MapMode.None);
        }


        /// <summary>
        /// Arms Draw mode for the area chosen by chkMode; the finished shape arrives in
        /// _Helper_GeometryFinish. If that area is already set, the user is asked first; on Yes the
        /// old polygon is removed and the stored value cleared, and on No draw mode is not entered.
        /// </summary>
        private void cmdBound_Click(object sender, RoutedEventArgs e)
        {
            ProtectTarget Target = gvTarget.SelectedItem as ProtectTarget;
            if(Target == null)
            {
                MessageBox.Show("경계선 지정을 원하시는 보호대상을 먼저 선택해 주세요");
                return;
            }

            if (chkMode.IsChecked == false && Target.영역 != null)
            {
                if(MessageBox.Show("해당 보호대상의 영역이 이미 설정되어 있습니다. 다시 설정하시겠습니까?", "주의", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    if (_TargetBoundary != null)
                    {
                        _Helper.RemoveVector("vectorLayer", _TargetBoundary);
                    }
              
                    Target.영역 = null;
              
                    _Helper.SetMode(MapMode.Draw);

                }
            }
            else if (chkMode.IsChecked == true && Target.건물영역 != null)
            {
                if (MessageBox.Show("해당 보호대상 건물영역이 이미 설정되어 있습니다. 다시 설정하시겠습니까?", "주의", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    if (_BuildingBoundary != null)
                    {
                        _Helper.RemoveVector("vectorLayer", _BuildingBoundary);
                    }

                    Target.건물영역 = null;
                    _Helper.SetMode(MapMode.Draw);
                }
            }
            else
                _Helper.SetMode(MapMode.Draw);
        }

        private void cmdLocationSearch_Click(object sender, RoutedEventArgs e)
        {
            // Shows the dialog built in the constructor, modelessly, so the map stays usable while
            // the dialog is open.
            _LocationDlg.Show();
        }
   

        /// <summary>
        /// The stored area is cleared only while a polygon id for it is held, that is, while it is
        /// drawn for the selected target, and only in the mode chkMode selects.
        /// </summary>
        private void cmdDeleteBound_Click(object sender, RoutedEventArgs e)
        {
            ProtectTarget Target = gvTarget.SelectedItem as ProtectTarget;
            if (Target == null)
            {
                MessageBox.Show("경계선 삭제를 원하는 보호대상을 먼저 선택해 주세요");
                return;
            }

            if (chkMode.IsChecked == false)
            {
                if(MessageBox.Show("선택된 보호대상 경계선을 삭제하시겠습니까", "질문", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {

                    if (_TargetBoundary != null)
                    {
                        _Helper.RemoveVector("vectorLayer", _TargetBoundary);
                        _TargetBoundary = null;
                        Target.영역 = null;
                    }
                }
            }
            else
            {
                if(MessageBox.Show("선택된 보호대상 건물 경계선을 삭제하시겠습니까", "질문", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {

                    if (_BuildingBoundary != null)
                    {
                        _Helper.RemoveVector("vectorLayer", _BuildingBoundary);
                        _BuildingBoundary = null;
                        Target.건물영역 = null;
                    }
                }
            }
        }

        /// <summary>
        /// Requires 건물영역 to be set, then opens ProtectFacilityDistDlg modally for the row's target.
        /// </summary>
        private void cmdDistance_Click(object sender, RoutedEventArgs e)
        {
            Button cmd = sender as Button;
            ProtectTarget Target = cmd.DataContext as ProtectTarget;

            if(Target.건물영역== null)
            {
                MessageBox.Show("선택된 보호대상 건물외벽과 대상설비간 이격거리를 측정하기 위해서 먼저 보호대상의  건물 외곽선을 설정하십시요");
                return;
            }

            ProtectFacilityDistDlg Dlg = new ProtectFacilityDistDlg();
            Dlg.Target = Target;
            Dlg.Owner = App.MainWindow;
            Dlg.ShowDialog();
            
        }

        /// <summary>
        /// Redraws the selected target's polygon for the new mode by calling
        /// gvTarget_SelectionChanged with a null e, so the map keeps its position, then updates the
        /// tooltip.
        /// </summary>
        private void chkMode_Checked(object sender, RoutedEventArgs e)
        {
            gvTarget_SelectionChanged(gvTarget, null);
            if (chkMode.IsChecked == true)
                chkMode.ToolTip = "보호대상 건물외벽 모드";
            else
                chkMode.ToolTip = "보호대상 경계선 모드";
                
        }
    }
}

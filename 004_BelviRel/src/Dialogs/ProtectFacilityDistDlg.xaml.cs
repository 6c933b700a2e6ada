/*
 * Lists the evaluation facilities of the current project's ANALYSYS node, sorted by their distance
 * to Target's building outline, and draws the selected one on a web map. On load, a ScriptHelper
 * becomes the WebBrowser's scripting object and the map page opens. BrowserReady then centres the
 * map, and MapInit draws the project area and the target outline. Each search finds, for every
 * facility, the nearest point on the outline and stores the distance to it minus the facility
 * radius. Target must be set before the window loads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using DB;
using DravaLor;
using BelviRel.Wrapper;

namespace BelviRel.Dialogs
{
    /// <summary>
    /// ProtectFacilityDistDlg.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class ProtectFacilityDistDlg : Window
    {
        public ProtectTarget Target {get;set;}

        ScriptHelper _Helper;
        /// <summary>
        /// These dynamic handles come from the helper and are kept so the previous marker and line
        /// can be removed when the selection changes.
        /// </summary>
        dynamic _FacilityMarker = null;
        dynamic _Line = null;

        public ProtectFacilityDistDlg()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(ProtectFacilityDistDlg_Loaded);
        }

        void ProtectFacilityDistDlg_Loaded(object sender, RoutedEventArgs e)
        {
            _Helper = new ScriptHelper(wbMain);
            _Helper.BrowserReady += new EventHandler<EventArgs>(_Helper_BrowserReady);
            _Helper.MapInit += new EventHandler<EventArgs>(_Helper_MapInit);

            wbMain.ObjectForScripting = _Helper;
            wbMain.Navigate(App.MapURL);

            // The list is filled straight away, without waiting for the map to become ready.
            cmdSearch_Click(cmdSearch, null);
        }

        void _Helper_MapInit(object sender, EventArgs e)
        {
            // The project area gets a 0.2 fill opacity; the target outline below has zero fill, so
            // only its border shows.
            if (App.Project.영역 != null)
                _Helper.AddPolygon(
                    Util.GetPointsFromString(App.Project.영역),
                    Colors.Red, 2, Colors.Gold,
                    0.2);

            _Helper.AddPolygon(
                Util.GetPointsFromString(Target.건물영역),
                Colors.White, 2, Colors.Gold,
                0.0);
        }

        void _Helper_BrowserReady(object sender, EventArgs e)
        {
            if (App.Project.영역 != null)
            {
                var p = Util.GetPolygonCenter(Util.GetPointsFromString(App.Project.영역));//지역영역중앙점
                // Whenever 영역 is set, 줌레벨 must have a value, or .Value throws.
                _Helper.InitMap(p.X, p.Y, App.Project.줌레벨.Value);

            }
            else
                _Helper.InitMap(14230740.17720400, 4329923.311044, 8);
        }

        private void gvMain_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            EvaluationFacility EF = gvMain.SelectedItem as EvaluationFacility;

            // The marker and the line are created as a pair, so both are removed together before
            // the new selection is drawn.
            if (_FacilityMarker != null)
            {
                _Helper.RemoveMarker(_FacilityMarker);
                _Helper.RemoveVector(_Line);
                _FacilityMarker = null;
            }

            if (EF == null)
                return;

            // CrossPoint is the nearest outline point that cmdSearch_Click computed for this
            // facility.
            _Line = _Helper.AddLine(new Point(EF.X.Value,EF.Y.Value), EF.CrossPoint , Colors.Yellow,2);
            _FacilityMarker = _Helper.AddMarker(EF.X.Value,EF.Y.Value, "FACILITY", EF.기기명, "./Images/Marker.png", 16, 16, -20);
        }

        private void cmdSearch_Click(object sender, RoutedEventArgs e)
        {
            Project P = App.Project;
            // Single throws unless the project has exactly one ANALYSYS node.
            long ID = App.DB.Nodes.Single(t => t.노드타입 == "ANALYSYS" && t.프로젝트아이디 ==  P.아이디).아이디;
            string Name = txtSearch.Text.Trim();

            // Empty search text keeps every facility of the node.
            List<EvaluationFacility> Facilities = App.DB.EvaluationFacilities.Where(t => t.노드아이디 == ID && (Name == "" || t.기기명.Contains(Name))).ToList();

            foreach (EvaluationFacility F in Facilities)
            {
                var Temp = Geometry.GetDistFromPolygon(Util.GetPointsFromString(Target.건물영역),
                    new Point(F.X.Value, F.Y.Value));

                double BX = Temp.pb.X;
                double BY = Temp.pb.Y;
                // A facility with no radius is measured from its point alone.
                double Radius = (F.설비반경.HasValue == false ? 0 : F.설비반경.Value);

                double Dist = GeoTrans.GetVWorldDistance(F.X.Value, F.Y.Value, BX, BY);
                                
                F.CrossPoint = new Point(BX, BY);

                // For example, a measured distance of 120 with 설비반경 15 gives Dist 105. The value
                // goes negative when the radius exceeds the distance.
                Dist = Dist - Radius;
                F.Dist = Dist;
            }

            // Sorting happens in memory on the Dist values computed above.
            gvMain.ItemsSource = Facilities.OrderBy(t => t.Dist);
        }

        private void cmdOK_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}

/*
 * Shows the site on a web map and manages the project's "총괄" consequence comparisons. OnInitPage
 * loads the map page into wbMain through ScriptHelper. BrowserReady centers the map on the site
 * area, and MapInit starts a one-shot timer that draws the site polygon and loads saved
 * comparisons into the grid. Adding a comparison builds an impact polygon from the union of
 * worst-case circles around every facility and saves it. Editing opens a dialog, and deleting
 * removes a comparison after confirmation.
 */
using DB;
using Microsoft.Web.WebView2.Wpf;
using Newtonsoft.Json;
using QuaveTec;
using BelviRel.Dialogs;
using BelviRel.Wrapper;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.SQLite;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;

namespace BelviRel.Pages.MenuPages
{
    /// <summary>
    /// TotalComparePage.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class TotalComparePage : BaseMenuPage
    {
        /// <summary>
        /// Bound to gvCompare, and changed together with the database so the grid updates without
        /// reloading.
        /// </summary>
        private ObservableCollection<ConsequenceCompare> _lstCompare = new ObservableCollection<ConsequenceCompare>();
        private ScriptHelper _Helper;
        private DispatcherTimer _Timer = new DispatcherTimer();
        private object _TotalCompare = null;

        public TotalComparePage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 페이지를 초기화할 때 발생합니다.
        /// </summary>
        public override void OnInitPage()
        {
            // With no network, no ScriptHelper is created and MapInit never fires, so the timer
            // never starts.
            if (!Util.CheckNet())
                System.Windows.MessageBox.Show("인터넷이 연결되지 않은 상태에서는 지도관련 기능을 사용할 수 없습니다.\n인터넷 연결을 확인해 주세요");
            else
            {
                this.BeginIndicator("지도를 가져오고 있습니다", this.wbMain);
                _Helper = new ScriptHelper(this.wbMain);
                this._Helper.BrowserReady += _Helper_BrowserReady;
                this._Helper.MapInit += _Helper_MapInit;
                // Handlers and the scripting object are set before Navigate so they are in place
                // when the page calls back.
                this.wbMain.ObjectForScripting = _Helper;
                this.wbMain.Navigate(App.MapURL);
            }
            this._Timer.Tick += _Timer_Tick;
        }

        private void _Helper_MapInit(object sender, EventArgs e)
        {
            this.EndIndicator(this.wbMain);
            // A 1 ms interval moves the drawing and loading into a later tick, after this handler
            // returns.
            _Timer.Interval = new TimeSpan(0, 0, 0, 0, 1);
            _Timer.Start();
        }

        private void _Helper_BrowserReady(object sender, EventArgs e)
        {
            if (App.Project.영역 != null)
            {
                // Centers the map on the center of the site polygon parsed from 영역, at the stored
                // zoom level.
                var ori = Util.GetPolygonCenter(Util.GetPointsFromString(App.Project.영역));
                this._Helper.InitMap(ori.X, ori.Y, App.Project.줌레벨.Value);
            }
            else
                System.Windows.MessageBox.Show("사업장 영역이 설정되지 않았습니다. 영역을 먼저 설장해 주세요.");
        }

        private void _Timer_Tick(object sender, EventArgs e)
        {
            // Stopped first so the tick runs only once.
            this._Timer.Stop();
            if (App.Project.영역 != null)
                _Helper.AddPolygon(Util.GetPointsFromString(App.Project.영역), Colors.Red, 2, Colors.Gold, 0.2);

            // Only comparisons of type "총괄" for the current project are loaded.
            var compares = from t in App.DB.ConsequenceCompares
                           where t.보고서아이디 == App.Project.아이디 && t.타입 == "총괄"
                           select t;

            foreach (var compare in compares)
                this._lstCompare.Add(compare);
            this.gvCompare.ItemsSource = this._lstCompare;
        }

        private void cmdAddCompare_Click(object sender, RoutedEventArgs e)
        {
            AddCompareDlg dlg = new AddCompareDlg();
            dlg.Owner = App.MainWindow;
            if (dlg.ShowDialog() == true) {
                var helper = new MergePathHelper();

                // 시설물별로 모델의 최대거리를 원으로 만들어 준다.
                var evproject = App.DB.EvaluationFacilities.Where(t => t.Node.Parent.Parent.아이디 == App.Project.아이디).ToList();
                foreach (var facility in evproject) {
                    // Only models marked 사용여부 count, and those with no worst-case distance are
                    // skipped.
                    foreach (var evmodel in facility.FacilityModels.Where(t => t.사용여부)) {
                        if (evmodel.최악조건거리.HasValue) {
                            // The facility point is moved into UTM so the radius applies there,
                            // e.g. a distance of 100 gives a circle of radius 115.
                            var loc = DravaLor.GeoTrans.VWorld2UTM(facility.X.Value, facility.Y.Value);
                            helper.AddCircle(loc, evmodel.최악조건거리.Value + 15);
                        }
                    }
                }

                // The union merges overlapping circles; separate groups stay as separate point
                // arrays, and each one is converted back to map coordinates.
                var points = helper.GetPoints(System.Windows.Media.GeometryCombineMode.Union);
                var dstPoints = new List<System.Windows.Point[]>();
                foreach (var pts in points) {
                    var dstPts = DravaLor.GeoTrans.UTM2VWorld(pts);
                    dstPoints.Add(dstPts);
                }
                // Stored as a JSON array of point arrays.
                var strPolygon = JsonConvert.SerializeObject(dstPoints);

                // ChangeReport2 reads the site's total range before the change from these two.
                var compare = new ConsequenceCompare() { 보고서아이디 = App.Project.아이디, 제목 = dlg.Name, 날짜 = dlg.Date, 타입 = "총괄", 독성대안총괄영향범위 = strPolygon, 화재폭발대안총괄영향범위 = strPolygon };

                // Added to the grid list and the context, then saved.
                this._lstCompare.Add(compare);
                App.DB.ConsequenceCompares.AddObject(compare);
                App.DB.SaveChanges();
            }
        }

        private void cmdEdit_Click(object sender, RoutedEventArgs e) {
            var btn = sender as Button;
            // The clicked button's DataContext is the comparison in that row.
            var someCompare = btn.DataContext as ConsequenceCompare;

            TotalCompareDlg dlg = new TotalCompareDlg() { Compare = someCompare };
            dlg.Owner = App.MainWindow;
            // The dialog's result triggers nothing further here.
            if (dlg.ShowDialog() == true) { 
            } else
                return;            
        }

        private void cmdDelete_Click(object sender, RoutedEventArgs e)
        {
            var btn = sender as Button;
            var total = btn.DataContext as ConsequenceCompare;

            if (System.Windows.MessageBox.Show("선택된 변경재출평가건을 정말 삭제하시겠습니까?", "주의", System.Windows.MessageBoxButton.OKCancel) == System.Windows.MessageBoxResult.OK)
            {
                // Deleted from the context and removed from the grid, then saved, only after the
                // user confirms.
                App.DB.ConsequenceCompares.DeleteObject(total);
                this._lstCompare.Remove(total);
                App.DB.SaveChanges();
            }
        }

        private void gvCompare_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {

        }
    }
}

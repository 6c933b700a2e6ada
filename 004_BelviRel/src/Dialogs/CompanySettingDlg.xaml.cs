/*
 * Provides the company settings window: a general-info tab bound to the first company row, a web
 * map hosted in wbMain through ScriptHelper, a place search, the company boundary polygon and a
 * grid of accident-material quantities. On Loaded the helper is created, its events are wired and
 * the map page is loaded. BrowserReady then calls InitMap, centred on the saved boundary if there
 * is one. MapInit draws the saved boundary, and a finished drawing stores new points as JSON in
 * App.Company.Bound. OK refuses to close until a boundary exists, then saves. Cancel reloads the
 * edited entities from the database, and every quantity edit recomputes the material flags and the
 * result text.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using System.Net;
using BelviRel.Wrapper;
using Microsoft.Win32;
using Newtonsoft.Json;

namespace BelviRel.Dialogs
{
    /// <summary>
    /// CompanySettingDlg.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class CompanySettingDlg : Window
    {
        /// <summary>
        /// Created in the Loaded handler, so every other handler that uses it assumes Loaded has
        /// already run.
        /// </summary>
        private ScriptHelper _Helper;
        /// <summary>
        /// Temporary marker for the selected search result; null when none is shown.
        /// </summary>
        private dynamic _SelectMarker = null;
        /// <summary>
        /// Kept so that cmdBound_Click can remove the drawn boundary before a new one is drawn.
        /// </summary>
        private dynamic _BoundPolygon = null;
        /// <summary>
        /// Set to true only after MapInit finishes; cmdOK_Click reads the map's zoom level only
        /// when this is true.
        /// </summary>
        private bool _IsMapInit = false;
        /// <summary>
        /// Company base marker; any earlier one is removed before it is replaced.
        /// </summary>
        private dynamic _ProjectMarker = null;

        public CompanySettingDlg()
        {
            InitializeComponent();

            // First() throws if the Companies table has no rows.
            this.tab일반정보.DataContext = App.DB.Companies.First();
            this.Loaded += new RoutedEventHandler(CompanySettingDlg_Loaded);
        }

        private void CompanySettingDlg_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                _Helper = new ScriptHelper(this.wbMain);

                _Helper.BrowserReady += new EventHandler<EventArgs>(_Helper_BrowserReady);
                _Helper.MapInit += new EventHandler<EventArgs>(_Helper_MapInit);
                _Helper.MapClick += new EventHandler<MapClickEventArgs>(_Helper_MapClick);
                _Helper.MouseDown += new EventHandler<MouseButtonExEventArgs>(_Helper_MouseDown);
                _Helper.GeomeryFinish += new EventHandler<GeometryEventArgs>(_Helper_GeomeryFinish);
                // Handlers and ObjectForScripting are set before Navigate, so script calls from
                // the loaded page reach this helper.
                this.wbMain.ObjectForScripting = _Helper;
                this.wbMain.Navigate(App.MapURL);

                // The grid is ordered by 아이디, the same order SetAccidentMaterialResult uses for
                // its result lines.
                this.gvMaterial.ItemsSource = App.DB.AccidentMaterials.OrderBy(t => t.아이디);
            }
            catch (Exception Err)
            {
                MessageBox.Show(Err.Message + "\n이 메세지를 캡처하여 개발 담당자에게 문의하십시요!CompanySettingDlg_Loaded");
            }
        }

        private void _Helper_GeomeryFinish(object sender, GeometryEventArgs e)
        {
            // Red outline of width 2 with gold fill at 0.2, the same style MapInit uses. The
            // points are saved as JSON, which Util.GetPointsFromString later parses back.
            this._BoundPolygon = _Helper.AddPolygon(e.Points, Colors.Red, 2, Colors.Gold, 0.2);
            App.Company.Bound = JsonConvert.SerializeObject(e.Points);
        }

        private void _Helper_MapInit(object sender, EventArgs e)
        {
            try
            {
                // With no saved boundary nothing is drawn, but the map is still marked as
                // initialised.
                if (App.Company.Bound != null)
                    _BoundPolygon = _Helper.AddPolygon(Util.GetPointsFromString(App.Company.Bound), Colors.Red, 2, Colors.Gold, 0.2);

                _IsMapInit = true;
            }
            catch (Exception Err)
            {
                MessageBox.Show(Err.Message + "\n이 메세지를 캡처하여 개발 담당자에게 문의하십시요!_Helper_MapInit");
            }
        }

        private void mnuCompany_Click(object sender, RoutedEventArgs e)
        {
            MenuItem mnuCommand = sender as MenuItem;
            // Dispatches on the menu header text, and only "반경내인구수" is matched. Any other header
            // does nothing.
            switch (mnuCommand.Header as String)
            {
                case "반경내인구수":
                    SetCircle();
                    break;
            }
        }

        private void SetCircle()
        {
        }

        private void _Helper_BrowserReady(object sender, EventArgs e)
        {
            try
            {
                Point[] points = null;
                if (App.Company.Bound != null)
                    points = Util.GetPointsFromString(App.Company.Bound);

                // With a saved boundary, the map is centred on the polygon's centre at the saved
                // zoom. ZoomLevel.Value requires ZoomLevel to have a value.
                if (points != null)
                {
                    Point center = Util.GetPolygonCenter(points);
                    _Helper.InitMap(center.X, center.Y, App.Company.ZoomLevel.Value);
                }
                else
                    _Helper.InitMap(14230740.17720400, 4329923.311044, 8);
            }
            catch (Exception Err)
            {
                MessageBox.Show(Err.Message + "\n이 메세지를 캡처하여 개발 담당자에게 문의하십시요!_Helper_BrowserReady");
            }
        }

        private void _Helper_MouseDown(object sender, MouseButtonExEventArgs e)
        {
        }

        private void _Helper_MapClick(object sender, MapClickEventArgs e)
        {
        }

        private void cmdSearch_Click(object sender, RoutedEventArgs e)
        {
            LocationSearchDlg.Search(txtSearch, cbbType, gvSearch);
        }

        private void gvSearch_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            LIST data = gvSearch.SelectedItem as LIST;

            // The selection becomes null when it is cleared, so there is nothing to move to.
            if (data == null)
                return;

            // Moves the map to the result while keeping the current zoom level.
            _Helper.MoveTo(data.xpos, data.ypos, _Helper.GetZoomeLevel());
            if (_SelectMarker != null)
            {
                _Helper.ClearMarkers();
                _SelectMarker = _Helper.AddMarker(data.xpos, data.ypos, "TEMPMARKER", "", "", 16, 16, 0);
            }
            else
            {
                _SelectMarker = _Helper.AddMarker(data.xpos, data.ypos, "TEMPMARKER", "", "", 16, 16, 0);
            }
        }

        private void cmdSetLocation_Click(object sender, RoutedEventArgs e)
        {
            Button cmd = sender as Button;
            // The button's DataContext is the search-result row it belongs to.
            LIST data = cmd.DataContext as LIST;

            if (MessageBox.Show("현 위치를 사업장 위치로 지정하시겠습니까?", "질문", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                if (_ProjectMarker != null)
                    _Helper.RemoveMarker(_ProjectMarker);

                _ProjectMarker = _Helper.AddMarker(data.xpos, data.ypos, "BASEMARKER", "", "./Images/Base.png", 16, 16, 0);
                // Only App.Company is updated here; the new position reaches the database when OK
                // calls SaveChanges.
                App.Company.X = data.xpos;
                App.Company.Y = data.ypos;

                // The temporary search marker is removed once the location is confirmed.
                _Helper.RemoveMarker(_SelectMarker);
                _SelectMarker = null;

                MessageBox.Show("현재 위치가 사업장 위치로 지정되었습니다.");
            }
        }

        private void cmdPop_Click(object sender, RoutedEventArgs e)
        {
        }

        private void cmdArrow_Click(object sender, RoutedEventArgs e)
        {
            _Helper.SetMode(MAPMODE.NORMAL);
        }

        private void cmdBound_Click(object sender, RoutedEventArgs e)
        {
            // Redrawing needs confirmation. The old polygon is removed, Bound is cleared and
            // drawing mode starts; _Helper_GeomeryFinish stores the new points. If no drawing
            // finishes, Bound stays null and OK will refuse to close.
            if (App.Company.Bound != null)
            {
                if (MessageBox.Show("사업체 영역이 이미 설정되어 있습니다. 다시 설정하시겠습니까?", "주의", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    if (_BoundPolygon != null)
                    {
                        _Helper.RemoveVector(_BoundPolygon);
                    }

                    App.Company.Bound = null;
                    _Helper.SetMode(MAPMODE.DRAWING);
                }
            }
            else
            {
                _Helper.SetMode(MAPMODE.DRAWING);
            }
        }

        private void cmdOK_Click(object sender, RoutedEventArgs e)
        {
            // A boundary is required, so OK does nothing else until one has been drawn.
            if (App.Company.Bound == null)
            {
                MessageBox.Show("사업장 영역은 반드시 설정되야 합니다. 사업장 영역을 설정하세요!");
                return;
            }

            // Before the map has initialised, the previously stored zoom level is kept.
            if (_IsMapInit)
                App.Company.ZoomLevel = _Helper.GetZoomeLevel();

            // HCCSInfo.Save runs before SaveChanges, and DialogResult true closes the window.
            HCCSInfo.Save();
            App.DB.SaveChanges();
            this.DialogResult = true;
        }

        private void cmdCancel_Click(object sender, RoutedEventArgs e)
        {
            // StoreWins reloads the company, the hazard info rows and the accident-material
            // quantities from the database, discarding edits made in this dialog.
            App.DB.Refresh(System.Data.Objects.RefreshMode.StoreWins, App.Company);
            App.DB.Refresh(System.Data.Objects.RefreshMode.StoreWins, App.DB.HCSInfos);
            App.DB.Refresh(System.Data.Objects.RefreshMode.StoreWins, App.DB.HCSInfoImages);
            App.DB.Refresh(System.Data.Objects.RefreshMode.StoreWins, App.DB.AccidentMaterials);

            // Setting DialogResult to false closes the window.
            this.DialogResult = false;
        }

        private void txtValue_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Only the last character of the input is tested: typing "7" is accepted and typing
            // "a" is blocked.
            if (!Char.IsDigit(e.Text[e.Text.Length - 1]))
            {
                e.Handled = true;
            }
        }
        private void txtValue_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox txtValue = sender as TextBox;

            DB.AccidentMaterial material = txtValue.DataContext as DB.AccidentMaterial;
            // An emptied box sets the quantity it is bound to (chosen by the box's name) to null.
            if (txtValue.Text == "")
            {
                switch ((txtValue as TextBox).Name)
                {
                    case "txtUse":
                        material.사용수량 = null;
                        break;
                    case "txtStorage":
                        material.저장수량 = null;
                        break;
                }
            }

            // The flag is true when either quantity is at or above its 기준 value. For example, 사용수량
            // 50 with 기준사용수량 50 sets it. 사용수량 40 with 저장수량 null leaves it false.
            material.AccidentCheck = false;
            if (material.사용수량 != null && material.사용수량 >= material.기준사용수량)
                material.AccidentCheck = true;
            if (material.저장수량 != null && material.저장수량 >= material.기준저장수량)
                material.AccidentCheck = true;

            SetAccidentMaterialResult();
        }

        private void SetAccidentMaterialResult()
        {
            // ToArray loads the materials first, so the AccidentCheck filter runs in memory.
            var data = App.DB.AccidentMaterials.ToArray().Where(t => t.AccidentCheck == true).OrderBy(t => t.아이디);
            // With no flagged material a single message is shown; otherwise there is one line per
            // flagged material followed by a closing line.
            if (data.Count() == 0)
            {
                txtResult.Text = "현 사업장은 위해관리계획 대상이 아님니다";
            }
            else
            {
                txtResult.Text = "";                
                foreach (var item in data)
                {
                    txtResult.Text += string.Format("{0}의 사용수량 혹은 저장수량이 기준을 초과하였습니다.\r\n", item.사고대비물질);
                }
                txtResult.Text += "\r\n현 사업장은 위해관리계획 대상입니다.";
            }
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Handled stops the Return key from being processed further before the search
                // runs.
                e.Handled = true;
                cmdSearch_Click(cmdSearch, null);
            }
        }
    }
}

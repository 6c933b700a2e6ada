/*
 * Manages the facilities of one change submission (Compare): the user can add, import, copy, edit
 * and delete them, evaluate them with the project's weather data, and see impact radii drawn on a
 * web map. When the dialog loads, it checks the network, then navigates the WebBrowser to the map
 * page through ScriptHelper. BrowserReady centres the map on the project area, and MapInit starts
 * a one-shot timer whose tick fills _lstChange from App.DB. All edits stay pending in the shared
 * App.DB context until OK adds the new rows and saves, or Cancel throws the changes away. Circles
 * and the marker are tracked in object fields, so each redraw first removes the earlier shape.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using ConsequenceModule;
using BelviRel.Etc;
using DB;
using System.Collections.ObjectModel;
using System.Data.Objects;
using System.Data;
using Telerik.Windows.Controls;
using System.Windows.Threading;


namespace BelviRel.Dialogs
{
    public partial class TotalCompareDlg : Window
    {
        /// <summary>
        /// Must be set before the map initialises, since the timer tick and every add, copy and
        /// import read its 아이디 to tag facilities.
        /// </summary>
        public ConsequenceCompare Compare { get; set; }
        /// <summary>
        /// Working list bound to gvChange; it holds both tracked, stored facilities and new ones
        /// whose 아이디 is still 0 until OK.
        /// </summary>
        private ObservableCollection<EvaluationFacility> _lstChange = new ObservableCollection<EvaluationFacility>();

        /// <summary>
        /// Stays null when the network check fails, so every map-drawing method returns early on
        /// it.
        /// </summary>
        private BelviRel.Wrapper.ScriptHelper _Helper;
        private DispatcherTimer _Timer = new DispatcherTimer();

        /// <summary>
        /// Handles returned by the helper, kept so the earlier shape can be removed before a new
        /// one is drawn.
        /// </summary>
        private Object _Marker = null;
        private Object _WorstCircle = null;
        private Object _AltCircle = null; 
        private Object _ChangeCircle = null;

        /// <summary>
        /// cmdAddNew creates one FacilityModel per entry, in this order.
        /// </summary>
        static ModelType[] Models = { ModelType.Toxic, ModelType.BLEVE, ModelType.Poolfire, ModelType.Jetfire, ModelType.VCE };

        public TotalCompareDlg()
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(TotalCompareDlg_Loaded);
        }

        private void TotalCompareDlg_Loaded(object sender, RoutedEventArgs e)
        {
            // Without a network the browser is never navigated; the tick handler is still
            // attached, but the timer only starts from MapInit, so the list stays empty.
            if( Util.CheckNet() ==false )
                MessageBox.Show("인터넷이 연결되지 않은 상태에서는 지도관련 기능을 사용할 수 없습니다.\n인터넷 연결을 확인해 주세요");
            else
            {
                // Hides the browser until MapInit calls EndIndicator.
                BeginIndicator("지도를 가져오고 있습니다", wbMain);
                _Helper = new BelviRel.Wrapper.ScriptHelper(wbMain);
                _Helper.BrowserReady += new EventHandler<EventArgs>(_Helper_BrowserReady);
                _Helper.MapInit += new EventHandler<EventArgs>(_Helper_MapInit);

                // The scripting object is set before Navigate so the page can raise the helper's
                // events from its first load.
                wbMain.ObjectForScripting = _Helper;
                wbMain.Navigate(App.MapURL);
            }
            _Timer.Tick += new EventHandler(_Timer_Tick);
            
        }

        private void _Helper_MapInit(object sender, EventArgs e)
        {
            EndIndicator(wbMain);
            // A 1 ms interval defers loading the list to the dispatcher, after this handler has
            // returned.
            _Timer.Interval = new TimeSpan(0, 0, 0, 0, 1);
            _Timer.Start();
        }

        private void _Helper_BrowserReady(object sender, EventArgs e)
        {
            if (App.Project.영역 != null)
            {
                // The map is centred on the polygon parsed from 영역; 줌레벨 is read with .Value, so it
                // must hold a value whenever 영역 is set.
                Point ps = Util.GetPolygonCenter(Util.GetPointsFromString(App.Project.영역));
                _Helper.InitMap(ps.X, ps.Y, App.Project.줌레벨.Value);
            }
            else
                MessageBox.Show("사업장 영역이 설정되지 않았습니다. 영역을 먼저 설장해 주세요.");

        }

        void _Timer_Tick(object sender, EventArgs e)
        {
            // Stopped first so the tick runs once; otherwise the same facilities would be added
            // again on every tick.
            _Timer.Stop();

            //대상설비에서 총괄 가져오기
            foreach( EvaluationFacility c in from t in App.DB.EvaluationFacilities where t.변경제출아이디 == this.Compare.아이디 select t )
            {
                _lstChange.Add( c );
            }
            // Binding the ObservableCollection itself lets later Add and Remove calls show in the
            // grid without rebinding.
            gvChange.ItemsSource = _lstChange;
            

        }

        private void cmdEdit_Click(object sender, RoutedEventArgs e)
        {
            Button cmd = sender as Button;
            EvaluationFacility Facility = cmd.DataContext as EvaluationFacility;

            DataGrid grid = gvChange;

            AddEvaluationFacilityDlg dlg = new AddEvaluationFacilityDlg();
            dlg.Owner = App.MainWindow;
            dlg.Facility = Facility;
            dlg.rdContentHeight.Height = new GridLength(630);
            if (dlg.ShowDialog() != true)
            {
                // On cancel, a stored facility is reloaded from the database (StoreWins), dropping
                // the dialog's edits; a new facility (아이디 0) has no stored row, so it is left as
                // the dialog left it.
                if (Facility.아이디 != 0) ((ObjectContext)App.DB).Refresh(RefreshMode.StoreWins, Facility);
                return;
            }

            // Geometry is recomputed from the dialog's values before the models are reset.
            BelviRel.Etc.EvalutionHelper.SetFacilityGeometry(Facility);

            // Every model is switched on or off by the dialog's choice. Each one has its earlier
            // results and scenario flags cleared, so old radii are never shown for new inputs.
            foreach( FacilityModel m in Facility.FacilityModels)
            {
                m.사용여부 = dlg.SeletedModels.Contains(m.모델형태);
                m.대안여부 = false;
                m.대안거리 = null;
                m.대안누출률 = null;
                m.대안조건반경 = null;
                m.최악조건거리 = null;
                foreach (Scenario s in m.Scenarios)
                    s.사용여부 = false;
                

            }

            Facility.UpdateMaterial();

            // Re-reads the grid rows so the edited values appear.
            grid.Items.Refresh();

            gvFacility_SelectionChanged(null, null);
            
            // Marks the facility as needing evaluation, then rebinds gvModel to its used models
            // and moves the marker through the gvChange selection.
            Facility.평가여부 = false;
            gvFacility_SelectionChanged(gvChange, null);
        }

        private void cmdCopy_Click(object sender, RoutedEventArgs e)
        {
            Button cmd = sender as Button;
            EvaluationFacility Facility = cmd.DataContext as EvaluationFacility;

            // As EvaluationPage copies a facility: a renamed copy, here of this submission, stored
            // on OK like the added ones.
            EvaluationFacility sub = BelviRel.Etc.Util.CopyFacility(Facility);
            sub.기기명 = Facility.기기명 + "-복사본";
            sub.Material = Facility.Material;
            // The copy keeps the source's 변경타입, unlike import, which always sets "변경".
            sub.변경제출아이디 = this.Compare.아이디;
            sub.변경타입 = Facility.변경타입;
            _lstChange.Add(sub);
        }

        private void cmdDelete_Click(object sender, RoutedEventArgs e)
        {
            Button cmd = sender as Button;
            EvaluationFacility Selected = cmd.DataContext as EvaluationFacility;

            ObservableCollection<EvaluationFacility> Sources = _lstChange;
            // Deletes every checked row plus the clicked one, even when it is unchecked; the list
            // is built before the confirmation.
            List<EvaluationFacility> lstDel = Sources.Where(t => t.Selected || t == Selected).ToList<EvaluationFacility>();

            if (MessageBox.Show("선택된 대상설비를 정말 삭제하시겠습니까?", "주의", MessageBoxButton.OKCancel) != MessageBoxResult.OK) return;

            foreach (EvaluationFacility f in lstDel)
            {
                SingleCompareDlg.DeleteFacility(f);
                Sources.Remove(f);
            }

            // Clears the model grid, since its facility may be gone; the marker and circles stay
            // on the map.
            this.gvModel.ItemsSource = null;
            return;
        }

        private void cmdAddNew_Click(object sender, RoutedEventArgs e)
        {

            //평가용 DB 만들기
            EvaluationFacility Facility = new EvaluationFacility()
            {
                용기형태인덱스 = 0,
                용기길이 = 0,
                용기길이인덱스 = 0,
                용기직경 = 0,
                용기직경인덱스 = 0,
                용량여부 = true,
                저장온도인덱스 = 1,
                저장압력인덱스 = 2,
                저장용량인덱스 = 2,
                배관직경인덱스 = 2,
                저장액위인덱스 = 0,
                실내여부 = false,
                밀폐등급 = 0,
                다이크여부 = false,
                실내부피인덱스 = 3,
                다이크직경인덱스 = 0,
                방호설비여부 = false,
                외부평가여부 = false,
                지면거리 = 0,
                지면거리인덱스 = 0,
                수동완화여부 = false,
                사용자정의독성 = false,
                위험요인 = "저장량",
                변경제출아이디 = this.Compare.아이디,
                변경타입 = "변경"
            };

            AddEvaluationFacilityDlg dlg = new AddEvaluationFacilityDlg();
            dlg.Owner = this;
            dlg.Facility = Facility;
            dlg.rdContentHeight.Height = new GridLength(630);
            // On cancel the new object is simply discarded; it was never added to the list or the
            // context.
            if (dlg.ShowDialog() == true)
            {
                BelviRel.Etc.EvalutionHelper.SetFacilityGeometry(Facility);

                List<FacilityModel> lstModel = new List<FacilityModel>();
                // One model per Models entry, each switched on only if the dialog selected its
                // type.
                foreach (ModelType m in Models )
                {
                    FacilityModel fm = new FacilityModel()
                    {
                        모델형태 = (int)m,
                        누출형태인덱스 = 0,
                        누출공형태인덱스 = 0,
                        누출높이 = 0,
                        누출높이인덱스 = 0,
                        누출지속시간인덱스 = 0,
                        누출공크기인덱스 = 2,
                        누출공상수 = 1,
                        배관재질 = "Commercial Steel",
                        배관직경인덱스 = 2,
                        배관길이인덱스 = 0,
                        누출률직접입력 = false,
                        화염팽창형태 = "1-D",
                        반응성 = "High",
                        장애물밀도 = "High",
                        대안여부 = false,
                        제트방향 = "수평",
                        폭발효율 = 3

                    };
                    fm.사용여부 = dlg.SeletedModels.Contains(fm.모델형태);

                    // Each model gets a 최악 and a 대안 scenario, both off, linked to fm only through
                    // their FacilityModel property, with receptor and reliever settings stored as
                    // JSON of default objects.
                    foreach (string s in new string[] { "최악", "대안" })
                    {
                        Scenario Sen = new Scenario()
                        {
                            FacilityModel = fm,
                            사용여부 = false,
                            구분 = s,
                            조업자수 = 0

                        };

                        Sen.공공수용체 = Newtonsoft.Json.JsonConvert.SerializeObject(new PublicReceptor());
                        Sen.환경수용체 = Newtonsoft.Json.JsonConvert.SerializeObject(new EnvReceptor());
                        Sen.수동완화 = Newtonsoft.Json.JsonConvert.SerializeObject(new PassiveReliever());
                        Sen.능동완화 = Newtonsoft.Json.JsonConvert.SerializeObject(new ActiveReliever());

                    }
                    Facility.FacilityModels.Add(fm);
                }


                // Only the working list holds it; cmdOK adds it to App.DB because its 아이디 is 0.
                _lstChange.Add(Facility);
                
            }
        }

        private void cmdImport_Click(object sender, RoutedEventArgs e)
        {
            ImportFacilityDlg dlg = new ImportFacilityDlg();
            dlg.Owner = this;
            if (dlg.ShowDialog() == true)
            {
                foreach (EvaluationFacility ef in dlg.SelectedFacilities)
                {
                    // Each selected facility is copied, so only the copy is retagged to this
                    // submission and the source is left unchanged.
                    EvaluationFacility sub = BelviRel.Etc.Util.CopyFacility(ef);
                    // The material joins the copy to App.DB, so the evaluation can read it.
                    sub.Material = ef.Material;
                    _lstChange.Add(sub);

                    
                    sub.변경제출아이디 = this.Compare.아이디;
                    sub.변경타입 = "변경";
                }
            }
        }

        private void cmdRun_Click(object sender, RoutedEventArgs e)
        {
            //기상정보 받아오기
            CEnvironment Env = Util.GetEnvironment(App.Project);

            // Every listed facility is re-evaluated with the same weather data before any radius
            // is read. The 총괄 tab lists those whose evaluation succeeded.
            List<EvaluationFacility> lstTotal = new List<EvaluationFacility>();
            // Facilities whose evaluation returns false are left out of gvTotal but stay in
            // _lstChange.
            foreach (EvaluationFacility EvaFacility in this._lstChange)
                if (BelviRel.Etc.EvalutionHelper.Evaluation(EvaFacility, Env))
                    lstTotal.Add(EvaFacility);
            gvTotal.ItemsSource = lstTotal;

            //모델 영영범위 가져오기
            double MaxWC = GetMaxDistance(_lstChange);
            // -1 means no used model in any facility has a 대안조건반경.
            if( MaxWC == -1 )
            {
                MessageBox.Show("변경 설비의 영향범위가 산정되지 않았습니다. 영향범위를 먼저 산정해 주세요.");
                return;
            }

          

            // Without a map the evaluation still happens, but nothing is drawn.
            if (_Helper == null) return;
            if( _ChangeCircle != null ) _Helper.RemoveVector(_ChangeCircle);
            // One red circle, centred on the first listed facility, whose radius is the largest
            // alternative radius of all; radii of 120 and 340 give one circle of 340 around
            // _lstChange[0].
            _ChangeCircle = _Helper.AddCircle(_lstChange[0].X.Value, _lstChange[0].Y.Value, MaxWC, Colors.Red, 2, Colors.Transparent, 0);
            


        }

        /// <summary>
        /// Largest 대안조건반경 over used models of every facility, starting from -1; radii 50, null and
        /// 80 give 80, a model with 사용여부 false is ignored, and all-zero radii give 0 rather than
        /// -1.
        /// </summary>
        private double GetMaxDistance(ObservableCollection<EvaluationFacility> lst)
        {
            double dblMaxDistance = -1;
            foreach (EvaluationFacility f in lst)
            {
                foreach (FacilityModel m in f.FacilityModels.Where(t => t.사용여부 && t.대안조건반경 != null))
                {
                    if (m.대안조건반경 > dblMaxDistance)
                        dblMaxDistance = (double)m.대안조건반경;
                }
            }
            return dblMaxDistance;
        }

        /// <summary>
        /// The overall-impact report (별지 제2호서식) over the project's change submissions, as
        /// SingleComparePage checks them for its PDF: every one must be evaluated.
        /// </summary>
        private void cmdReport_Click(object sender, RoutedEventArgs e)
        {
            // Covers every submission of the project except the 총괄 type, not only this dialog's
            // Compare.
            var Compares = App.DB.ConsequenceCompares.Where(t => t.보고서아이디 == App.Project.아이디 && t.타입 != "총괄").ToList();
            if (Compares.Count == 0)
            {
                MessageBox.Show("최소 한개 이상의 변경제출 시나리오를 작성하십시요.");
                return;
            }
            // A null 판정결과 means not evaluated; their titles are listed one per line in the
            // message.
            var lst = Compares.Where(t => t.판정결과 == null);
            if (lst.Count() != 0)
            {
                string str = "";
                foreach (var item in lst)
                    str += "- " + item.제목 + "\n";
                MessageBox.Show("아래의 시나리오가 평가가 완료되지 않았습니다. 먼저 평가를 수행해 주세요\n" + str);
                return;
            }

            ChangeReport2.CreateChangeReport(App.Project, Compares);
        }

        private void gvModel_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Draws the worst-case and alternative circles of the chosen model, both light grey;
            // each earlier circle is removed first, and no circle is drawn for a null radius.
            FacilityModel fmSelect = gvModel.SelectedItem as FacilityModel;
            if (fmSelect == null) return;
            EvaluationFacility Selected = fmSelect.EvaluationFacility;
            if (Selected == null) return;
            if (_Helper == null) return;

            if (_WorstCircle != null) _Helper.RemoveVector(_WorstCircle);
            if (fmSelect.최악조건반경 != null)
                _WorstCircle = _Helper.AddCircle(Selected.X.Value, Selected.Y.Value, (double)fmSelect.최악조건반경, Colors.LightGray, 2, Colors.Transparent, 0);

            if (_AltCircle != null) _Helper.RemoveVector(_AltCircle);
            if (fmSelect.대안조건반경 != null)
                _AltCircle = _Helper.AddCircle(Selected.X.Value, Selected.Y.Value, (double)fmSelect.대안조건반경, Colors.LightGray, 2, Colors.Transparent, 0);

       
        }

        private void gvFacility_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only a DataGrid sender does anything; a null sender returns at once.
            DataGrid gridMaster = sender as DataGrid;
            if (gridMaster == null) return;
            EvaluationFacility Selected = gridMaster.SelectedItem as EvaluationFacility;
            if (Selected == null) return;



            List<EvaluationFacility> lstSelected = _lstChange.Where(t => t.Selected || t == Selected).ToList();
            
            //모델 정보 보여주기
            gvModel.ItemsSource = Selected.FacilityModels.Where(t => t.사용여부);

            if (_Helper == null) return;
            // Keeps a single marker, moved to the selected facility.
            if (_Marker != null) _Helper.RemoveMarker(_Marker);
            _Marker = _Helper.AddMarker(Selected.X.Value, Selected.Y.Value, "FACILITY", "변경설비", "./Images/Marker.png", 16, 16, -20);
        }

        #region Controls Event
        private void cmdOK_Click(object sender, RoutedEventArgs e)
        {
            // New facilities (아이디 0) are attached here; the others are already tracked, so one
            // SaveChanges commits adds, edits and deletions together.
            foreach (EvaluationFacility f in this._lstChange)
            {
                if (f.아이디 == 0) App.DB.EvaluationFacilities.AddObject(f);
                
            }
            ((ObjectContext)App.DB).SaveChanges();
            DialogResult = true;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Discards all pending context changes, including edits and deletions made in this
            // dialog; RejectChanges skips added rows, so the facilities added here are removed.
            foreach (EvaluationFacility f in _lstChange.Where(t => t.EntityState == EntityState.Added).ToList())
                SingleCompareDlg.DeleteFacility(f);
            App.DB.RejectChanges();
            DialogResult = false;
        }

        private void chkSelectAll_Checked(object sender, RoutedEventArgs e)
        {
            CheckBox chkAll = sender as CheckBox;
            // Copies the box's state onto every listed facility; cmdDelete reads Selected.
            foreach (EvaluationFacility Facility in _lstChange)
                Facility.Selected = chkAll.IsChecked.Value;
        }

        /// <summary>
        /// As EvaluationPage: AltScenarioDlg for the model (except spheres, model type 2 and
        /// external facilities), then the model's alternative radius.
        /// </summary>
        private void cmdAlt_Click(object sender, RoutedEventArgs e)
        {
            Button cmd = sender as Button;
            FacilityModel Model = cmd.DataContext as FacilityModel;
            EvaluationFacility Facility = Model.EvaluationFacility;

            CEnvironment Env = Util.GetEnvironment(App.Project);
            if (Env == null)
            {
                MessageBox.Show("기상정보가 설정되지 않았습니다. 대안 시나리오 설정을 위해서는 기상정보가 설정되야 합니다.");
                return;
            }

            // A null 외부평가여부 counts as internal.
            bool Internal = Facility.외부평가여부 == null || Facility.외부평가여부 == false;
            // For spheres, model type 2 or external facilities, the dialog is skipped and the
            // alternative radius is computed from the settings the model already has; cancelling
            // the dialog stops before any evaluation.
            if ((VESSEL_TYPE)Facility.용기형태인덱스 != VESSEL_TYPE.SPHERE && Model.모델형태 != 2 && Internal)
            {
                AltScenarioDlg Dlg = new AltScenarioDlg();
                Dlg.DataContext = Model;
                Dlg.Owner = this;
                Dlg.JetDirection = Model.제트방향;
                if (Dlg.ShowDialog() != true) return;
                // The jet direction is written back only after OK.
                Model.제트방향 = Dlg.JetDirection;
            }

            // Only the internal path takes the weather data, though it is required above for both
            // paths.
            if (Internal)
                BelviRel.Etc.EvalutionHelper.EvaluateAltenative(Model, Facility, Env);
            else
                BelviRel.Etc.EvalutionHelper.EvaluateExternalAlternative(Model, Facility);
            // Shows the new radius in the grid; the circles are redrawn only when the model
            // selection changes.
            gvModel.Items.Refresh();
        }
        #endregion


        #region Private Function
        /// <summary>
        /// Drives the app-wide busy indicator; collapsing wb hides the map until EndIndicator makes
        /// it visible again.
        /// </summary>
        protected void BeginIndicator(String Message, WebBrowser wb = null)
        {
            App.Indicator.BusyContent = Message;
            App.Indicator.IsBusy = true;
            if (wb != null) wb.Visibility = System.Windows.Visibility.Collapsed;
        }

        protected void EndIndicator(WebBrowser wb = null)
        {
            App.Indicator.IsBusy = false;
            if (wb != null) wb.Visibility = System.Windows.Visibility.Visible;
        }
        #endregion

    }
}

/*
 * Backs the evaluation page: it lists the selected node's facilities in a grid, shows them on a
 * browser-hosted map, and computes worst-case and alternative damage radii for their models. Each
 * facility carries one FacilityModel per entry of the static Models array, and each model carries
 * one "최악" and one "대안" Scenario. Later lookups use Single on that shape. _lstFacility feeds the
 * grid and _Models caches the node's models, so adding, copying and deleting update both alongside
 * App.DB. Long calculations run on Task.Factory.StartNew and return through Dispatcher.BeginInvoke
 * to redraw, recompute completion and save.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Objects;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Aspose.Cells;
using ConsequenceModule;
using DB;
using Newtonsoft.Json;
using BelviRel.Dialogs;
using BelviRel.Etc;
using DravaLor;

namespace BelviRel.Pages.MenuPages
{
    /// <summary>
    /// EvaluationPage.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class EvaluationPage : BaseMenuPage
    {
        #region 변수 선언
        /// <summary>
        /// Map wrapper around wbMain, created in OnInitPage only when the network check passes;
        /// every marker, circle, polygon and polyline call on this page goes through it.
        /// </summary>
        private EdgeBrowserWrapper _Helper;
        /// <summary>
        /// Ids of the polylines drawn for the selected model; ClearMapVector removes each of them
        /// from "vectorLayer" and then empties the list.
        /// </summary>
        private List<string> _WorstVectors = new List<string>();
        /// <summary>
        /// Id of the one alternative-radius circle on the map, or null when none is drawn; each
        /// drawer removes the old circle before adding a new one, so at most one stays visible.
        /// </summary>
        private string _AlternativeVector = null;
        private Dictionary<EvaluationFacility, string> _dicFacilityMarker = new Dictionary<EvaluationFacility, string>();
        /// <summary>
        /// Id of the facility marker currently shown; it is replaced with a fresh Guid string each
        /// time a marker is redrawn.
        /// </summary>
        private string _SelectedMarker = null;
        /// <summary>
        /// Grid source whose item positions are kept equal to each facility's 순서 by ReOrder and the
        /// move buttons; cmdMoveUp_Click and cmdMoveDown_Click index into it by 순서.
        /// </summary>
        private ObservableCollection<EvaluationFacility> _lstFacility = new ObservableCollection<EvaluationFacility>();
        /// <summary>
        /// Cache of the node's FacilityModels, loaded in _Helper_Initialized and kept in step on
        /// add, import, copy and delete; IsCompleted, the grid handlers and SetWorstScenario read
        /// it instead of querying the models again.
        /// </summary>
        private List<FacilityModel> _Models;
        /// <summary>
        /// One FacilityModel is created per entry, in this order, for every new or imported
        /// facility; the enum value is stored as 모델형태.
        /// </summary>
        private static ModelType[] Models = new ModelType[]{ModelType.Toxic,
                                                    ModelType.BLEVE,
                                                    ModelType.Poolfire,
                                                    ModelType.Jetfire,
                                                    ModelType.VCE};

        /// <summary>
        /// Last trimmed search text stored by cmdSearch_Click; it starts empty, which matches the
        /// unfiltered list.
        /// </summary>
        private string _SearchText = "";
        #endregion

        #region 생성자
        public EvaluationPage()
        {
            InitializeComponent();
            // CanSave is switched off for this page; the handlers below call App.DB.SaveChanges
            // themselves, and OnLeave saves once more.
            CanSave = false;
        }
        #endregion

        #region 초기화
        public override void OnInitPage()
        {
            // Without a network connection only a message is shown, _Helper stays null and neither
            // map event is subscribed; because the grid is filled in _Helper_Initialized, the
            // facility list stays empty as well.
            if (!Util.CheckNet())
                MessageBox.Show("인터넷이 연결되지 않은 상태에서는 지도관련 기능을 사용할 수 없습니다.\n인터넷 연결을 확인해 주세요");
            else
            {
                // The indicator started over wbMain here is ended in _Helper_Initialized.
                BeginIndicator2("지도를 가져오고 있습니다", wbMain);
                _Helper = new EdgeBrowserWrapper(wbMain, App.MapURL);
                _Helper.BrowserReady += _Helper_BrowserReady;
                _Helper.Initialized += _Helper_Initialized;
            }
        }

        private void _Helper_Initialized(object sender, EventArgs e)
        {
            EndIndicator2(wbMain);

            // Only a 구글지도 value of false selects map type "V"; any other value selects "G".
            _Helper.SetMapType(App.Project.구글지도 == false ? "V" : "G");

            // The project boundary is drawn on "vectorLayer" with id "Boundary" only when an area
            // string is stored.
            if (App.Project.영역 != null)
                _Helper.AddPolygon("vectorLayer", "Boundary", Util.GetPointsFromString(App.Project.영역), Colors.Red, 2f, Colors.Gold, 0.2);

            // Facilities are added in ascending 순서, so grid positions start out matching the
            // stored order that the move buttons depend on.
            foreach (EvaluationFacility f in SelectedNode.EvaluationFacilities.OrderBy(t => t.순서))
                _lstFacility.Add(f);

            // Caches every FacilityModel whose facility belongs to the selected node, matched by
            // node id.
            _Models = App.DB.FacilityModels.Where(t => t.EvaluationFacility.노드아이디 == SelectedNode.아이디).ToList();
            // The grid is bound only after both the facility list and the model cache are filled.
            gvMain.ItemsSource = _lstFacility;
        }

        private void _Helper_BrowserReady(object sender, EventArgs e)
        {
            if (App.Project.영역 != null)
            {
                // The map is centred on the centre of the boundary polygon at the project's zoom
                // level; 줌레벨 must have a value whenever 영역 is set, because .Value throws on null.
                Point PolyCenter = Util.GetPolygonCenter(Util.GetPointsFromString(App.Project.영역));
                _Helper.InitMap(PolyCenter.X, PolyCenter.Y, App.Project.줌레벨.Value);
            }
            else
            {
                MessageBox.Show("사업장 영역이 설정되지 않았습니다. 영역을 먼저 설장해 주세요.");
            }
        }

        private void SetFacilityGeometry(EvaluationFacility Facility)
        {
            // Finds the point of the project boundary nearest to the facility; needs 영역 and the
            // facility's X and Y to be set, and runs after the dialog has supplied those
            // coordinates.
            Point[] pp = Util.GetPointsFromString(App.Project.영역);
            LineDist dist = Geometry.GetDistFromPolygon(pp, new Point(Facility.X.Value, Facility.Y.Value));

            // The nearest boundary point is stored as 교차점X/Y and the facility-to-point distance as
            // 교차거리; both are used later to turn a radius into an off-site distance.
            Facility.교차점X = dist.pb.X;
            Facility.교차점Y = dist.pb.Y;
            Facility.교차거리 = DravaLor.GeoTrans.GetVWorldDistance(Facility.X.Value,
                                                                    Facility.Y.Value,
                                                                    Facility.교차점X.Value,
                                                                    Facility.교차점Y.Value);
            // The direction runs from the facility toward the boundary point, e.g. a point 10 east
            // and 0 north of it gives dX 10 and dY 0; Cos and Sin of 교차점각도 later place the
            // alternative endpoint along this direction.
            double dX = Facility.교차점X.Value - Facility.X.Value;
            double dY = Facility.교차점Y.Value - Facility.Y.Value;
            double ang = Geometry.GetRad(dX, dY);

            Facility.교차점각도 = ang;
        }

        private void cmdAdd_Click(object sender, RoutedEventArgs e)
        {
            // Defaults for a new facility, which the dialog then edits; the *인덱스 fields are the
            // unit or option indexes that CUnitCnv and the calculations read later.
            EvaluationFacility Facility = new EvaluationFacility()
            {
                용기형태인덱스 = 0,
                용기길이 = 0,
                용기길이인덱스 = 0,
                용기직경 = 0,
                용기직경인덱스 = 0,
                용기상부면적 = 0,
                용기상부면적인덱스 = 0,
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
                위험요인 = "저장량"
            };

            AddEvaluationFacilityDlg Dlg = new AddEvaluationFacilityDlg();
            Dlg.Owner = App.MainWindow;
            Dlg.Facility = Facility;
            // The content row height is fixed at 630, the same value cmdEdit_Click uses.
            Dlg.rdContentHeight.Height = new GridLength(630);

            // Geometry and models are built only after the dialog is confirmed, because
            // SetFacilityGeometry needs the X and Y entered there.
            if (Dlg.ShowDialog() == true)
            {
                SetFacilityGeometry(Facility);

                List<FacilityModel> lstModel = new List<FacilityModel>();

                // Builds one model per entry of Models with the same default leak, pipe and
                // explosion settings used by cmdFromFacility_Click.
                foreach (ModelType Model in Models)
                {
                    FacilityModel lstFacilityModel = new FacilityModel()
                    {
                        모델형태 = (int)Model,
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

                    // Only the model types ticked in the dialog are marked in use; the rest still
                    // exist, so editing can switch them on later without creating rows.
                    lstFacilityModel.사용여부 = Dlg.SeletedModels.Contains(lstFacilityModel.모델형태);
                    // Each model gets exactly one "최악" and one "대안" scenario, attached through the
                    // scenario's FacilityModel reference; EvaluateSelected and SetWorstScenario
                    // look them up with Single by 구분 and throw if either is missing or doubled.
                    foreach (string Category in new string[] { "최악", "대안" })
                    {
                        Scenario tmp = new Scenario() { FacilityModel = lstFacilityModel, 사용여부 = false, 구분 = Category, 조업자수 = 0 };
                        // The receptor and mitigation columns start as JSON of freshly constructed
                        // objects rather than null.
                        tmp.공공수용체 = JsonConvert.SerializeObject(new PublicReceptor());
                        tmp.환경수용체 = JsonConvert.SerializeObject(new EnvReceptor());
                        tmp.수동완화 = JsonConvert.SerializeObject(new PassiveReliever()) ;
                        tmp.능동완화 = JsonConvert.SerializeObject(new ActiveReliever()) ;
                    }

                    Facility.FacilityModels.Add(lstFacilityModel);
                    _Models.Add(lstFacilityModel);
                }

                // 순서 takes the count before the add, so a list of 3 facilities gives the new one
                // 3, the next free position.
                Facility.순서 = _lstFacility.Count;
                SelectedNode.EvaluationFacilities.Add(Facility);
                _lstFacility.Add(Facility);

                // A new facility invalidates completion of this node and of its sibling whose 노드타입
                // is "SCENARIO"; Single throws unless exactly one such sibling exists.
                SelectedNode.완료여부 = false;
                SelectedNode.Parent.Children.Single(t => t.노드타입 == "SCENARIO").완료여부 = false;

                App.DB.SaveChanges();

                // The previous marker is removed before a marker for the new facility replaces it.
                if (_SelectedMarker != null)
                    _Helper.RemoveMarker("vectorLayer", _SelectedMarker);

                _SelectedMarker = Guid.NewGuid().ToString();
                _Helper.AddMarker("vectorLayer", _SelectedMarker, Facility.X.Value, Facility.Y.Value, Facility.기기명, "./Images/Marker.png", true, default(int?), null, null);

                // Re-applies the current search so that, when a filter is active, the grid shows
                // the list including the new facility.
                if (_SearchText != null)
                    cmdSearch_Click(cmdSearch, null);

                // Resets the new facility's used models to the unevaluated state: worst values 0,
                // alternative values null.
                EvaluateSelected(Facility);
            }
            else
                RejectChanges();
        }

        private void SetExternalEvalFacility(EvaluationFacility Facility)
        {
            foreach (FacilityModel Model in Facility.FacilityModels)
            {
                switch ((ModelType)Model.모델형태)
                {
                    case ModelType.Toxic:
                        if (Facility.독성)
                        {
                            Model.대안조건반경 = Facility.독성대안거리.Value;
                        }
                        break;
                    case ModelType.VCE:
                        if (Facility.폭발)
                        {
                            Model.대안조건반경 = Facility.폭발대안거리.Value;
                        }
                        break;
                    case ModelType.BLEVE:
                        if (Facility.화구)
                        {
                            Model.대안조건반경 = Facility.화구대안거리.Value;
                        }
                        break;
                    case ModelType.Poolfire:
                        if (Facility.풀화재)
                        {
                            Model.대안조건반경 = Facility.풀화재대안거리.Value;
                        }
                        break;
                    case ModelType.Jetfire:
                        if (Facility.제트화재)
                        {
                            Model.대안조건반경 = Facility.제트화재대안거리.Value;
                        }
                        break;
                }
            }
        }

        private void cmdEdit_Click(object sender, RoutedEventArgs e)
        {
            Button Cmd = sender as Button;
            EvaluationFacility Facility = Cmd.DataContext as EvaluationFacility;

            // A null 밀폐등급 is set to 0 before the dialog binds to the facility.
            if (Facility.밀폐등급 == null)
                Facility.밀폐등급 = 0;

            AddEvaluationFacilityDlg Dlg = new AddEvaluationFacilityDlg();
            Dlg.Owner = App.MainWindow;
            Dlg.Facility = Facility;
            //그림공간 숨김
            Dlg.rdContentHeight.Height = new GridLength(630);

            // Cancelling reloads the facility from the store with RefreshMode.StoreWins, dropping
            // whatever the dialog changed on the entity.
            if (Dlg.ShowDialog() == true)
            {
                SetFacilityGeometry(Facility);

                // Edits can change both the used model set and the inputs, so each of the
                // facility's models takes its use flag from the dialog, has its alternative and
                // worst-distance results cleared to null, and has every scenario switched off.
                foreach (FacilityModel Model in _Models.Where(t => t.EvaluationFacility == Facility))
                {
                    Model.사용여부 = Dlg.SeletedModels.Contains(Model.모델형태);
                    Model.대안여부 = false;
                    Model.대안거리 = null;
                    Model.대안누출률 = null;
                    Model.대안조건반경 = null;
                    Model.최악조건거리 = null;
                    foreach (Scenario tmp in Model.Scenarios)
                        tmp.사용여부 = false;
                }

                Facility.UpdateMaterial();
                // Refresh makes the grid re-read the edited properties; the selection handler then
                // rebuilds the model list and marker.
                gvMain.Items.Refresh();
                gvMain_SelectionChanged(null, null);

                // The facility now counts as set up but not evaluated, so cmdEvaluate_Click
                // accepts it and IsCompleted reports the node incomplete.
                Facility.미완성 = false;
                Facility.평가여부 = false;

                if (_SelectedMarker != null)
                    _Helper.RemoveMarker("vectorLayer", _SelectedMarker);

                _SelectedMarker = Guid.NewGuid().ToString();
                _Helper.AddMarker("vectorLayer", _SelectedMarker, Facility.X.Value, Facility.Y.Value, Facility.기기명, "./Images/Marker.png", true, default(int?), null, null);

                // As in cmdAdd_Click, this node and the "SCENARIO" sibling are marked incomplete
                // before saving.
                SelectedNode.완료여부 = false;
                SelectedNode.Parent.Children.Single(t => t.노드타입 == "SCENARIO").완료여부 = false;
                App.DB.SaveChanges();

                // After the reset, both selection handlers run again so the model grid and map
                // vectors show the cleared values.
                EvaluateSelected(Facility);
                gvMain_SelectionChanged(null, null);
                gvModel_SelectionChanged(null, null);
            }
            else
                App.DB.Refresh(RefreshMode.StoreWins, Facility);
        }

        private bool IsCompleted()
        {
            // The node is complete only when every used model in _Models belongs to an evaluated
            // facility and has an alternative radius; the first failure returns false, and with no
            // used models at all the result is true.
            foreach (FacilityModel Model in _Models.Where(t => t.사용여부))
            {
                if (Model.EvaluationFacility.평가여부 == false )
                    return false;
                else if (Model.대안조건반경 == null)
                    return false;
            }

            return true;
        }

        private void ProcessModels(EvaluationFacility Facility, ModelType[] SelectedModels)
        {
            // Marks each of the five types as New when it appears in SelectedModels and as Current
            // when the facility already has a model of that type, then takes Current-only types as
            // DelModel and New-only types as NewModel; e.g. current {Toxic, VCE} and selected
            // {Toxic, BLEVE} give VCE and BLEVE. Single throws for a type outside the five.
            List<ModelCompare> lstModelState = new List<ModelCompare>();
            lstModelState.Add(new ModelCompare() { ModelType = ModelType.Toxic });
            lstModelState.Add(new ModelCompare() { ModelType = ModelType.BLEVE });
            lstModelState.Add(new ModelCompare() { ModelType = ModelType.Poolfire });
            lstModelState.Add(new ModelCompare() { ModelType = ModelType.Jetfire });
            lstModelState.Add(new ModelCompare() { ModelType = ModelType.VCE });

            foreach (ModelType Select in SelectedModels)
                lstModelState.Single(t => t.ModelType == Select).New = true;

            foreach (FacilityModel CurrentModel in Facility.FacilityModels)
                lstModelState.Single(t => (int)t.ModelType == CurrentModel.모델형태).Current = true;

            int[] DelModel = lstModelState.Where(t => t.Current == true && t.New == false).Select(t => (int)t.ModelType).ToArray();
            int[] NewModel = lstModelState.Where(t => t.Current == false && t.New == true).Select(t => (int)t.ModelType).ToArray();
        }

        private void cmdDelete_Click(object sender, RoutedEventArgs e)
        {
            Button Cmd = sender as Button;
            EvaluationFacility Facility = Cmd.DataContext as EvaluationFacility;

            if (MessageBox.Show("선택된 대상설비를 정말 삭제하시겠습니까?", "주의", MessageBoxButton.OKCancel) == MessageBoxResult.OK)
            {
                // The facility's models leave the _Models cache first, so later completion and
                // worst-case queries no longer see them.
                foreach (FacilityModel model in Facility.FacilityModels)
                    _Models.Remove(model);
                
                // DeleteObject marks the facility for deletion in the context; it is then taken
                // out of the node and the grid list, and ReOrder closes the gap, e.g. deleting
                // position 1 of 0, 1, 2 leaves 0 and 1.
                App.DB.EvaluationFacilities.DeleteObject(Facility);

                SelectedNode.EvaluationFacilities.Remove(Facility);
                _lstFacility.Remove(Facility);
                ReOrder();

                App.DB.SaveChanges();

                if (_SelectedMarker != null)
                    _Helper.RemoveMarker("vectorLayer", _SelectedMarker);

                // With the row gone, the selection handlers rebuild the model grid and map vectors
                // from whatever is still selected.
                gvMain_SelectionChanged(null, null);
                gvModel_SelectionChanged(null, null);
                if (_SearchText != "")
                    cmdSearch_Click(cmdSearch, null);
            }
        }

        private void cmdEvaluate_Click(object sender, RoutedEventArgs e)
        {
            Button Cmd = sender as Button;
            // Evaluation needs the project's weather settings; when GetEnvironment returns null
            // nothing runs.
            CEnvironment Env = Util.GetEnvironment(App.Project);

            if (Env == null)
            {
                MessageBox.Show("기상정보가 설정되지 않았습니다. 피해범위 평가를 수행하기 위해서는 기상정보가 설정되야 합니다.");
                return;
            }

            EvaluationFacility Selected = Cmd.DataContext as EvaluationFacility;
            // The work set is every ticked facility plus the row whose button was clicked.
            IEnumerable<EvaluationFacility> of = _lstFacility.Where(t => t.Selected || t == Selected);
            // A single facility still flagged 미완성 blocks the whole run.
            if (of.Any(t => t.미완성 == true))
            {
                MessageBox.Show("설정이 완료되지 않은 장치는 평가할 수 없습니다.\n먼저 장치 설정을 완료해 주세요.");
                return;
            }

            BeginIndicator2("선택된 단위설비의 최악조건 사고시나리오의 피해반경을 계산중입니다!", wbMain);
            // ToList evaluates the lazy query on the UI thread, so ticking or unticking rows while
            // the worker runs does not change which facilities are processed.
            List<EvaluationFacility> Facilities = of.ToList();
            Action aL = () => EvaluateWorst(Facilities);
            Task.Factory.StartNew(aL);
        }

        /// <summary>
        /// Clears and evaluates the worst case of each unit, then makes the largest toxic and the
        /// largest fire/explosion worst case of the node its worst scenarios. Runs on a worker
        /// thread; the indicator, completion state and save go back to the UI thread.
        /// </summary>
        private void EvaluateWorst(List<EvaluationFacility> Facilities)
        {
            // Error stays null on success and holds the exception message otherwise; the
            // dispatcher block shows one or the other.
            string Error = null;
            try
            {
                foreach (EvaluationFacility Facility in Facilities)
                {
                    // Each facility's used models are reset by EvaluateSelected before
                    // EvalutionHelper.EvaluationWorst runs on it.
                    EvaluateSelected(Facility);
                    EvalutionHelper.EvaluationWorst(Facility);
                }
                // The toxic group is settled first, then the fire and explosion group; an
                // exception in any facility skips the remaining facilities and both group
                // selections.
                SetWorstScenario(true);
                SetWorstScenario(false);
            }
            catch (Exception Err)
            {
                Error = Err.Message;
            }

            // Runs after success and failure alike, so the indicator ends and the completion state
            // is recomputed and saved in both cases.
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                EndIndicator2(wbMain);
                SelectedNode.완료여부 = IsCompleted();
                App.DB.SaveChanges();
                gvMain_SelectionChanged(null, null);
                MessageBox.Show(Error == null ? "최악조건 평가가 완료되었습니다." : Error);
            }));
        }


        private void EvaluateSelected(EvaluationFacility Selected)
        {
            // Only used models are reset; unused ones keep their values.
            IEnumerable<FacilityModel> models = from t in Selected.FacilityModels where t.사용여부 select t;
            foreach (FacilityModel model in models)
            {
                // The chained assignment sets 최악조건거리, 최악거리X, 최악거리Y and 최악조건반경 all to 0.0, since
                // each assignment yields the value assigned.
                model.최악조건반경 = (model.최악거리Y = (model.최악거리X = (model.최악조건거리 = 0.0)));
                // Every used model becomes an alternative candidate again.
                model.대안후보여부 = true;
                // Clears 대안누출률, 대안거리, 대안거리X, 대안거리Y and 대안조건반경 to null in one chain, so IsCompleted
                // reports incomplete until the alternatives are recomputed.
                model.대안조건반경 = (model.대안거리Y = (model.대안거리X = (model.대안거리 = (model.대안누출률 = null))));
                model.대안여부 = false;
                // Single throws unless the model has exactly one "대안" scenario; its use flag is
                // switched off along with the cleared results.
                Scenario AltScenario = model.Scenarios.Single((Scenario t) => t.구분 == "대안");
                AltScenario.사용여부 = false;
            }
        }

        private void SetExternalSilanEvalFacility(EvaluationFacility Facility)
        {

        }

        private void SetWorstScenario(bool bToxic)
        {
            int Idx = 0;
            FacilityModel Selected;

            // The toxic call looks at models with 모델형태 1 and the other call at every other type;
            // the model with the largest 최악조건거리 in the node's cache wins, and null distances sort
            // last in descending order.
            if (bToxic)
                Selected = _Models.Where(t => t.모델형태 == 1).OrderByDescending(t => t.최악조건거리).FirstOrDefault();
            else
                Selected = _Models.Where(t => t.모델형태 != 1).OrderByDescending(t => t.최악조건거리).FirstOrDefault();

            // With no model, or a best distance that is null, zero or negative, all existing
            // selections stay as they are.
            if (Selected == null)
                return;

            if (Selected.최악조건거리 == null || Selected.최악조건거리.Value <= 0)
                return;

            //모든 설비의 값을 업데이트 한다
            IEnumerable<FacilityModel> Models;

            // Models of evaluated facilities in the group, whose recommendation and final flags
            // are reset below.
            if (bToxic)
                Models = _Models.Where(t => t.EvaluationFacility.평가여부 == true && t.모델형태 == 1);
            else
                Models = _Models.Where(t => t.EvaluationFacility.평가여부 == true && t.모델형태 != 1);

            List<Scenario> SelectedScenarios;

            // Worst scenarios of this node and group currently in use are loaded from the database
            // and switched off, so only the new winner's scenario remains in use.
            if (bToxic)
                SelectedScenarios = App.DB.Scenarios.Where(t => t.구분 == "최악" && t.사용여부 == true && t.FacilityModel.EvaluationFacility.Node.아이디 == SelectedNode.아이디 && t.FacilityModel.모델형태 == 1 && t.FacilityModel.EvaluationFacility.평가여부 == true).ToList();
            else
                SelectedScenarios = App.DB.Scenarios.Where(t => t.구분 == "최악" && t.사용여부 == true && t.FacilityModel.EvaluationFacility.Node.아이디 == SelectedNode.아이디 && t.FacilityModel.모델형태 != 1 && t.FacilityModel.EvaluationFacility.평가여부 == true).ToList();

            foreach (Scenario Scenario in SelectedScenarios)
            {
                Scenario.사용여부 = false;
            }
            // Both flags are cleared on every evaluated model of the group and then set on the
            // winner, so a manual choice made in optWorst_Checked is replaced by the largest
            // distance.
            foreach (FacilityModel Model in Models)
                Model.최악추천여부 = Model.최종최악여부 = false;

            Selected.최악추천여부 = true;
            Selected.최종최악여부 = true;

            Scenario LastScenario;

            if (bToxic)
                LastScenario = App.DB.Scenarios.FirstOrDefault(t =>
                                    t.FacilityModel.모델형태 == 1 &&
                                    t.사용여부 == true &&
                                    t.구분 == "최악" &&
                                    t.FacilityModel.EvaluationFacility.Node.프로젝트아이디 == App.Project.아이디);
            else
                LastScenario = App.DB.Scenarios.FirstOrDefault(t =>
                                     t.FacilityModel.모델형태 != 1 &&
                                     t.사용여부 == true &&
                                     t.구분 == "최악" &&
                                     t.FacilityModel.EvaluationFacility.Node.프로젝트아이디 == App.Project.아이디);

            // The winner's worst scenario takes its radius and off-site distance; each cast throws
            // if the value is null.
            Scenario CurrentScenario = Selected.Scenarios.Single(t => t.구분 == "최악");
            CurrentScenario.사용여부 = true;
            CurrentScenario.피해반경 = (double)Selected.최악조건반경;
            CurrentScenario.장외거리 = (double)Selected.최악조건거리;

            // Receptors inside the new radius are recomputed before the population query.
            SetScenarioProtectInfo(CurrentScenario);

            double Radius = CurrentScenario.피해반경;
            //인구및 종사자 정보 입력
            EvaluationFacility Facility = Selected.EvaluationFacility;
            SGSISType[] ReqTypes = new SGSISType[] { SGSISType.Population, SGSISType.Employee };
            string Socio;
            // Population and employee counts within Radius of the facility are requested from the
            // statistics service.
            Dictionary<SGSISType, int> dic = Etc.SGIS.GetSGISValues(ReqTypes,
                                                                    new Point((double)Facility.X,
                                                                    (double)Facility.Y),
                                                                    Radius,
                                                                    out Socio,
                                                                    this);
            // On success 총인구수 is replaced and 조업자수 reset to 0; on an empty or null result a
            // message is shown and the previous population is kept.
            if (dic != null && dic.Count > 0)
            {
                CurrentScenario.총인구수 = dic[SGSISType.Population];
                CurrentScenario.조업자수 = 0;
            }
            else
            {
                MessageBox.Show("통계정보서비스에 문제가 있어 인구 정보를 가져올 수 없습니다.\n기존에 설정된 인구가 그대로 유지됩니다.");
            }
        }

        private void chkSelectAll_Checked(object sender, RoutedEventArgs e)
        {
            CheckBox chkAll = sender as CheckBox;
            // Uses the grid's current ItemsSource, so with a search filter active only the visible
            // facilities are ticked or unticked.
            IEnumerable items = gvMain.ItemsSource;

            foreach (EvaluationFacility Facility in items)
                Facility.Selected = chkAll.IsChecked.Value;
        }

        private void gvMain_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Other handlers call this directly with null arguments; nothing happens when no row
            // is selected.
            EvaluationFacility Selected = gvMain.SelectedItem as EvaluationFacility;
            if (Selected == null)
                return;

            // The model grid lists the used models of every ticked facility plus the selected one,
            // matched through 설비아이디.
            IEnumerable<EvaluationFacility> of = _lstFacility.Where(t => t.Selected || t == Selected);
            List<FacilityModel> lstModel = new List<FacilityModel>();
            foreach (EvaluationFacility Facility in of)
                lstModel.AddRange(_Models.Where(t => t.설비아이디 == Facility.아이디 && t.사용여부));

            gvModel.ItemsSource = lstModel;

            // The old marker is always removed; a new one is added only when the selected facility
            // has both coordinates, otherwise the stored id is cleared.
            if (_SelectedMarker != null)
                _Helper.RemoveMarker("vectorLayer", _SelectedMarker);

            if (Selected.X.HasValue && Selected.Y.HasValue)
            {
                _SelectedMarker = Guid.NewGuid().ToString();
                _Helper.AddMarker("vectorLayer", _SelectedMarker, Selected.X.Value, Selected.Y.Value, Selected.기기명, "./Images/Marker.png", true, default(int?), null, null);
            }
            else
                _SelectedMarker = null;
        }

        private void cmdAlt_Click(object sender, RoutedEventArgs e)
        {
            Button cmd = sender as Button;
            // The model row's button carries the FacilityModel as DataContext, and the facility is
            // reached through it.
            FacilityModel Model = cmd.DataContext as FacilityModel;
            EvaluationFacility Facility = Model.EvaluationFacility;

            // The alternative calculation needs weather settings, checked the same way as in
            // cmdEvaluate_Click.
            CEnvironment Env = Util.GetEnvironment(App.Project);

            if (Env == null)
            {
                MessageBox.Show("기상정보가 설정되지 않았습니다. 대안 시나리오 설정을 위해서는 기상정보가 설정되야 합니다.");
                return;
            }

            //액화가스의 파열 혹은 중용기인경우는 사용자가 방향을 입력할 수 있는 창을 별도로 제공
            VESSEL_TYPE VType = (VESSEL_TYPE)Facility.용기형태인덱스;
            // Non-sphere vessels whose model type is not 2 and whose facility is not externally
            // evaluated (flag null or false) go through AltScenarioDlg first; cancelling it ends
            // the handler without calculating.
            if (VType != VESSEL_TYPE.SPHERE && Model.모델형태 != 2 && (Facility.외부평가여부 == null || Facility.외부평가여부 == false))
            {
                AltScenarioDlg Dlg = new AltScenarioDlg();
                Dlg.DataContext = Model;
                Dlg.Owner = App.MainWindow;
                Dlg.JetDirection = Model.제트방향;

                if (Dlg.ShowDialog() == true)
                {
                    // The jet direction is copied back to the model only after the dialog is
                    // confirmed, before the worker starts.
                    Model.제트방향 = Dlg.JetDirection;
                    //피해반경 산출
                    BeginIndicator2("대안시나리오의 피해반경을 계산중입니다!", wbMain);
                    // Env is captured so the worker uses the same weather settings that passed the
                    // null check.
                    Action aL = () => EvaluateAltenative(Model, Facility, Env);
                    Task.Factory.StartNew(aL);
                }
            }
            else
            {
                // All other cases start the indicator at once, without a dialog.
                BeginIndicator2("대안시나리오의 피해반경을 계산중입니다!", wbMain);
                // Facilities not evaluated externally run the normal calculation with the model's
                // current inputs.
                if ((Facility.외부평가여부 == null || Facility.외부평가여부 == false))
                {
                    //피해반경 산출
                    Action aL = () => EvaluateAltenative(Model, Facility, Env);
                    Task.Factory.StartNew(aL);
                }
                else
                {
                    // Externally evaluated facilities split on the material name: a name
                    // containing "XXX" takes the polygon-based path, every other name the
                    // radius-based one.
                    if (Facility.Material.NAME.Contains("XXX") == false)
                    {
                        Action aL = () => EvaluateExternalAlternative(Model, Facility);
                        Task.Factory.StartNew(aL);
                    }
                    else
                    {
                        Action aL = () => EvaluateExternalSilanAlternative(Model, Facility);
                        Task.Factory.StartNew(aL);
                    }
                }
            }
        }

        private void EvaluateExternalSilanAlternative(FacilityModel Model, EvaluationFacility Facility)
        {
            // Expects the model's "대안" scenario to exist; the (bool) cast also needs 대안여부 to be
            // set.
            Scenario AltScenario = Model.Scenarios.SingleOrDefault(t => t.구분 == "대안");
            AltScenario.사용여부 = (bool)Model.대안여부;
           
            // Population is counted inside the project boundary enlarged by 대안거리 rather than
            // inside a circle around the facility; the cast throws when 대안거리 is null.
            Point[] Polygon = Util.GetEnlargedPolygon(Util.GetPointsFromString(App.Project.영역).ToList(),(double)Model.대안거리);

            Dictionary<SGSISType, int> dic = Etc.SGIS.GetSGISValues(new SGSISType[] { SGSISType.Population },
                                                                    Polygon,
                                                                    this);
            // On success the population is replaced and 조업자수 reset to 0; otherwise the previous
            // population is kept after a message.
            if (dic != null && dic.Count > 0)
            {
                AltScenario.총인구수 = dic[SGSISType.Population];
                AltScenario.조업자수 = 0;
            }
            else
                MessageBox.Show("통계정보서비스에 문제가 있어 인구 정보를 가져올 수 없습니다.\n기존에 설정된 인구가 그대로 유지됩니다.");

            // The released state is taken from the facility's stored 저장상태, since no calculation is
            // run on this path.
            Model.대안누출상태 = Facility.저장상태;
            AltScenario.사용여부 = (bool)Model.대안여부;

            // Indicator, completion and save go back to the UI thread; no map vector is drawn on
            // this path.
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                EndIndicator2(wbMain);
                SelectedNode.완료여부 = IsCompleted();
                App.DB.SaveChanges();
                MessageBox.Show("대안설정이 완료되었습니다.");
                // Raising ReleaseRate makes bindings on that property re-read the model.
                Model.RaisePropertyChanged("ReleaseRate");
            }));
        }

        private void EvaluateExternalAlternative(FacilityModel Model, EvaluationFacility Facility)
        {
            // Fills 대안조건반경 from the facility's stored hazard distances before the geometry below
            // uses it.
            SetExternalEvalFacility(Facility);

            Model.대안누출상태 = Facility.저장상태;

            // The off-site distance is the radius minus the distance to the boundary: radius 150
            // and 교차거리 100 give 50, while 교차거리 200 gives -50, which becomes null below. A null
            // radius leaves all three results null through lifted nullable arithmetic.
            Model.대안거리 = Model.대안조건반경 - Facility.교차거리;
            // The endpoint lies along 교차점각도 from the facility, at 대안조건반경 divided by 0.79365;
            // gvModel_SelectionChanged draws it as the gold line from the boundary point.
            Model.대안거리X = Facility.X + (Model.대안조건반경 / 0.79365) * Math.Cos(Facility.교차점각도.Value);
            Model.대안거리Y = Facility.Y + (Model.대안조건반경 / 0.79365) * Math.Sin(Facility.교차점각도.Value);

            if (Model.대안거리 <= 0)
                Model.대안거리 = null;

            Scenario AltScenario = Model.Scenarios.SingleOrDefault(t => t.구분 == "대안");
            // The use flag follows 대안여부 first and is forced true below whenever a positive
            // off-site distance exists.
            AltScenario.사용여부 = (bool)Model.대안여부;

            // A null or non-positive radius leaves the scenario's radius, distance, receptors and
            // population as they were.
            if (Model.대안조건반경 > 0)
            {
                AltScenario.피해반경 = (double)Model.대안조건반경;

                if (Model.대안거리 != null)
                {
                    AltScenario.장외거리 = (double)Model.대안거리;
                    AltScenario.사용여부 = true;
                }
                else
                    AltScenario.장외거리 = 0;

                SetScenarioProtectInfo(AltScenario);

                double Radius = AltScenario.피해반경;
                //인구및 종사자 정보 입력
                SGSISType[] ReqTypes = new SGSISType[] { SGSISType.Population, SGSISType.Employee };
                string Socio;
                Dictionary<SGSISType, int> dic = Etc.SGIS.GetSGISValues(ReqTypes,
                                                                        new Point((double)Facility.X,
                                                                        (double)Facility.Y),
                                                                        Radius,
                                                                        out Socio,
                                                                        this);
                // 행정구역 receives the Socio text returned alongside the counts.
                AltScenario.행정구역 = Socio;
                if (dic != null && dic.Count > 0)
                {
                    AltScenario.총인구수 = dic[SGSISType.Population];
                    AltScenario.조업자수 = 0;
                }
                else
                    MessageBox.Show("통계정보서비스에 문제가 있어 인구 정보를 가져올 수 없습니다.\n기존에 설정된 인구가 그대로 유지됩니다.");
            }

            
            // Radius and colour are computed on the worker thread and captured, so the dispatcher
            // lambda only touches the map and the context. A hazard without a stored distance
            // leaves the radius null and draws no circle.
            double Radius2 = Model.대안조건반경 ?? 0;
            Color Cr;
            // OrangeRed marks a radius that reaches past the nearest boundary point (positive
            // 대안거리); yellow marks one that stays inside.
            if (Model.대안거리 != null && Model.대안거리.Value > 0)
                Cr = Colors.OrangeRed;
            else
                Cr = Colors.Yellow;
                
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                EndIndicator2(wbMain);
                if (_AlternativeVector != null)
                {
                    _Helper.RemoveVector("vectorLayer", _AlternativeVector);
                    _AlternativeVector = null;
                }

                if (Radius2 != 0)
                {
                    _AlternativeVector = Guid.NewGuid().ToString();
                    _Helper.AddCircle("vectorLayer",
                                      _AlternativeVector,
                                      (double)Facility.X,
                                      (double)Facility.Y,
                                      Radius2,
                                      Cr, 2, Colors.Transparent, 0);
                }

                // The facility counts as evaluated once none of its used models still lacks
                // 대안조건반경.
                if (Model.EvaluationFacility.FacilityModels.Any(t => t.사용여부 == true && t.대안조건반경 == null) == false)
                    Model.EvaluationFacility.평가여부 = true;

                // Completion is recomputed on the UI thread after the facility flag above may have
                // changed.
                SelectedNode.완료여부 = IsCompleted();
                App.DB.SaveChanges();
                MessageBox.Show("대안설정이 완료되었습니다.");
                Model.RaisePropertyChanged("ReleaseRate");
            }));
        }

        private void EvaluateAltenative(FacilityModel Model, EvaluationFacility Facility, CEnvironment Env)
        {
            // A fresh CScenarioManager per call is configured with the vessel, leak and
            // environment settings, then asked for the effect of the model's type.
            CScenarioManager ScenarioManager = new CScenarioManager("", Env);

            CAMaterial Material = Util.GetCAMaterial(Facility.Material);

            // Temperature and pressure, and below mass, length, area and time, are converted from
            // their stored unit index to unit index 0 before reaching the calculation.
            double OperatingTemp = CUnitCnv.Temp(Facility.저장온도, Facility.저장온도인덱스, 0);
            double OperatingPressure = CUnitCnv.Pressure(Facility.저장압력, Facility.저장압력인덱스, 0);
            double TotalMass = 0;

            VESSEL_TYPE VType = (VESSEL_TYPE)Facility.용기형태인덱스;

            Material.T = OperatingTemp;
            PHASE LeakPhase = PHASE.LIQUID;
            PHASE ReleasePhase = default(PHASE);
            CEffect Effect;
            double Radius;
            CFireExplosion FireExplosion;
            CGPlume GPlume;
            CSLAB Slab;

            if (Facility.수용액농도 != null)
            {
                // A stored aqueous concentration is passed on as the material's Fraction.
                Material.Fraction = (double)Facility.수용액농도;
            }

            //고체 승화품이나 저온 액화 가스의 경우
            if (Material.MaterialType == MaterialType.SUBLIMATIVE ||
                Material.MaterialType == MaterialType.LIQUEFIEDGAS)
            {
                LeakPhase = PHASE.LIQUID;
                // Sublimative materials have their temperature replaced by the ambient Ta; both
                // special material types leak as liquid.
                if (Material.MaterialType == MaterialType.SUBLIMATIVE)
                    Material.T = Env.Ta;
            }
            else
            {
                // Other materials take their leak phase from 저장상태, vapour pressure VP and the
                // converted pressure plus 101325, one standard atmosphere in pascals.
                LeakPhase = Util.GetPhaseFromString(Facility.저장상태, Material.VP, OperatingPressure + 101325);
            }

            // Non-sphere vessels model a hole, pipe or catastrophic release; spheres take the
            // head-open branch below.
            if (VType != VESSEL_TYPE.SPHERE)
            {
                double LeakHoleSize = 0;
                double PipeSize = 0;
                double PipeLength = 0;
                ReleaseType ReleaseIndex;

                // With a computed rate the release type comes from the model; with a directly
                // entered rate the type is CATASTROPHIC and the entered rate is forced below.
                if (Model.누출률직접입력.Value == false)
                {
                    ReleaseIndex = (ReleaseType)Model.누출형태인덱스.Value;

                    //누출형태가 장치에서 선택되었지만 파열로 모델을 입력하는 경우
                    if (Model.모델형태 == (int)ModelType.BLEVE)
                        ReleaseIndex = (ReleaseType)(-1);

                    // A hole release uses the entered hole size; the BLEVE marker -1 matches
                    // neither branch, so hole and pipe sizes stay 0.
                    if (ReleaseIndex == ReleaseType.HOLE)
                    {
                        LeakHoleSize = CUnitCnv.Length((double)Model.누출공크기.Value, Model.누출공크기인덱스.Value, 0);
                    }
                    else if (ReleaseIndex == ReleaseType.PIPE)
                    {
                        PipeSize = CUnitCnv.Length((double)Model.배관직경.Value, Model.배관직경인덱스.Value, 0);
                        PipeLength = CUnitCnv.Length((double)Model.배관길이.Value, Model.배관길이인덱스.Value, 0);

                        // Hole shape 0 uses 20% of the pipe diameter (a diameter of 0.1 gives
                        // 0.02), shape 1 the full diameter, shape 2 the entered hole size; any
                        // other index throws.
                        switch (Model.누출공형태인덱스.Value)
                        {
                            case 0:
                                LeakHoleSize = PipeSize * 0.2;
                                break;
                            case 1:
                                LeakHoleSize = PipeSize;
                                break;
                            case 2:
                                LeakHoleSize = CUnitCnv.Length((double)Model.누출공크기.Value, Model.누출공크기인덱스.Value, 0);
                                break;
                            default:
                                throw new Exception("ModelViewDlg::cmdAlt_Click => Invalid HoleType Index");
                        }
                    }
                }
                else
                {
                    ReleaseIndex = ReleaseType.CATASTROPHIC;
                }

                // The converted stored mass feeds the vessel and is reused later as the base of
                // the BLEVE release rate.
                TotalMass = CUnitCnv.Mass(Facility.저장용량, Facility.저장용량인덱스, 0);

                double LeakHeight;
                // Leak height is the stored liquid level only for "액상" storage, otherwise 0.
                if (Facility.저장상태 == "액상")
                    LeakHeight = CUnitCnv.Length((double)Facility.저장액위, Facility.저장액위인덱스.Value, 0);
                else
                    LeakHeight = 0;

                CVessel More = new CVessel(Material, OperatingTemp, OperatingPressure, TotalMass, LeakPhase, VType);
                double DikeArea = 0;
                if (Facility.다이크여부)
                    DikeArea = CUnitCnv.Area((double)Facility.다이크직경, Facility.다이크직경인덱스.Value, 0);

                // The dike area is converted to the diameter of a circle of equal area,
                // sqrt(4A/π): an area of 78.54 gives 10, and no dike gives 0.
                More.DikeD = Math.Sqrt(DikeArea * 4 / Math.PI);
                ScenarioManager.Vessel = More;
                ScenarioManager.H = LeakHeight;
                ScenarioManager.D = LeakHoleSize;
                ScenarioManager.L = PipeLength;
                ScenarioManager.Cd = (double)Model.누출공상수;
                // The height above ground is converted with its own unit index.
                ScenarioManager.BottomH = CUnitCnv.Length((double)Facility.지면거리, Facility.지면거리인덱스.Value, 0);

                // Without a stored duration, 0 is passed and the inventory warning below is
                // skipped.
                if (Model.누출지속시간 != null)
                    ScenarioManager.Duration = CUnitCnv.Time((double)Model.누출지속시간, Model.누출지속시간인덱스.Value, 0);
                else
                    ScenarioManager.Duration = 0;

                ScenarioManager.ReleaseType = ReleaseIndex;
                if (ScenarioManager.ReleaseType == ReleaseType.PIPE)
                    ScenarioManager.L = PipeLength;
                
                // A null 밀폐등급 is defaulted to 0 on the facility itself before the cast to
                // SealGrade.
                if (Facility.밀폐등급 == null)
                    Facility.밀폐등급 = 0;
                ScenarioManager.Interior = Facility.실내여부;
                ScenarioManager.SealGrade = (SealGrade)Facility.밀폐등급.Value;
                // 폭발효율 is a percentage, so the default 3 becomes 0.03; the reduction ratio that
                // follows is also divided by 100 and applies to TANK vessels only.
                if (Model.폭발효율 != null)
                    ScenarioManager.Etha = (double)Model.폭발효율 / 100;

                //사고시 누출량 저감율
                if (VType == VESSEL_TYPE.TANK)
                    ScenarioManager.Ratio = (double)Facility.누출률감소율 / 100;
                else
                    ScenarioManager.Ratio = 0;
                //대안 피해거리 산출

                double Q;
                // Q is the entered rate when 누출률직접입력 is set; otherwise it is computed and stored
                // as 대안누출률, and for the BLEVE marker -1 no rate is computed and 0 is stored.
                if (Model.누출률직접입력.Value)
                {
                    Q = (double)Model.누출률;
                    ScenarioManager.ForceReleaseRate = Q;
                }
                else
                {
                    if ((int)ReleaseIndex != -1)
                    {
                        Q = ScenarioManager.GetReleaseRate();
                        Model.대안누출률 = Q;
                    }
                    else
                    {
                        Q = 0;
                        Model.대안누출률 = 0;
                    }
                }
                   
                double VesselMass = ScenarioManager.Vessel.Mass;
                    
                // A rate above the facility's 최악누출률 only warns; the calculation continues.
                if ((int)ReleaseIndex != -1 && Q > Facility.최악누출률)
                    MessageBox.Show(string.Format("대안시나리오의 누출률({0:F1}kg/sec)이 최악조건 누출률({1:F1}kg/sec)보다 큽니다\n평가는 가능하지만 검토가 필요합니다.",Q, (double)Facility.최악누출률));
                    
                // Warns when the release would outlast the inventory: 1000 in the vessel at 2 per
                // second lasts 500 seconds, so a duration of 600 triggers the message.
                if ((int)ReleaseIndex != -1 && ScenarioManager.Duration != 0 && Q * ScenarioManager.Duration > VesselMass)
                    MessageBox.Show(string.Format("현재 누출률({0:F1}kg/sec)로 최대 누출시간은 {1:F0}초입니다.\n저장물질이 전부 누출되면 더 이상 누출이 일어나지 않습니다.", Q, VesselMass / Q));
            }
            else
            {

                // Spheres use the vessel constructor without mass and release through the
                // converted 용기상부면적 with HeadOpen set; TotalMass stays 0 in this branch.
                CVessel VESSEL = new CVessel(Material,
                                             OperatingTemp,
                                             OperatingPressure,
                                             LeakPhase,
                                             VType);

                ScenarioManager.Vessel = VESSEL;
                ScenarioManager.HeadOpen = true;
                ScenarioManager.HeadArea = CUnitCnv.Area((double)Facility.용기상부면적, Facility.용기상부면적인덱스.Value, 0);
            }

            // The model type selects the effect; every case writes its distance to 대안조건반경, and any
            // other type throws.
            switch ((ModelType)Model.모델형태)
            {
                case ModelType.Toxic:
                {
                    // The first endpoint is the facility's 독성농도; the cast throws if it is null.
                    double POIValue = (double)Facility.독성농도;
                    // ReleasePhase is passed by ref and receives the phase the manager resolved,
                    // which GetReleasePhase stores at the end.
                    Effect = ScenarioManager.GetEffect(EFFECT_TYPE.TOXIC, ref ReleasePhase);

                    // A CGPlume result is checked at 10000 first: a concentration there above the
                    // endpoint fixes the radius at 10000, otherwise the distance to POIValue is
                    // used; a CSLAB result is capped at 10000 directly.
                    if (Effect is CGPlume)
                    {
                        GPlume = Effect as CGPlume;
                        double Conc = GPlume.GetConc(10000, 0, 1);
                        if (Conc > POIValue)
                            Radius = 10000;
                        else
                            Radius = GPlume.GetDistance(1, POIValue);
                    }
                    else
                    {
                        Slab = Effect as CSLAB;
                        Radius = Slab.GetDistance(POIValue);
                        if (Radius > 10000)
                            Radius = 10000;
                    }

                    // Water-reactive materials are evaluated again for their reaction product,
                    // found by CAS number among materials with OCA set, using its ERPG2 as the
                    // endpoint.
                    if (Facility.Material.IsWaterReactivity)
                    {
                        DB.WaterReactivityMaterial WM = Facility.Material.WaterReactivityMaterial;
                        // Single throws unless exactly one OCA material has the base CAS number;
                        // First throws when no product row matches.
                        CAMaterial BaseMaterial = Util.GetCAMaterial(App.DB.Materials.Single(t => t.CASNo == WM.CASNo && t.OCA == true));
                        DB.Material ReactMaterial = App.DB.Materials.First(t => t.CASNo == WM.RCASNo && t.OCA == true);

                        ScenarioManager.WaterReactivityMaterial = Util.GetCAMaterial(ReactMaterial);
                        ScenarioManager.WaterReactivityMaterial.T = Env.Ta;
                        // The multiplier is scaled by the molecular-weight ratio of product to
                        // base material: multiplier 2 with product MW 36.5 and base MW 73 gives
                        // 1.0.
                        ScenarioManager.WaterReactivityMultiplier = (Facility.Material.WaterReactivityMaterial.Multiplier * ScenarioManager.WaterReactivityMaterial.MW) / BaseMaterial.MW;

                        Effect = ScenarioManager.GetEffect(EFFECT_TYPE.TOXIC, ref ReleasePhase);
                        POIValue = (double)ReactMaterial.ERPG2;

                        double ReactRadius;
                        if (Effect is CGPlume)
                        {
                            GPlume = Effect as CGPlume;
                            double Conc = GPlume.GetConc(10000, 0, 1);
                            if (Conc > POIValue)
                                ReactRadius = 10000;
                            else
                                ReactRadius = GPlume.GetDistance(1, POIValue);
                        }
                        else
                        {
                            Slab = Effect as CSLAB;
                            ReactRadius = Slab.GetDistance(POIValue);
                            if (ReactRadius > 10000)
                                ReactRadius = 10000;
                        }

                        // The larger of the two radii wins, and a NaN first radius is always
                        // replaced by the product radius.
                        if (ReactRadius > Radius || double.IsNaN(Radius))
                            Radius = ReactRadius;

                        // A second product, when RCASNo2 is set, is evaluated the same way with
                        // Multiplier2; this lookup does not filter on OCA.
                        if (WM.RCASNo2 != null)
                        {
                            ReactMaterial = App.DB.Materials.First(t => t.CASNo == WM.RCASNo2);
                            ScenarioManager.WaterReactivityMaterial = Util.GetCAMaterial(ReactMaterial);
                            ScenarioManager.WaterReactivityMaterial.T = Env.Ta;


                            ScenarioManager.WaterReactivityMultiplier = WM.Multiplier2 * ScenarioManager.WaterReactivityMaterial.MW / BaseMaterial.MW;

                            POIValue = (double)ReactMaterial.ERPG2;
                            Effect = ScenarioManager.GetEffect(EFFECT_TYPE.TOXIC, ref ReleasePhase);

                            if (Effect is CGPlume)
                            {
                                GPlume = Effect as CGPlume;
                                double Conc = GPlume.GetConc(10000, 0, 1);
                                if (Conc > POIValue)
                                    ReactRadius = 10000;
                                else
                                    ReactRadius = GPlume.GetDistance(1, POIValue);
                            }
                            else
                            {
                                Slab = Effect as CSLAB;
                                ReactRadius = Slab.GetDistance(POIValue);
                                if (ReactRadius > 10000)
                                    ReactRadius = 10000;
                            }

                            if (ReactRadius > Radius)
                                Radius = ReactRadius;
                        }
                    }

                    // Cylinders are also evaluated as head-open through 용기상부면적 with the POIValue
                    // in force here, which for water-reactive materials is the last product's
                    // ERPG2; the larger radius is kept.
                    if (VType == VESSEL_TYPE.CYLINDER)
                    {
                        ScenarioManager.HeadOpen = true;
                        ScenarioManager.HeadArea = CUnitCnv.Area((double)Facility.용기상부면적, Facility.용기상부면적인덱스.Value, 0);
                        Effect = ScenarioManager.GetEffect(EFFECT_TYPE.TOXIC, ref ReleasePhase);

                        double HeadRadius;
                        if (Effect is CGPlume)
                        {
                            GPlume = Effect as CGPlume;
                            double Conc = GPlume.GetConc(10000, 0, 1);
                            if (Conc > POIValue)
                                HeadRadius = 10000;
                            else
                                HeadRadius = GPlume.GetDistance(1, POIValue);
                        }
                        else
                        {
                            Slab = Effect as CSLAB;
                            HeadRadius = Slab.GetDistance(POIValue);
                            if (HeadRadius > 10000)
                                HeadRadius = 10000;
                        }

                        if (HeadRadius > Radius)
                            Radius = HeadRadius;
                    }

                    // A liquid release never gets a radius inside its pool: below PoolRadius + 5,
                    // or NaN, it becomes PoolRadius + 5, e.g. pool radius 12 and radius 10 give
                    // 17.
                    if (ReleasePhase == PHASE.LIQUID)
                    {
                        if (double.IsNaN(Radius) || Radius < ScenarioManager.PoolRadius + 5)
                            Radius = ScenarioManager.PoolRadius + 5;
                    }

                    Model.대안조건반경 = Radius;
                    break;
                }
                case ModelType.Poolfire:
                {
                    // Pool fire distance is taken at App.ThermalLevel; cylinders also try the
                    // head-open case and keep the larger distance.
                    FireExplosion = ScenarioManager.GetEffect(EFFECT_TYPE.POOLFIRE, ref ReleasePhase) as CFireExplosion;
                    Radius = FireExplosion.GetDistance(App.ThermalLevel);
                    if (VType == VESSEL_TYPE.CYLINDER)
                    {
                        ScenarioManager.HeadOpen = true;
                        ScenarioManager.HeadArea = CUnitCnv.Area((double)Facility.용기상부면적, Facility.용기상부면적인덱스.Value, 0);
                        FireExplosion = ScenarioManager.GetEffect(EFFECT_TYPE.POOLFIRE, ref ReleasePhase) as CFireExplosion;
                        double HeadRadius = FireExplosion.GetDistance(App.ThermalLevel);
                        if (HeadRadius > Radius)
                            Radius = HeadRadius;
                    }

                    Model.대안조건반경 = Radius;
                    break;
                }
                case ModelType.VCE:
                {
                    // The VCE distance uses the charge strength looked up from the model's three
                    // settings and is taken at App.OverpressureLevel.
                    ScenarioManager.ChargeStrength = GetChargeStrength(Model);
                    FireExplosion = ScenarioManager.GetEffect(EFFECT_TYPE.VCE, ref ReleasePhase) as CFireExplosion;
                    Radius = FireExplosion.GetDistance(App.OverpressureLevel);
                    
                    Model.대안조건반경 = Radius;
                    break;
                }
                case ModelType.Jetfire:
                {
                    FireExplosion = ScenarioManager.GetEffect(EFFECT_TYPE.JetFire, ref ReleasePhase) as CFireExplosion;
                    CJetFire Jet = FireExplosion as CJetFire;
                    // Only "수직" sets IsVertical; every other direction is treated as not vertical
                    // before the distance is taken.
                    Jet.IsVertical = Model.제트방향 == "수직" ? true : false;
                    Radius = FireExplosion.GetDistance(App.ThermalLevel);

                    Model.대안조건반경 = Radius;
                    break;
                }
                case ModelType.BLEVE:
                {
                    // BLEVE forces a catastrophic release at TotalMass / 600, so 6000 gives 10;
                    // for spheres TotalMass is 0 and the forced rate is 0.
                    ScenarioManager.ReleaseType = ReleaseType.CATASTROPHIC;
                    ScenarioManager.ForceReleaseRate = TotalMass / 600;
                    FireExplosion = ScenarioManager.GetEffect(EFFECT_TYPE.BLEVE, ref ReleasePhase) as CFireExplosion;
                    Radius = FireExplosion.GetDistance(App.ThermalLevel);

                    Model.대안조건반경 = Radius;
                    break;
                }
                // The exception message names another dialog, but it is raised from this
                // calculation.
                default:
                    throw new Exception("ModelViewDlg::cmdAlt_Click => Invalid Effect Model");
            }

            // The resolved phase is stored as text through GetReleasePhase.
            Model.대안누출상태 = GetReleasePhase(ReleasePhase);

            // The endpoint and the off-site distance use the same geometry as
            // EvaluateExternalAlternative, with non-positive distances stored as null.
            Model.대안거리X = Facility.X + (Model.대안조건반경 / 0.79365) * Math.Cos((double)Facility.교차점각도);
            Model.대안거리Y = Facility.Y + (Model.대안조건반경 / 0.79365) * Math.Sin(Facility.교차점각도.Value);
            Model.대안거리 = Model.대안조건반경 - Facility.교차거리;

            if (Model.대안거리 <= 0)
                Model.대안거리 = null;

            // The use flag starts from 대안여부 and is forced true when a positive off-site distance
            // exists.
            Scenario AltScenario = Model.Scenarios.SingleOrDefault(t => t.구분 == "대안");
            AltScenario.사용여부 = (bool)Model.대안여부;

            // A positive radius fills the scenario's radius, off-site distance, population and
            // receptors.
            if (Model.대안조건반경 > 0)
            {
                
                AltScenario.피해반경 = (double)Model.대안조건반경;

                if (Model.대안거리 != null)
                {
                    AltScenario.장외거리 = (double)Model.대안거리;
                    AltScenario.사용여부 = true;
                }
                else
                    AltScenario.장외거리 = 0;

                

                //인구및 종사자 정보 입력
                string Socio;
                // Population and employees are counted within the scenario's radius around the
                // facility; on failure the previous population is kept after a message.
                Dictionary<SGSISType, int> dic = Etc.SGIS.GetSGISValues(new SGSISType[] { SGSISType.Population, SGSISType.Employee },
                                                                        new Point((double)Facility.X,
                                                                        (double)Facility.Y),
                                                                        AltScenario.피해반경,
                                                                        out Socio,
                                                                        this);
                AltScenario.행정구역 = Socio;
                if (dic != null && dic.Count > 0)
                {
                    AltScenario.총인구수 = dic[SGSISType.Population];
                    AltScenario.조업자수 = 0;
                }
                else
                    MessageBox.Show("통계정보서비스에 문제가 있어 인구 정보를 가져올 수 없습니다.\n기존에 설정된 인구가 그대로 유지됩니다.");

                SetScenarioProtectInfo(AltScenario);
            }
            else
            {
                // A zero or negative radius zeroes the scenario, switches it off and recomputes
                // receptors for that radius.
                AltScenario.피해반경 = 0;
                AltScenario.장외거리 = 0;
                AltScenario.사용여부 = false;
                AltScenario.총인구수 = 0;
                AltScenario.조업자수 = 0;
                SetScenarioProtectInfo(AltScenario);
            }

            // Every case above assigns 대안조건반경, so this cast reads the value just computed; the
            // colour follows the same rule as the external path.
            double Radius2 = (double)Model.대안조건반경;
            Color Cr;
            if (Model.대안거리 != null && Model.대안거리.Value > 0 )
                Cr = Colors.OrangeRed;
            else
                Cr = Colors.Yellow;

            // Map, completion and save are handled on the UI thread exactly as in
            // EvaluateExternalAlternative.
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                EndIndicator2(wbMain);
                if (_AlternativeVector != null)
                {
                    _Helper.RemoveVector("vectorLayer", _AlternativeVector);
                    _AlternativeVector = null;
                }
                if (Radius2 != 0)
                {
                    _AlternativeVector = Guid.NewGuid().ToString();
                    _Helper.AddCircle("vectorLayer",
                                      _AlternativeVector,
                                      (double)Facility.X,
                                      (double)Facility.Y,
                                      Radius2,
                                      Cr, 2, Colors.Transparent, 0);
                }

                if (Model.EvaluationFacility.FacilityModels.Any(t => t.사용여부 == true && t.대안조건반경 == null) == false)
                    Model.EvaluationFacility.평가여부 = true;

                SelectedNode.완료여부 = IsCompleted();
                App.DB.SaveChanges();
                MessageBox.Show("대안설정이 완료되었습니다.");
                Model.RaisePropertyChanged("ReleaseRate");
            }));
        }

        private int GetChargeStrength(FacilityModel Model)
        {
           string FlameType = Model.화염팽창형태;
           string Reactivity = Model.반응성;
           string Density = Model.장애물밀도;

           // Single throws unless exactly one ChargeStrengths row matches all three strings; new
           // models default to "1-D", "High" and "High".
           return App.DB.ChargeStrengths.Single(t => t.화염팽창형태 == FlameType && t.반응성 == Reactivity && t.밀도 == Density).값;
        }

        private void optWorst_Checked(object sender, RoutedEventArgs e)
        {
            RadioButton opt = sender as RadioButton;
            FacilityModel Model = opt.DataContext as FacilityModel;

            // Picking the recommended model needs no confirmation and changes nothing.
            if (Model.최악추천여부 == true)
                return;

            // Toxic and fire/explosion models each have their own final worst, so look in the
            // clicked model's group.
            FacilityModel Selected = _Models.SingleOrDefault(t => t.최종최악여부 == true && (t.모델형태 == 1) == (Model.모델형태 == 1));
            if (Selected != null)
                Selected.최종최악여부 = false;

            // Choosing any other model asks for a reason: entering one stores it and makes this
            // model final; cancelling the input leaves the group without a final worst; declining
            // restores the group's recommended model.
            if (Model.최악추천여부 != true)
            {
                if (MessageBox.Show("최대피해거리가 아닌 시나리오를 최악시나리오로 선정할 경우 그 사용을 반드시 입력해야 합니다. 사유를 입력하시겠습니까?", "질문", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    InputDlg Dlg = new InputDlg();
                    Dlg.WindowTitle = "최악시나리오 선정사유";
                    Dlg.Caption = "최악시나리오 선정사유를 입력하세요";
                    Dlg.Owner = App.MainWindow;
                    if (Dlg.ShowDialog() == true)
                    {
                        Model.최악사유 = Dlg.Input;
                        Model.최종최악여부 = true;
                        
                    }
                }
                else
                {
                    FacilityModel NewSelected = _Models.SingleOrDefault(t => t.최악추천여부 == true && (t.모델형태 == 1) == (Model.모델형태 == 1));
                    NewSelected.최종최악여부 = true;
                }
                
            }
            // Saves whatever state the choices above left behind.
            App.DB.SaveChanges();
        }

        private void ReOrder()
        {
            // Renumbers 순서 from 0 in grid order, e.g. after removing the middle of three
            // facilities the remaining two get 0 and 1.
            int Idx = 0;
            foreach (EvaluationFacility Facility in _lstFacility)
            {
                Facility.순서 = Idx++;
            }
        }

        private void ClearMapVector()
        {
            // Removes every tracked polyline and the alternative circle, leaving markers and the
            // boundary in place.
            foreach (string id in _WorstVectors)
                _Helper.RemoveVector("vectorLayer", id);
            _WorstVectors.Clear();

            if (_AlternativeVector != null)
            {
                _Helper.RemoveVector("vectorLayer", _AlternativeVector);
                _AlternativeVector = null;
            }
        }

        private void gvModel_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Vectors of the previously selected model are cleared even when nothing is selected
            // now.
            ClearMapVector();

            FacilityModel Model = gvModel.SelectedItem as FacilityModel;
            if (Model == null)
                return;

            EvaluationFacility Facility = Model.EvaluationFacility;
            if (Facility == null)
                return;

            // Only models with a computed alternative radius are drawn; the colour rule matches
            // the one in the calculations, and a zero radius draws no circle.
            if (Model.대안조건반경 != null)
            {
                var Cr = Colors.Yellow;
                if (Model.대안거리 != null && Model.대안거리.Value > 0)
                    Cr = Colors.OrangeRed;

                if (Model.대안조건반경.Value != 0)
                {
                    _AlternativeVector = Guid.NewGuid().ToString();
                    _Helper.AddCircle("vectorLayer",
                                        _AlternativeVector,
                                        Facility.X.Value,
                                        Facility.Y.Value,
                                        (double)Model.대안조건반경,
                                        Cr, 2, Colors.Transparent, 0);
                }

                // The gold line runs from the boundary point nearest the facility to the stored
                // alternative endpoint; its id joins _WorstVectors so ClearMapVector can remove
                // it.
                if (Model.대안거리X != null)
                {
                    Point[] pp = new Point[] { new Point((double)Facility.교차점X, (double)Facility.교차점Y), new Point((double)Model.대안거리X, (double)Model.대안거리Y) };
                    string id = Guid.NewGuid().ToString();
                    _Helper.AddPolyline("vectorLayer", id, pp, Colors.Gold, 2);
                    _WorstVectors.Add(id);
                }
            }
        }

        public override bool OnLeave()
        {
            // Pending changes are saved whenever the user leaves the page, before the base class
            // decides the result.
            App.DB.SaveChanges();
            return base.OnLeave();
        }

        public void SetScenarioProtectInfo(Scenario Scenario)
        {
            EvaluationFacility Facility = Scenario.FacilityModel.EvaluationFacility;
            List<string> lstPublic = new List<string>();
            List<string> lstEnv = new List<string>();

            // Every protect target of the project that has coordinates is tested against the
            // scenario's 피해반경 around the facility, in TM coordinates.
            foreach (ProtectTarget Target in App.DB.ProtectTargets.Where(t => t.Node.프로젝트아이디 == App.Project.아이디))
            {
                if (Target.X.HasValue)
                {
                    Point FacilityPoint = DravaLor.GeoTrans.VWorld2TM(Facility.X.Value, Facility.Y.Value);
                    Point TargetPoint = DravaLor.GeoTrans.VWorld2TM(Target.X.Value, Target.Y.Value);

                    if (Target.영역 != null)
                    {
                        // Area targets count when the circle meets their JSON polygon; here only
                        // "환경수용체" goes to the environmental list and every other kind to the
                        // public list.
                        Point[] TargetArea = DravaLor.GeoTrans.VWorld2TM(JsonConvert.DeserializeObject<Point[]>(Target.영역));
                        bool Intersect = DravaLor.GeoTrans.CheckCirclePolygonIntersect(FacilityPoint, Scenario.피해반경, TargetArea);
                        if (Intersect)
                        {
                            if (Target.구분 == "환경수용체")
                                lstEnv.Add(Target.보호대상);
                            else
                                lstPublic.Add(Target.보호대상);
                        }
                    }
                    else
                    {
                        // Point targets count when their TM distance is at most the radius, e.g. 3
                        // east and 4 north is 5 away and counts at radius 5; here only "공공수용체"
                        // goes to the public list and every other kind to the environmental list.
                        double Dist = Math.Sqrt(Math.Pow(TargetPoint.X - FacilityPoint.X, 2) + Math.Pow(TargetPoint.Y - FacilityPoint.Y, 2));
                        if (Scenario.피해반경 >= Dist)
                        {
                            if (Target.구분 == "공공수용체")
                                lstPublic.Add(Target.보호대상);
                            else
                                lstEnv.Add(Target.보호대상);
                        }
                    }
                }
            }

            // Duplicate names are dropped before both lists are turned into receptor JSON on the
            // scenario.
            string[] PublicTargets = lstPublic.Distinct().ToArray();
            string[] EnvTargets = lstEnv.Distinct().ToArray();

            Scenario.공공수용체 = Util.GetReceptorJSON(PublicTargets, new PublicReceptor());
            Scenario.환경수용체 = Util.GetReceptorJSON(EnvTargets, new EnvReceptor());
        }

        public string GetReleasePhase(PHASE Phase)
        {
            // LIQUID maps to "액상", TWOPHASE and FLASHING to "이상", and every other phase to "기상".
            if (Phase == PHASE.LIQUID)
                return "액상";
            else if (Phase == PHASE.TWOPHASE || Phase == PHASE.FLASHING)
                return "이상";
            else
                return "기상";
        }

        private void chkUse_Click(object sender, RoutedEventArgs e)
        {
           CheckBox chk = sender as CheckBox;
           FacilityModel Model = chk.DataContext as FacilityModel;

           // 대안여부 takes the nullable IsChecked as it is and is saved at once; the calculations
           // later read it with a (bool) cast.
           Model.대안여부 = chk.IsChecked;
           App.DB.SaveChanges();

        }

        private void cmdMoveUp_Click(object sender, RoutedEventArgs e)
        {
            Button cmd = sender as Button;
            EvaluationFacility Facility = cmd.DataContext as EvaluationFacility;

            // The first facility cannot move up.
            if (Facility.순서 == 0)
                return;
            // Relies on 순서 equalling the grid index: a facility at 3 is removed and reinserted at
            // 2, the previous one's 순서 becomes 3 and its own 2.
            EvaluationFacility PrevFacility = _lstFacility[(int)Facility.순서 - 1];
            _lstFacility.Remove(Facility);
            _lstFacility.Insert((int)PrevFacility.순서, Facility);

            PrevFacility.순서 += 1;
            Facility.순서 -= 1;
            
            App.DB.SaveChanges();
        }

        private void cmdMoveDown_Click(object sender, RoutedEventArgs e)
        {
            Button cmd = sender as Button;
            EvaluationFacility Facility = cmd.DataContext as EvaluationFacility;

            // The last facility cannot move down.
            if (Facility.순서 == _lstFacility.Count - 1)
                return;
            // The mirror of moving up: a facility at 2 is reinserted at 3, the next one's 순서
            // becomes 2 and its own 3.
            EvaluationFacility NextFacility = _lstFacility[(int)Facility.순서 + 1];
            _lstFacility.Remove(Facility);
            _lstFacility.Insert((int)NextFacility.순서, Facility);

            NextFacility.순서 -= 1;
            Facility.순서 += 1;

            App.DB.SaveChanges();
        }

        public override void OnKeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+O renumbers every facility from its current grid position and saves, bringing
            // stored 순서 back in line with the list.
            if ((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control && e.Key == (Key.O))
            {
                ReOrder();
                App.DB.SaveChanges();
                MessageBox.Show("순서가 초기화 되었습니다.");
            }
        }

        private void cmdCopy_Click(object sender, RoutedEventArgs e)
        {
            Button cmd = sender as Button;
            EvaluationFacility Facility = cmd.DataContext as EvaluationFacility;
            // Copies the row's facility with a changed name, then re-applies the search so the
            // copy appears under an active filter.
            CopyFacility(Facility);

            //추가 작업을 바로 수행하기 위해 검색어를 재처리한다.
            if (_SearchText != null)
                cmdSearch_Click(cmdSearch, null);
        }

        private void CopyFacility(EvaluationFacility src, bool NameChange = true)
        {
            // Util.CopyFacility builds the copy; its models join _Models so the page's queries see
            // them.
            EvaluationFacility dst = Etc.Util.CopyFacility(src);

            // With NameChange the copy's name gets "-복사본" appended; cmdFromChanges_Click passes
            // false to keep the name.
            if (NameChange)
                dst.기기명 = src.기기명 + "-복사본";
            _Models.AddRange(dst.FacilityModels);

            SelectedNode.EvaluationFacilities.Add(dst);
            _lstFacility.Add(dst);

            
            // This 순서 of Count is overwritten by ReOrder below, which gives the copy Count - 1 as
            // the last item.
            dst.순서 = _lstFacility.Count;

            SelectedNode.완료여부 = false;
            SelectedNode.Parent.Children.Single(t => t.노드타입 == "SCENARIO").완료여부 = false;
            ReOrder();
            App.DB.SaveChanges();
        }

        private void cmdExcel_Click(object sender, RoutedEventArgs e)
        {
            // Starts from the template workbook in the Template folder under the application
            // directory and fills its first sheet.
            string currentPath = AppDomain.CurrentDomain.BaseDirectory + @"Template\";

            Workbook Wb = null;
            Worksheet Ws = null;
            string FileName = "시나리오분석목록.xls";
            Wb = new Workbook(currentPath + FileName);
            Ws = Wb.Worksheets[0];
            string[] facTypes = new string[] {"일반 용기",
                                               "상부개방형 탱크", 
                                               "상부개방형 용기",
                                               "개방공간 설비(직접화염)" };

            // Data starts at row index 1, leaving row 0 of the template untouched.
            int Row = 1;
            // Only facilities whose 미완성 is false or null are exported.
            foreach (EvaluationFacility Facility in _lstFacility.Where(t => t.미완성 != true))
            {
                int Cell = 0;

                // Mass is converted to unit 0 with no decimals; temperature and pressure are
                // converted to unit 1 with one decimal.
                string Cap = string.Format("{0:F0}", CUnitCnv.Mass((double)Facility.저장용량,
                                                                Facility.저장용량인덱스, 0));

                string Temp = string.Format("{0:F1}",
                                            CUnitCnv.Temp((double)Facility.저장온도,
                                            (int)Facility.저장온도인덱스, 1));

                string Press = string.Format("{0:F1}",
                                            CUnitCnv.Pressure((double)Facility.저장압력,
                                            (int)Facility.저장압력인덱스, 1));
                Ws.Cells[Row, Cell++].PutValue(Facility.기기명);
                // The vessel type index selects one of the four texts in facTypes; an index
                // outside 0 to 3 throws.
                Ws.Cells[Row, Cell++].PutValue(Facility.위험요인);
                // facTypes names the four shapes of AddEvaluationFacilityDlg's 설비형태.
                Ws.Cells[Row, Cell++].PutValue(facTypes[Facility.용기형태인덱스]);
                // KNAME is written when present, otherwise ENAME.
                if (!string.IsNullOrEmpty(Facility.Material.KNAME))
                    Ws.Cells[Row, Cell++].PutValue(Facility.Material.KNAME);
                else
                    Ws.Cells[Row, Cell++].PutValue(Facility.Material.ENAME);
                Ws.Cells[Row, Cell++].PutValue(Temp);
                Ws.Cells[Row, Cell++].PutValue(Press);
                Ws.Cells[Row, Cell++].PutValue(Cap);
                // Each hazard flag prints "○" when set and an empty cell otherwise.
                Ws.Cells[Row, Cell++].PutValue(BoolMark(Facility.독성));
                Ws.Cells[Row, Cell++].PutValue(BoolMark(Facility.폭발));
                Ws.Cells[Row, Cell++].PutValue(BoolMark(Facility.화구));
                Ws.Cells[Row, Cell++].PutValue(BoolMark(Facility.풀화재));
                Ws.Cells[Row, Cell++].PutValue(BoolMark(Facility.제트화재));
                // The converted coordinates are written as "Y,X" in the cell at index 12.
                Point LL = DravaLor.GeoTrans.VWorld2LonLat(new Point((double)Facility.X, (double)Facility.Y));
                Ws.Cells[Row, Cell++].PutValue(LL.Y.ToString() + "," + LL.X.ToString());
                // The map hyperlink goes on column M of the same row: row index 1 is sheet row 2,
                // so "M2", the cell holding the coordinates.
                Ws.Hyperlinks.Add(string.Format("M{0}", Row + 1), 1, 1, string.Format("http://maps.google.com/maps?t=k&q=loc:{0},{1}", LL.Y, LL.X));

                Row++;
            }

            // The filled workbook is saved to the temp directory and opened with the shell; any
            // failure, such as the file already being open, shows the same message.
            FileName = App.TempDirectory + "시나리오분석목록.xls";

            try
            {
                Wb.Save(FileName);
                System.Diagnostics.Process.Start(FileName);
            }
            catch
            {
                MessageBox.Show("목록 파일이 이미 열려 있습니다. 열린 파일을 닫고 다시 시도하십시요");
            }
        }

        private string BoolMark(bool val)
        {
            // Returns "○" for true and an empty string for false.
            if (val)
                return "○";
            else return "";
        }

        private void cmdEvacuation_Click(object sender, RoutedEventArgs e)
        {
            Button cmd = sender as Button;
            FacilityModel Model = cmd.DataContext as FacilityModel;

            List<EvacuationInfo> infos = new List<EvacuationInfo>();
            // Three default criteria, 30, 20 and 10, all selected and coloured red, orange and
            // yellow, are handed to the dialog together with the model.
            infos.Add(new EvacuationInfo() { Selected = true, Title = "기준1", Value = 30.0, ColorValue = Util.ColorToInt(Colors.Red) });
            infos.Add(new EvacuationInfo() { Selected = true, Title = "기준2", Value = 20.0, ColorValue = Util.ColorToInt(Colors.Orange) });
            infos.Add(new EvacuationInfo() { Selected = true, Title = "기준3", Value = 10.0, ColorValue = Util.ColorToInt(Colors.Yellow) });

            EvacuationDlg Dlg = new EvacuationDlg();
            Dlg.Model = Model;
            Dlg.EvacuationInfos = infos;
            Dlg.Owner = App.MainWindow;

            Dlg.ShowDialog();
        }

        #endregion

        private void cmdSearch_Click(object sender, RoutedEventArgs e)
        {
            // The trimmed text is stored in _SearchText before filtering, so later handlers can
            // re-apply the same search.
            string Name = txtSearch.Text.Trim();
            _SearchText = Name;
            

            // With no text and no filter box ticked, the full observable list is bound and column
            // 16 is shown.
            if (Name == "" && chkNotSetting.IsChecked == false && chkNotEval.IsChecked == false && chkNoMaterial.IsChecked == false)
            {
                gvMain.ItemsSource = _lstFacility;
                gvMain.Columns[16].Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                // Otherwise a filtered query is bound: the name must contain the text, and each
                // ticked box further limits the list to unset (미완성), unevaluated (평가여부 false) or
                // material-less facilities; column 16 is hidden.
                gvMain.ItemsSource = _lstFacility.Where(t => (Name == "" || t.기기명.Contains(Name))
                                                        && ((chkNotSetting.IsChecked == false || (chkNotSetting.IsChecked == true && t.미완성 == true))
                                                        && (chkNotEval.IsChecked == false || (chkNotEval.IsChecked == true && t.평가여부 == false))
                                                        && (chkNoMaterial.IsChecked == false || (chkNoMaterial.IsChecked == true && t.Material == null))));
                gvMain.Columns[16].Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        private void cmdFromFacility_Click(object sender, RoutedEventArgs e)
        {
            FromFacilityDlg Dlg = new FromFacilityDlg();
            Dlg.EvaluationFacilities = _lstFacility;
            if (Dlg.ShowDialog() == true)
            {
                // Imported facilities continue after the highest existing 순서: with a maximum of 4
                // the first import gets 5, and an empty list starts at 0.
                int order = _lstFacility.Count == 0 ? 0 : ((int)(_lstFacility.Max(t => t.순서))) + 1;
                foreach(FacilityList Facility in Dlg.SelectedFacilities)
                {
                    // Imports are flagged 미완성, so cmdEvaluate_Click rejects them until they are
                    // edited; name, material, phase, temperature, pressure and mass come from the
                    // source, and 외부평가여부 is the negation of the material's Eval, or null when Eval
                    // is null.
                    EvaluationFacility lstFac = new EvaluationFacility()
                    {
                        기기명 = Facility.설비명,
                        위험요인 = "저장량",
                        물질아이디 = Facility.MaterialList.물질아이디.Value,
                        저장상태 = ConvertPhase(Facility.물질상태),
                        용기형태인덱스 = 0,
                        용기길이 = 0,
                        용기길이인덱스 = 0,
                        용기직경 = 0,
                        용기직경인덱스 = 0,
                        용량여부 = true,
                        저장온도인덱스 = 1,
                        저장온도 = GetZeroDouble(Facility.운전온도),
                        저장압력인덱스 = 1,
                        저장압력 = GetZeroDouble(Facility.운전압력),
                        저장용량인덱스 = 2,
                        저장용량 = Facility.저장질량 == null ? 0 : (double)Facility.저장질량,
                        배관직경인덱스 = 2,
                        저장액위인덱스 = 0,
                        실내여부 = false,
                        밀폐등급 = 0,
                        다이크여부 = false,
                        실내부피인덱스 = 3,
                        다이크직경인덱스 = 0,
                        방호설비여부 = false,
                        외부평가여부 = Facility.MaterialList.Material.Eval == null ? null : !Facility.MaterialList.Material.Eval,
                        지면거리 = 0,
                        지면거리인덱스 = 0,
                        수동완화여부 = false,
                        사용자정의독성 = false,
                        미완성 = true,
                        장치설비아이디 = Facility.아이디,
                        순서 = order++
                    };

                    List<FacilityModel> lstModels = new List<FacilityModel>();
                    foreach (ModelType Model in Models)
                    {
                        FacilityModel lstFacilityModel = new FacilityModel()
                        {
                            모델형태 = (int)Model,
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

                        // No model is in use until the facility is edited and models are ticked in
                        // the dialog.
                        lstFacilityModel.사용여부 = false;
                        foreach (string Category in new string[] { "최악", "대안" })
                        {
                            Scenario tmp = new Scenario() { FacilityModel = lstFacilityModel, 사용여부 = false, 구분 = Category, 조업자수 = 0 };
                            tmp.공공수용체 = JsonConvert.SerializeObject(new PublicReceptor());
                            tmp.환경수용체 = JsonConvert.SerializeObject(new EnvReceptor()) ;
                            tmp.수동완화 = JsonConvert.SerializeObject(new PassiveReliever());
                            tmp.능동완화 = JsonConvert.SerializeObject(new ActiveReliever());
                        }

                        lstFac.FacilityModels.Add(lstFacilityModel);
                        _Models.Add(lstFacilityModel);
                    }

                    SelectedNode.EvaluationFacilities.Add(lstFac);
                    _lstFacility.Add(lstFac);
                }
                // As with adding, this node and its "SCENARIO" sibling become incomplete before
                // the save.
                SelectedNode.완료여부 = false;
                SelectedNode.Parent.Children.Single(t => t.노드타입 == "SCENARIO").완료여부 = false;

                App.DB.SaveChanges();
            }

        }

        private void cmdFromChanges_Click(object sender, RoutedEventArgs e)
        {
            UpdateChangeDlg Dlg = new UpdateChangeDlg();
            if (Dlg.ShowDialog() == true)
            {
                foreach (EvaluationFacility SelectedFacility in Dlg.SelectedFacilities)
                {
                    EvaluationFacility dst;
                    // A name that matches exactly one facility picks it; otherwise name and ENAME
                    // must both match, and SingleOrDefault throws if several still do.
                    if (_lstFacility.Count(t => t.기기명 == SelectedFacility.기기명) == 1)
                        dst = _lstFacility.SingleOrDefault(t => t.기기명 == SelectedFacility.기기명);
                    else
                        dst = _lstFacility.SingleOrDefault(t => t.기기명 == SelectedFacility.기기명 && t.Material.ENAME == SelectedFacility.Material.ENAME);

                    // Matched facilities are updated in place; unmatched entries are copied with
                    // their names kept, but only when 변경형태 is 0.
                    if (dst != null)
                    {
                        Util.UpdateFacility(SelectedFacility, dst, true);
                    }
                    else
                    {
                        if (SelectedFacility.ConsequenceCompare.변경형태 == 0)
                            CopyFacility(SelectedFacility, false);
                    }
                }

                // Setting ItemsSource to null first makes the grid rebind to the full list, which
                // also drops any active search filter.
                gvMain.ItemsSource = null;
                gvMain.ItemsSource = _lstFacility;

                App.DB.SaveChanges();
                MessageBox.Show("변경내용이 반영되었습니다.");
            }
        }

        private void cmdUpdate_Click(object sender, RoutedEventArgs e)
        {
            Button cmd = sender as Button;
            EvaluationFacility Facility = cmd.DataContext as EvaluationFacility;

            UpdateChangeDlg Dlg = new UpdateChangeDlg();
            Dlg.Manual = true;
            if (Dlg.ShowDialog() == true)
            {
                // The facility chosen in the manual dialog is applied onto this row's facility
                // through Util.UpdateFacility with false as its last argument.
                Util.UpdateFacility(Dlg.SelectedFacility, Facility, false);
                MessageBox.Show("변경내용이 반영되었습니다.");
            }
        }
        #region 유틸리티
        private string ConvertPhase(string Phase)
        {
            // Maps "액체", "기체" and "고체" to "액상", "기상" and "고상"; anything else, including null,
            // becomes "액상".
            switch (Phase)
            {
                case "액체": return "액상";
                case "기체": return "기상";
                case "고체": return "고상";
                default: return "액상";
            }
        }

        private double GetZeroDouble(string s)
        {
            double res;
            // Text that cannot be parsed, including null, gives 0: "12.5" gives 12.5 and "" gives
            // 0.
            if (double.TryParse(s, out res))
                return res;
            else
                return 0;
        }
        #endregion
    }
}

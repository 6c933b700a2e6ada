/*
 * Edits one evaluation-facility record in a dialog: the window binds to `Facility`, keeps it in
 * step with the substance picker, map, phase and shape controls, and validates it when OK is
 * pressed. `Facility` must be assigned before the window loads, and so must `MapVisible`. Picking
 * a substance starts a one-shot 1.5 s timer, and `MaterialChanged` then copies the substance's
 * toxic threshold and refreshes the UI. `SetFacilityState` ties the controls together by running
 * `SetModelState`, which decides which effect-model checkboxes may be used, and `SetUIState`,
 * which shows or hides inputs by phase and vessel shape. On OK, `Method1OK` (self-evaluation) or
 * `Method2OK` (external evaluation) checks the inputs in order and stops at the first failure. If
 * every check passes, it fills `SeletedModels`, sets `외부평가여부` and closes with `DialogResult` true.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using DB;
using System.Diagnostics;
using DravaLor;
using ConsequenceModule;
using System.Windows.Threading;

namespace BelviRel.Dialogs
{
    /// <summary>
    /// AddEvaluationFacilityDlg.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class AddEvaluationFacilityDlg : Window
    {
        /// <summary>
        /// Integer values of the `ModelType` members whose checkboxes were ticked, filled only when
        /// OK validation passes.
        /// </summary>
        public int[] SeletedModels { get; set; }
        /// <summary>
        /// Map wrapper around `wbMain`; it is created only when `MapVisible` is true, so map
        /// handlers and `cmdLocation_Click` depend on it existing.
        /// </summary>
        EdgeBrowserWrapper _Helper;
        public DB.EvaluationFacility Facility { get; set; } //DATACONTEXT
        /// <summary>
        /// Effect-model checkboxes in a fixed set (toxic, BLEVE, jet fire, pool fire, VCE); null
        /// until `Loaded` runs, which `SetModelState` checks for.
        /// </summary>
        CheckBox[] _ModelCheckboxes;
        /// <summary>
        /// One-shot delay timer: `txtMaterial_SelectionChanged` arms it and `_Timer_Tick` stops it
        /// after a single `MaterialChanged` call.
        /// </summary>
        DispatcherTimer _Timer = new DispatcherTimer();
        /// <summary>
        /// Id of the marker currently on the map, or null when none has been placed; every move
        /// removes the old id and adds a new Guid id.
        /// </summary>
        string _Marker = null;

        /// <summary>
        /// Read in `Loaded` and `Method1OK`; false hides the map row and location panel and skips
        /// the map-position check.
        /// </summary>
        public bool MapVisible = true;

        public AddEvaluationFacilityDlg()
        {
            InitializeComponent();

            this.Loaded += AddEvaluationFacilityDlg_Loaded;

            // The timer's interval is set later, in `txtMaterial_SelectionChanged`, before each
            // start.
            _Timer.Tick += _Timer_Tick;
        }




        /// <summary>
        /// Stops the timer after one call to `MaterialChanged`, so each substance selection is
        /// applied once. `cmdOK_Click` also calls this directly to flush a pending selection.
        /// </summary>
        private void _Timer_Tick(object sender, EventArgs e)
        {
            MaterialChanged();
            _Timer.Stop();
        }
        /// <summary>
        /// Ctrl+T toggles rows 6 and 7 of `grdOperation` between 0 and 35 pixels high, showing or
        /// hiding whatever those rows hold, and marks the key as handled.
        /// </summary>
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            if ((Keyboard.Modifiers&ModifierKeys.Control)==ModifierKeys.Control)
            {
                if (e.Key == Key.T)
                {
                    // A zero height means the rows are hidden, so this press shows them; otherwise
                    // both are collapsed back to 0.
                    if(grdOperation.RowDefinitions[6].Height.Value==0)
                    {
                        grdOperation.RowDefinitions[6].Height = new GridLength(35);
                        grdOperation.RowDefinitions[7].Height = new GridLength(35);
                    }
                    else
                    {
                        grdOperation.RowDefinitions[6].Height = new GridLength(0);
                        grdOperation.RowDefinitions[7].Height = new GridLength(0);
                    }
                    e.Handled = true;

                }
                
            }
        }
        
        /// <summary>
        /// Fills the material info label by calling the XAML value converter directly with only the
        /// material; the other converter arguments are passed as null.
        /// </summary>
        private void SetMaterialInfo(DB.Material M)
        {
            Etc.MaterialInfoConverter m = new Etc.MaterialInfoConverter();
            lblMaterialInfo.Text=m.Convert(M, null, null, null).ToString();
        }
        /// <summary>
        /// Wires the dialog to `Facility` after the visual tree exists. It sets the binding
        /// context, creates the map wrapper or collapses the map area, restores the substance,
        /// method and coordinates, then applies phase-dependent state and hooks the value boxes.
        /// `Facility` must be non-null here, because it is dereferenced without a check.
        /// </summary>
        private void AddEvaluationFacilityDlg_Loaded(object sender, RoutedEventArgs e)
        {
            this.DataContext = Facility;

            // With no map, the row's MinHeight must also be cleared, or setting Height to 0 would
            // not fully collapse it.
            if (MapVisible)
            {
                _Helper = new EdgeBrowserWrapper(wbMain, App.MapURL);

                _Helper.BrowserReady += _Helper_BrowserReady;
                _Helper.Initialized += _Helper_Initialized;
                _Helper.MapClick += _Helper_MapClick;
            }
            else
            {
                rowMap.MinHeight = 0;
                rowMap.Height = new GridLength(0);
                stLocation.Visibility = Visibility.Collapsed;
            }
            // Built here rather than in the constructor because the controls are only used after
            // `InitializeComponent`; `SetModelState` and the OK handlers iterate this array.
            _ModelCheckboxes = new CheckBox[]{chkToxic, chkBLEVE, chkJetfire, chkPoolfire,chkVCE};

            //텍스트 콤보박스
            if (Facility.Material != null)
            {
                // Restores the stored substance in the picker. `SetMaterialInfo` runs even when
                // `Material` is null, so the converter must accept a null material.
                txtMaterial.SelectedItem = Facility.Material;
            }
            SetMaterialInfo(Facility.Material);

            #region UI설정

            //XP에서는 전환하지 못하게함
            txtMaterial.IsEnabled = !App.IsXP;
            #endregion


            #region 시나리오 UI 설정

            // A null `외부평가여부` counts as not external, so the self-evaluation option is chosen.
            if (Facility.외부평가여부 == true)
                optMethod2.IsChecked = true;
            else
                optMethod1.IsChecked = true;


            // Coordinates are stored in map units; they are shown converted to longitude/latitude
            // with 5 decimals only when both X and Y exist.
            if (Facility.X.HasValue && Facility.Y.HasValue)
            {
                var xy = DravaLor.GeoTrans.VWorld2LonLat(Facility.X.Value, Facility.Y.Value);
                txtLon.Text = xy.X.ToString("F5");
                txtLat.Text = xy.Y.ToString("F5");
            }

            // The phase comes from `Facility.저장상태`, not from a control, so it reflects the bound
            // record.
            var state = GetPhase();
            SetFacilityState(state);

            #endregion

            Facility.PropertyChanged += Facility_PropertyChanged;

            // Each numeric box re-runs `SetValues` on key-up, so the water-reactivity information
            // line follows typed masses and dimensions.
            ucMass.ValueBox.KeyUp += ValueBox_KeyUp;
            ucLevel.ValueBox.KeyUp += ValueBox_KeyUp;
            ucP.ValueBox.KeyUp += ValueBox_KeyUp;
            ucT.ValueBox.KeyUp += ValueBox_KeyUp;
            ucVesselD.ValueBox.KeyUp += ValueBox_KeyUp;
            ucVesselLength.ValueBox.KeyUp += ValueBox_KeyUp;
            txtFraction.KeyUp += ValueBox_KeyUp;
            // Called with the checkbox itself as sender so the user/system PPM panels match the
            // stored flag before any typing.
            chkUserDefinePPM_Checked(chkUserDefinePPM, null);
            SetValues(state);
            // Passing nulls is enough because the handler reads only `cbExtrenalLv1`; this fills
            // the second-level list for the initial first-level choice.
            cbExtrenalLv1_SelectionChanged(null, null);

            //미완성설비인 경우 수행함
            if(Facility.미완성==true)
                txtMaterial_SelectionChanged(txtMaterial, null);
        }

        /// <summary>
        /// Runs when the map wrapper raises `Initialized`: it picks the map type from the project
        /// flag ("G" when `구글지도` is true, otherwise "V"), draws the project boundary if one exists,
        /// places the stored facility marker, and switches to point-picking mode.
        /// </summary>
        private void _Helper_Initialized(object sender, EventArgs e)
        {
            _Helper.SetMapType(App.Project.구글지도 == false ? "V" : "G");
            if (App.Project.영역 != null)
                _Helper.AddPolygon("vectorLayer", "Boundary", Util.GetPointsFromString(App.Project.영역), Colors.Red, 2, Colors.Gold, 0.2);


            if (Facility.X.HasValue && Facility.Y.HasValue)
            {
                // A fresh Guid is used as the marker id so later moves can remove exactly this
                // marker.
                _Marker = Guid.NewGuid().ToString();
                _Helper.AddMarker("vectorLayer", _Marker, Facility.X.Value, Facility.Y.Value, Facility.기기명, "./Images/Marker.png");
            }
            _Helper.SetMode(MapMode.Point);
        }

        /// <summary>
        /// A map click moves the facility: the old marker (if any) is removed, a new one is added
        /// at the click, X/Y are written to `Facility`, and the lon/lat boxes are refreshed with 6
        /// decimals.
        /// </summary>
        private void _Helper_MapClick(object sender, ClickEventArgs e)
        {
            if (_Marker == null)
            {
                _Marker = Guid.NewGuid().ToString();
                _Helper.AddMarker("vectorLayer", _Marker, e.X, e.Y, Facility.기기명, "./Images/Marker.png");
            }
            else
            {
                _Helper.RemoveMarker("vectorLayer", _Marker);
                _Marker = Guid.NewGuid().ToString();
                _Helper.AddMarker("vectorLayer", _Marker, e.X, e.Y, Facility.기기명, "./Images/Marker.png");
            }

            // X and Y are assigned before the conversion, which reads them back through `.Value`.
            Facility.X = e.X;
            Facility.Y = e.Y;
            var lonlat = DravaLor.GeoTrans.VWorld2LonLat(Facility.X.Value, Facility.Y.Value);
            txtLon.Text = lonlat.X.ToString("F6");
            txtLat.Text = lonlat.Y.ToString("F6");

            // Point mode is set again after each click so the next click also places the facility.
            _Helper.SetMode(MapMode.Point);

        }
        /// <summary>
        /// Centres the map on the facility when it has coordinates, otherwise on the centre of the
        /// project boundary polygon, using the project zoom level. Without a boundary the map is
        /// not initialised and the user is told to set one first.
        /// </summary>
        private void _Helper_BrowserReady(object sender, EventArgs e)
        {
            //지도설정
            if (App.Project.영역 != null)
            {
                Point C;
                if (Facility.X.HasValue && Facility.Y.HasValue)
                    C = new Point(Facility.X.Value, Facility.Y.Value);
                else
                    C = Util.GetPolygonCenter(Util.GetPointsFromString(App.Project.영역));
                // `줌레벨` is read with `.Value`, so a project with a boundary is expected to have a
                // zoom level as well.
                _Helper.InitMap(C.X, C.Y, App.Project.줌레벨.Value);
            }
            else
            {
                MessageBox.Show("사업장 영역이 설정되지 않았습니다. 영역을 먼저 설장해 주세요.");
            }
        }


        /// <summary>
        /// Clearing the indoor-volume box sets `실내부피` to null rather than leaving the last bound
        /// number.
        /// </summary>
        private void ucVolume_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (Facility == null) return;
            if (string.IsNullOrEmpty(ucVolume.Value))
                Facility.실내부피 = null;
        }

        /// <summary>
        /// Only numeric text triggers a recalculation; partial input such as "-" or "" leaves the
        /// information line as it was.
        /// </summary>
        private void ValueBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            var tb = sender as TextBox;
            //숫자만 넣음
            if (Util.IsNumeric(tb.Text))
            {
                var phase = GetPhase();
                SetValues(phase);
            }
        }

        private void ValueBox_KeyUp(object sender, KeyEventArgs e)
        {
            var tb = sender as TextBox;
            //숫자만 넣음
            if (Util.IsNumeric(tb.Text))
            {
                var phase = GetPhase();
                SetValues(phase);
            }
        }
        
        /// <summary>
        /// Returns the stored phase string ("기상", "액상", "포화액상" and so on), or null while no
        /// facility is bound.
        /// </summary>
        private string GetPhase()
        {
            if (Facility != null)
                return Facility.저장상태;
            return null;
        }
        private void Facility_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Cancelling tells the AutoCompleteBox that this handler supplies the suggestions itself.
        /// The query matches the typed text against either name, keeps substances flagged OCA or of
        /// MaterialType 3, and puts OCA ones first; `PopulateComplete` then shows the list.
        /// </summary>
        private void txtMaterial_Populating(object sender, PopulatingEventArgs e)
        {
            e.Cancel = true;

            var M = from t in App.DB.Materials where (t.KNAME.Contains(txtMaterial.Text) || t.ENAME.Contains(txtMaterial.Text)) && (t.OCA == true || t.MaterialType==3) orderby (t.OCA) descending select t;
            txtMaterial.ItemsSource = M;
            txtMaterial.PopulateComplete();
        }

        /// <summary>
        /// Self-evaluation OK path. It checks the inputs in a fixed order and returns on the first
        /// failure, leaving the dialog open. It then checks substance-specific rules, builds a
        /// calculation material at the operating temperature to test liquid existence and vapour
        /// pressure, and finally records the selected models and closes with `DialogResult` true.
        /// </summary>
        private void Method1OK()
        {
            DB.EvaluationFacility F = this.DataContext as DB.EvaluationFacility;

            if (string.IsNullOrEmpty(F.기기명))
            {
                MessageBox.Show("기기명을 입력하세요!");
                return;
            }
            // The ground-clearance box is checked through the control text because an empty box
            // may not reach the bound property.
            if (string.IsNullOrEmpty(ucBottomDist.Value))
            {
                MessageBox.Show("지면위 이격거리는 반드시 입력해야 합니다.");
                return;
            }
            if (txtMaterial.SelectedItem == null)
            {
                if (App.IsXP)
                    MessageBox.Show("누출물질을 선택하세요!\n윈도우 XP의 경우 ...버튼을 클릭하여 누출물질을 선택하세요.");
                else
                    MessageBox.Show("누출물질을 선택하세요!");
                return;
            }
            else if (string.IsNullOrEmpty(ucT.Value))
            {
                MessageBox.Show("운전온도를 입력하세요!");
                return;
            }
            else if (string.IsNullOrEmpty(ucP.Value))
            {
                MessageBox.Show("운전압력를 입력하세요!");
                return;
            }
            else if (string.IsNullOrEmpty(ucMass.Value))
            {
                MessageBox.Show("저장용량를 입력하세요!");
                return;
            }
            else if (F.저장상태 == "기상" && (string.IsNullOrEmpty(ucP.Value) || ucP.DoubleValue == 0))
            {
                MessageBox.Show("기상인 경우 저장압력은 반드시 0이상의 값을 입력해야 합니다.");
                return;
            }
            else if (F.저장상태 == "액상" && (string.IsNullOrEmpty(ucLevel.Value) || ucLevel.DoubleValue == 0))
            {
                MessageBox.Show("액상인 경우 저장액위(수두)를 반드시 0이상의 값을 입력해야 합니다.");
                return;
            }
            else if (string.IsNullOrEmpty(ucD.Value))
            {
                MessageBox.Show("결속배관 최대직경은 누락되거나 0이 될 수 없습니다!");
                return;
            }
            else if (string.IsNullOrEmpty(F.저장상태))
            {
                MessageBox.Show("저장상태를 선택하세요!");
                return;
            }
            else if (MapVisible &&
                F.X == null)
            {
                // The map position is required only when the map is shown; with `MapVisible` false
                // a facility without X can pass.
                MessageBox.Show("설비의 위치를 지도상에 설정하세요!");
                return;
            }
            else if (!_ModelCheckboxes.Any(t => t.IsChecked == true))
            {
                MessageBox.Show("최소한 1개 이상의 영향모델을 선택하세요!");
                return;
            }
            else if (chkToxic.IsChecked == true && F.사용자정의독성 == false && (!F.독성농도.HasValue || txtPPM.Text == ""))
            {
                MessageBox.Show("독성모델 수행시 독성기준농도(ppm)은 반드시 입력되야 합니다.");
                return;
            }
            else if (chkToxic.IsChecked == true && F.사용자정의독성 == true && (!F.독성농도.HasValue || txtUserPPM.Text == ""))
            {
                MessageBox.Show("사용자 정의 독성기준농도 입력시 독성기준농도(ppm)은 반드시 입력되야 합니다.");
                return;
            }
            else if (chkToxic.IsChecked == true && F.사용자정의독성 == true && txtUserDefineDescription.Text.Trim() == "")
            {
                MessageBox.Show("사용자 정의 독성기준농도(ppm) 입력시 근거를 반드시 입력해야 합니다.");
                return;
            }
            else if ((string)cbPhase.SelectedValue == "고상")
            {
                MessageBox.Show("고상인경우 자체평가를 지원하지 않습니다. 외부평가를 선택해 주세요.");
                return;
            }

            // The picked substance is copied to the record before the substance rules below, so
            // they read `F.Material`.
            F.Material = txtMaterial.SelectedItem as DB.Material;

            if (F.Material.KNAME == "파라포름알데히드")
            {
                MessageBox.Show("파라포름알데히드의 경우 포름알데하이드로 평가하십시요.");
                return;
            }

            // A substance counts as self-evaluable only when `Eval` is true; a DIPPR record
            // lacking `Pc` or `VPEq` overrides it to false.
            bool? eval = F.Material.Eval;
            if (F.Material.DIPPR != null && (F.Material.DIPPR.Pc == null || F.Material.DIPPR.VPEq == null))
                eval = false;

            if (eval != true && optMethod1.IsChecked==true)
            {
                MessageBox.Show("범용프로그램 자체평가가 불가능한 물질이 선택되었습니다.\n외부평가를 선택해 주세요\n(물질이 고체인 경우도 해당됨)");
                return;
            }
            

            // Aqueous substances must have a concentration within the substance's MinFraction to
            // MaxFraction. If no LanrinoSolution record exists, the range is 0 to 100 %.
            if (F.Material.LANRINO == true)
            {
                double o, m;
                if (F.Material.LanrinoSolution != null)
                {
                    o = F.Material.LanrinoSolution.MaxFraction;
                    m = F.Material.LanrinoSolution.MinFraction;
                }
                else
                {
                    o = 100;
                    m = 0;
                }


                if (!F.수용액농도.HasValue)
                {
                    MessageBox.Show("수용액의 경우 수용액 농도를 반드시 입력해야 합니다.");
                    return;
                }
                else if (F.수용액농도 > o || F.수용액농도 < m)
                {
                    MessageBox.Show(string.Format("선택된 물질의 수용액 농도는 {0}%에서 {1}% 사이에 존재해야 합니다.", m, o));
                    return;
                }
            }

            // `CM` is a calculation copy of the substance; its temperature and fraction are set
            // before its liquid density and vapour pressure are read further down.
            var CM = Util.GetCAMaterial(F.Material);

            // Operating temperature converted from the box's unit to unit index 0 before it is
            // given to the calculation material.
            double T = CUnitCnv.Temp(ucT.DoubleValue.Value, ucT.UnitIndex, 0);
            CM.T = T;
            if (F.수용액농도.HasValue)
                CM.Fraction = F.수용액농도.Value;
            else
                CM.Fraction = 0;

            // The shape enum is cast straight from the combo index, so the combo items must stay
            // in `VESSEL_TYPE` order.
            var shape = (VESSEL_TYPE)cbShape.SelectedIndex;
            if (shape == VESSEL_TYPE.installation_with_openspace_with_directtofire)
            {
                // An empty mitigation box is treated as 0, which passes the 0–83 range check
                // below.
                if (txtMitigationFactor.Text.Trim() == "")
                    F.누출률감소율 = 0;
                if (F.누출률감소율 < 0 || F.누출률감소율 > 83)
                {
                    MessageBox.Show("완화지수는 0에서 83사이의 값이어야 합니다.");
                    return;
                }
            }
            // Open-top tanks and vessels need a positive top area and a non-negative top height,
            // and may hold only liquid.
            if (shape == VESSEL_TYPE.tank_with_openspace || shape == VESSEL_TYPE.vessel_with_openspace)
            {
                //상부면적
                if (ucVesselS.DoubleValue==null || ucVesselS.DoubleValue.Value <= 0)
                {
                    MessageBox.Show("상부면적이 생략되거나 0이하의 값이 설정 될 수 없습니다.");
                    return;
                }
                //상부높이
                if (ucVesselLength.DoubleValue == null || ucVesselLength.DoubleValue.Value < 0)
                {
                    MessageBox.Show("상부높이가 생략되거나 0보다 작은 값이 설정 될 수 없습니다.");
                    return;
                }
                if (F.저장상태 == "기상")
                {
                    MessageBox.Show("상부개방형 용기는 액상만 저장될 수 있습니다.");
                    return;
                }
            }


            //한번더 체크
            if (chkIn.IsChecked == true && chkDike.IsChecked == false && F.저장상태 == "액상")
            {
                //액상이면서 실내면서 방류만 충족되지 않는 경우
                MessageBox.Show("실내인 경우 방류벽 면적이 실내면적으로 간주됩니다. 방류벽에 실내 면적을 입력해 주세요.");
                return;
            }
            else if (chkDike.IsChecked == true && (F.다이크직경 == null || F.다이크직경.Value <= 0))
            {
                MessageBox.Show("방류벽이 있을 경우 방류벽면적은 생략되거나 0이하의 값이 설정 될 수 없습니다.");
                return;
            }


            // For any phase other than gas, a NaN or infinite liquid density from `CM` means the
            // substance cannot exist as liquid at these conditions.
            if (cbPhase.SelectedValue.ToString() != "기상")
            {
                if (Double.IsNaN(CM.LD) || Double.IsInfinity(CM.LD))
                {
                    MessageBox.Show("선택된 물질은 입력된 온도 및 압력에서 액상으로 존재할 수 없습니다.\n물질과 저장상태를 다시 확인해 주세요");
                    return;
                }
            }


            // Storage pressure converted to unit index 0. It is treated as gauge pressure: 101325
            // is added before comparing with the absolute `CM.VP`.
            double P = CUnitCnv.Pressure(F.저장압력, F.저장압력인덱스, 0);
            if (P == 0 && (chkBLEVE.IsChecked == true || chkJetfire.IsChecked == true))
            {
                MessageBox.Show("상압 저장상태에서 화구(BLEVE)와 제트화재(Jetfire)는 선택할 수 없습니다.");
                return;
            }

            // A saturated liquid with negative gauge pressure is rejected. A plain liquid stored
            // at or below its vapour pressure only gets a warning and validation continues.
            if (F.저장상태 == "포화액상" && P < 0)
            {
                MessageBox.Show(string.Format("저장된 물질의 포화증기압({0:N0}Pa)이 대기압(101325Pa)보다 낮아 포화증기압으로 저장될 수 없습니다. 포화액상이 아닌 액상을 선택해 주세요", F.저장압력 + 101325));
                return;
            }
            else if (F.저장상태 == "액상" && P + 101325 <= CM.VP)
            {
                string msg;
                msg = string.Format("저장된 물질의 포화증기압(게이지)은 {0:N0}Pa입니다.\n저장압력이 포화증기압 이하로 저장된 것에 대한 확인이 필요합니다.\n구동은 지정 압력대로 수행됩니다.", CM.VP - 101325);
                MessageBox.Show(msg);
            }

            // A null top-area unit index is defaulted to 0 so the saved record has a unit.
            if (F.용기상부면적인덱스 == null)
                F.용기상부면적인덱스 = 0;
            // Each ticked checkbox name without the "chk" prefix must equal a `ModelType` member
            // name, e.g. chkJetfire gives Jetfire; otherwise `Enum.Parse` throws.
            List<ModelType> L = new List<ModelType>();
            foreach (var chk in _ModelCheckboxes.Where(t => t.IsChecked == true))
            {
                var str = chk.Name.Replace("chk", "");
                var M = (ModelType)Enum.Parse(typeof(ModelType), str);
                L.Add(M);
            }
            SeletedModels = (from t in L
                             select (int)t).ToArray();

            // Reached only after every check; setting `DialogResult` closes the modal dialog.
            F.외부평가여부 = false;
            DialogResult = true;
        }

        /// <summary>
        /// External-evaluation OK path. It needs the name, ground clearance, hazard type,
        /// substance, vessel diameter, temperature, pressure and amount. Each effect ticked on the
        /// record needs its own alternative distance, and a description note is required. It does
        /// not run the physical checks of `Method1OK`.
        /// </summary>
        private void Method2OK()
        {
            if (string.IsNullOrEmpty(Facility.기기명))
            {
                MessageBox.Show("기기명을 입력하세요!");
                return;
            }
            else if (string.IsNullOrEmpty(ucBottomDist.Value))
            {
                MessageBox.Show("지면위 이격거리는 반드시 입력해야 합니다.");
                return;
            }
            else if (string.IsNullOrEmpty(Facility.위험요인))
            {
                MessageBox.Show("위험요인을 선택하세요!");
                return;
            }
            else if (txtMaterial.SelectedItem == null)
            {
                if (App.IsXP)
                    MessageBox.Show("누출물질을 선택하세요!\n윈도우 XP의 경우 ...버튼을 클릭하여 누출물질을 선택하세요.");
                else
                    MessageBox.Show("누출물질을 선택하세요!");
                return;
            }
            else if (string.IsNullOrEmpty(ucVesselD.Value))
            {
                MessageBox.Show("용기직경을 입력하세요!");
                return;
            }
            else if (string.IsNullOrEmpty(ucT.Value))
            {
                MessageBox.Show("운전온도를 입력하세요!");
                return;
            }
            else if (string.IsNullOrEmpty(ucP.Value))
            {
                MessageBox.Show("운전압력를 입력하세요!");
                return;
            }
            else if (string.IsNullOrEmpty(ucMass.Value))
            {
                MessageBox.Show("저장용량를 입력하세요!");
                return;
            }
            else if (Facility.독성 == true && !Facility.독성대안거리.HasValue)
            {
                MessageBox.Show("독성 외부평가의 대안거리를 입력하세요!");
                return;
            }
            else if (Facility.화구 == true && !Facility.화구대안거리.HasValue)
            {
                MessageBox.Show("BLEVE 외부평가의 대안거리를 입력하세요!");
                return;
            }
            else if (Facility.풀화재 == true && !Facility.풀화재대안거리.HasValue)
            {
                MessageBox.Show("풀화재 외부평가의 대안거리를 입력하세요!");
                return;
            }
            else if (Facility.제트화재 == true && !Facility.제트화재대안거리.HasValue)
            {
                MessageBox.Show("제트화재 외부평가의 대안거리를 입력하세요!");
                return;
            }
            else if (Facility.폭발 == true && !Facility.폭발대안거리.HasValue)
            {
                MessageBox.Show("폭발 외부평가의 대안거리를 입력하세요!");
                return;
            }
            else if (txtExternalNote.Text.Trim() == "")
            {
                MessageBox.Show("외부평가 설명을 반드시 입력하세요");
                return;
            }
            else if (Facility.Material.KNAME == "파라포름알데히드")
            {
                MessageBox.Show("파라포름알데히드의 경우 물질을 포름알데하이드로 선택하고 내부 평가를 수행하십시요.");
                return;
            }
            // Same name-to-enum mapping as in `Method1OK`; here the list may be empty, since no
            // model is required for external evaluation.
            List<ModelType> L = new List<ModelType>();
            foreach (var chk in _ModelCheckboxes.Where(t => t.IsChecked == true))
            {
                var str = chk.Name.Replace("chk", "");
                var M = (ModelType)Enum.Parse(typeof(ModelType), str);
                L.Add(M);
            }
            SeletedModels = (from t in L
                             select (int)t).ToArray();
           
            Facility.외부평가여부 = true;
            DialogResult = true;
        }

        private void cmdOK_Click(object sender, RoutedEventArgs e)
        {
            // A substance picked less than 1.5 s ago is applied now, before the checks read it.
            if (_Timer.IsEnabled)
                _Timer_Tick(_Timer, EventArgs.Empty);
            // The radio button decides which validation path runs; the second path also sets
            // `외부평가여부` to true.
            if (optMethod1.IsChecked == true)
                Method1OK();
            else
                Method2OK();
        }

        private void cmdCancel_Click(object sender, RoutedEventArgs e)
        {
            DB.Material M = txtMaterial.SelectedItem as DB.Material;

          
            DialogResult = false;
        }

        /// <summary>
        /// Fallback picker dialog; assigning `SelectedItem` raises the selection handler, so the
        /// 1.5 s timer then applies the substance.
        /// </summary>
        private void cmdMaterialSelect_Click(object sender, RoutedEventArgs e)
        {
            var dlg = new MaterialSelectDlg();
            dlg.Owner = this;
            if (dlg.ShowDialog() == true)
            {
                txtMaterial.SelectedItem = dlg.SelectedMaterial;
            }
        }

        /// <summary>
        /// Model availability is computed before the input layout; both read the same phase string.
        /// </summary>
        private void SetFacilityState(string Phase)
        {
            SetModelState(Phase);
            SetUIState(Phase);
        }

        /// <summary>
        /// Re-enables every model checkbox and then switches some off by rule. With no substance,
        /// every model is unticked and disabled. A substance with `Eval` false returns early,
        /// leaving all enabled. The remaining rules are checked in turn and can add up, e.g. an
        /// indoor gas facility loses BLEVE, pool fire and jet fire.
        /// </summary>
        private void SetModelState(string Phase)
        {
            if (_ModelCheckboxes == null) return;
            foreach (var t in _ModelCheckboxes)
                t.IsEnabled = true;

            if (txtMaterial.SelectedItem == null)
            {
                //비활성화
                foreach (var t in _ModelCheckboxes)
                {
                    t.IsChecked = false;
                    t.IsEnabled = false;
                }

            }
            else
            {

                // The shape is read once; it is used only in the open-top branch below.
                var shape = (VESSEL_TYPE)cbShape.SelectedIndex;
                var M = txtMaterial.SelectedItem as DB.Material;
                // Only an explicit false returns; a null `Eval` still goes through the rules.
                if (M.Eval == false) return;
                var CM = Util.GetCAMaterial(M);
                // Fixed temperature of 291.15 (18 + 273.15) for the vapour-pressure test,
                // independent of the entered operating temperature.
                CM.T = 18 + 273.15;
                if (Facility.수용액농도.HasValue)
                    CM.Fraction = Facility.수용액농도.Value;
                else
                    CM.Fraction = 0;

                // HC of zero leaves only the toxic model usable; the open-top rule is skipped in
                // that case because it is an else-branch.
                if (CM.HC == 0)
                {
                    //백그라운드 물질
                    chkBLEVE.IsChecked = chkJetfire.IsChecked = chkVCE.IsChecked = chkPoolfire.IsChecked = false;
                    chkBLEVE.IsEnabled = chkJetfire.IsEnabled = chkVCE.IsEnabled = chkPoolfire.IsEnabled = false;
                }
                else if (shape == VESSEL_TYPE.tank_with_openspace || shape == VESSEL_TYPE.vessel_with_openspace)
                {
                    chkBLEVE.IsChecked = chkJetfire.IsChecked = chkVCE.IsChecked = false;
                    chkBLEVE.IsEnabled = chkJetfire.IsEnabled = chkVCE.IsEnabled = false;
                }

                if (Phase == "기상")
                {
                    //기상인경우 BLEVE지면퍼스트볼
                    chkBLEVE.IsChecked = chkPoolfire.IsChecked = false;
                    chkBLEVE.IsEnabled = chkPoolfire.IsEnabled = false;
                }

                // BLEVE is disabled when the vapour pressure at the fixed temperature is below
                // 101325.
                if (CM.VP < 101325)
                {
                    //BLEVE는 상압에서 구동되지 않음.
                    chkBLEVE.IsChecked = false;
                    chkBLEVE.IsEnabled = false;
                }

                // An outdoor facility keeps whatever the earlier rules left; an indoor one also
                // loses BLEVE, jet fire and pool fire.
                if (!Facility.실내여부)
                {
                    return;
                }
                else
                {
                    //실내에서 구동되지 않음.
                    chkBLEVE.IsChecked = chkJetfire.IsChecked = chkPoolfire.IsChecked = false;
                    chkBLEVE.IsEnabled = chkJetfire.IsEnabled = chkPoolfire.IsEnabled = false;
                }




            }
        }
        /// <summary>
        /// Applies the picked substance to the record. If it has the same CAS number as the stored
        /// one and the facility is not incomplete, only the threshold-source index and input locks
        /// are set, and the method returns early, so the stored concentration stays as it is.
        /// Otherwise the threshold is taken from the first non-zero of ERPG2, AEGL2 and PAC2, with
        /// manual entry only when none exists. `SetFacilityState` and the info label then follow.
        /// </summary>
        void MaterialChanged()
        {
            var M = txtMaterial.SelectedItem as DB.Material;
            var Phase=GetPhase();
            if (M != null)
            {
                //물질이 같고 미완성설비인 경우면 
                if (Facility.Material != null && M.CASNo == Facility.Material.CASNo && Facility.미완성==false)
                {
                    //독성 기준치가 생성된경우인지 체크
                    if (M.ERPG2 != null && M.ERPG2 != 0)
                    {
                        // These indexes match the `SetToxicValue` cases that pass the value
                        // through unchanged.
                        txtPPM.IsEnabled = cbConcentrationUnit.IsEnabled = false;
                        Facility.독성농도인덱스 = 0;//ERPG2
                        stERPG.Visibility = Visibility.Collapsed;
                    }
                    else if (M.AEGL2 != null && M.AEGL2 != 0)
                    {
                        txtPPM.IsEnabled = cbConcentrationUnit.IsEnabled = false;
                        Facility.독성농도인덱스 = 5;//AEGL2
                        stERPG.Visibility = Visibility.Collapsed;
                    }
                    else if (M.PAC2 != null && M.PAC2 != 0)
                    {
                        txtPPM.IsEnabled = cbConcentrationUnit.IsEnabled = false;
                        Facility.독성농도인덱스 = 6;//PAC2
                        stERPG.Visibility = Visibility.Collapsed;
                    }
                    return;
                }
                // A different substance replaces the record's one before its threshold is copied.
                Facility.Material = M;
                //기상이고 PPM설정이 있으면 변경시 설정
                if (M.ERPG2 != null && M.ERPG2 != 0)
                {
                    Facility.입력독성농도 = M.ERPG2.Value;
                    Facility.독성농도인덱스 = 0;//ERPG2
                    txtPPM.IsEnabled = cbConcentrationUnit.IsEnabled = false;
                    stERPG.Visibility = Visibility.Collapsed;
                    SetToxicValue();
                }
                else if (M.AEGL2 != null && M.AEGL2 != 0)
                {
                    Facility.입력독성농도 = M.AEGL2.Value;
                    Facility.독성농도인덱스 = 5;//AEGL2
                    txtPPM.IsEnabled = cbConcentrationUnit.IsEnabled = false;
                    stERPG.Visibility = Visibility.Collapsed;
                    SetToxicValue();
                }
                else if (M.PAC2 != null && M.PAC2 != 0)
                {
                    Facility.입력독성농도 = M.PAC2.Value;
                    Facility.독성농도인덱스 = 6;//PAC2
                    txtPPM.IsEnabled = cbConcentrationUnit.IsEnabled = false;
                    stERPG.Visibility = Visibility.Collapsed;
                    SetToxicValue();
                }
                else
                {
                    Facility.입력독성농도 = null;
                    Facility.독성농도인덱스 = 0;
                    txtPPM.IsEnabled = cbConcentrationUnit.IsEnabled = true;
                    stERPG.Visibility = Visibility.Visible;
                    SetToxicValue();
                }
                // Recomputes the water-reactivity line for the new substance.
                SetValues(Phase);
                // MaterialType 4 switches the dialog to external evaluation.
                if (M.MaterialType == 4)
                    optMethod2.IsChecked = true;
                

            }
            else
            {
                // With no substance, every toxic field is cleared so no earlier threshold
                // survives.
                Facility.입력독성농도 = null;
                Facility.독성기준 = "";
                Facility.독성농도 = null;
                Facility.독성근거 = "";
            }
            // Assigned again so a null selection also reaches the record.
            Facility.Material = M;

            //액상 포화액상 구분
            SetFacilityState(Phase);

            if (M != null)
            {
                Debug.WriteLine(M.NAME);
                SetMaterialInfo(M);
            }
        }


        /// <summary>
        /// Picks are not applied at once; the timer calls `MaterialChanged` 1.5 s after a non-null
        /// selection. A null selection is ignored, so clearing the box keeps the previous
        /// substance.
        /// </summary>
        private void txtMaterial_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var M = txtMaterial.SelectedItem as DB.Material;
            if (M == null) return;
     
            _Timer.Interval = TimeSpan.FromMilliseconds(1500);
            _Timer.Start();

     
        }


        /// <summary>
        /// Parses the lon/lat boxes, converts them to map coordinates and stores them on
        /// `Facility`, then replaces the marker the same way a map click does. Any exception in the
        /// block, including a parse failure, shows one invalid-coordinate message.
        /// </summary>
        private void cmdLocation_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var lon = double.Parse(txtLon.Text);
                var lat = double.Parse(txtLat.Text);
                var xy = DravaLor.GeoTrans.LonLat2VWorld(lon, lat);
                Facility.X = xy.X;
                Facility.Y = xy.Y;

                if (_Marker == null)
                {
                    _Marker = Guid.NewGuid().ToString();
                    _Helper.AddMarker("vectorLayer", _Marker, xy.X, xy.Y, Facility.기기명, "./Images/Marker.png");
                }
                else
                {
                    _Helper.RemoveMarker("vectorLayer", _Marker);
                    _Marker = Guid.NewGuid().ToString();
                    _Helper.AddMarker("vectorLayer", _Marker, xy.X, xy.Y, Facility.기기명, "./Images/Marker.png");
                }

            }
            catch
            {
                MessageBox.Show("올바른 위경도 좌표을 입력하세요!");
            }
        }

      

        private void cbPhase_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The handler can fire during XAML loading before the checkboxes exist; the null check
            // skips that early call.
            if (chkBLEVE == null) return;
            var Phase=GetPhase();
            SetFacilityState(Phase);
            //설정값 적용
            SetValues(Phase);

        }

        /// <summary>
        /// Fills the information line for water-reactive substances. The stored amount is converted
        /// to unit index 0 and scaled by Multiplier times the product's molar mass over the
        /// substance's molar mass. Example: 100 kg, multiplier 2, product MW 36.5, substance MW 73
        /// gives a factor of 1.0, so 100 kg of product. For any other substance the line is
        /// cleared.
        /// </summary>
        void SetValues(string Phase)
        {
            if (Facility == null) return;
            if(Facility.Material!=null && Facility.Material.IsWaterReactivity == true)
            {
                //반응에 기여하는 양
                double Mass = CUnitCnv.Mass(Facility.저장용량, Facility.저장용량인덱스, 0);

                //변환 물질
                var RWM = Facility.Material.WaterReactivityMaterial;
                // `First` throws if no material has the product CAS number, so every reactive
                // substance needs its product in the table.
                var RM = App.DB.Materials.First(t => t.CASNo == RWM.RCASNo);
                var CM = Util.GetCAMaterial(Facility.Material);
                double multiplier = (Facility.Material.WaterReactivityMaterial.Multiplier *
                                   RM.DIPPR.MW.Value) / CM.MW;

                lblInformation.Text = string.Format("{0} {1:F1}kg은 물과 반응하여 {2} {3:F2}kg으로 변환됩니다.",
                    Facility.Material.KNAME, Mass, RM.KNAME, Mass * multiplier);
            }
            else
            {
                lblInformation.Text = "";
            }
        }
        /// <summary>
        /// Lays out the input controls for the current phase and vessel shape. It first enables the
        /// main inputs and collapses the shape-specific ones, then shows only what the phase and
        /// shape need. The method-specific panels are refreshed at the end.
        /// </summary>
        private void SetUIState(string Phase)
        {
            // Guards against calls during XAML loading, before these controls are created.
            if (txtMaterial == null || cbShape == null || cbPhase == null) return;
            //물질에 따른 컨트롤 상태 변경

            var materail = txtMaterial.SelectedItem as DB.Material;
        

            //화면 초기화
            ucT.IsEnabled = ucP.IsEnabled = ucMass.IsEnabled = ucLevel.IsEnabled = ucD.IsEnabled = chkDike.IsEnabled = ucDikeD.IsEnabled = chkIn.IsEnabled = ucVolume.IsEnabled= chkEtc.IsEnabled = txtEtcRatio.IsEnabled = txtEtcDescription.IsEnabled = true;

            // Shape-specific inputs start hidden and the label text is reset, so switching shapes
            // never leaves a previous shape's fields visible.
            lblParam1.Visibility = lblVesselWidth.Visibility = ucVesselLength.Visibility = ucVesselD.Visibility = ucVesselS.Visibility = ucLevel.Visibility=Visibility.Collapsed;
            lblParam1.Text = "설비직경";
            //Factiltiy의 상태에 따라 표시
            if (Facility.저장상태 == "액상")
            {
                lblLevel.Visibility = ucLevel.Visibility = Visibility.Visible;
            }
            else
            {
                lblLevel.Visibility = ucLevel.Visibility = Visibility.Collapsed;
            }
            
            stIndoor.Visibility = stMitigation.Visibility = Visibility.Collapsed;
            ucD.Visibility = lblD.Visibility = Visibility.Visible;
            // The direct-to-fire installation shape shows the mitigation panel; every other shape
            // shows the indoor panel instead.
            var shape = (VESSEL_TYPE)cbShape.SelectedIndex;
            if (shape == VESSEL_TYPE.installation_with_openspace_with_directtofire)
                stMitigation.Visibility = Visibility.Visible;
            else
                stIndoor.Visibility = Visibility.Visible;


            if (shape == VESSEL_TYPE.tank_with_openspace)
                ucD.Visibility = lblD.Visibility = Visibility.Collapsed;

            // Open-top shapes use the top-area input, force the stored pressure to 0 and lock the
            // pressure box.
            switch (shape)
            {
                case VESSEL_TYPE.tank_with_openspace:
                case VESSEL_TYPE.vessel_with_openspace:
                    lblParam1.Text = "상부면적";
                    lblParam1.Visibility = ucVesselS.Visibility = Visibility.Visible;

                    Facility.저장압력 = 0;
                    ucP.IsEnabled = false;
                    break;
            }

            // Called with nulls because the handler reads only the option buttons.
            optMethod_Checked(null, null);

            // Pressure input is hidden for a saturated liquid and shown for liquid or gas; other
            // phases, or no substance, leave its visibility unchanged.
            if (txtMaterial.SelectedItem != null)
            {
                switch (Phase)
                {
                    case "액상":
                    case "포화액상":
                        if (Phase == "포화액상")
                            lblP.Visibility = ucP.Visibility = Visibility.Collapsed;
                        else
                            lblP.Visibility = ucP.Visibility = Visibility.Visible;
                        break;
                    case "기상":
                        lblP.Visibility = ucP.Visibility = Visibility.Visible;
                        break;
                }
            }
        }

        /// <summary>
        /// A storage-option click refreshes only the layout; model availability is not recomputed
        /// here.
        /// </summary>
        private void optStore_Click(object sender, RoutedEventArgs e)
        {
            var Phase=GetPhase();
            //설정값 적용
            SetUIState(Phase);

        }

        /// <summary>
        /// A shape change refreshes both the layout and the allowed models, because open-top shapes
        /// disable some models.
        /// </summary>
        private void cbShape_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var Phase = GetPhase();
            SetUIState(Phase);
            //설정값 적용
            SetModelState(Phase);
        }

        /// <summary>
        /// Indoor status changes which models are allowed, so only model state is recomputed.
        /// </summary>
        private void chkIn_Checked(object sender, RoutedEventArgs e)
        {
            var Phase=GetPhase();
            SetModelState(Phase);
        }

        /// <summary>
        /// `grdOpen` is always collapsed; the external-effect and external-operation grids are
        /// shown only for the external method.
        /// </summary>
        private void optMethod_Checked(object sender, RoutedEventArgs e)
        {
            grdOpen.Visibility = Visibility.Collapsed;

            if(optMethod1.IsChecked==true)
            {
                grdExternalEffect.Visibility = grdExternalOperation.Visibility = Visibility.Collapsed;
            }
            else
            {
                grdExternalEffect.Visibility = grdExternalOperation.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Changing the unit recomputes the stored concentration from the same typed number.
        /// </summary>
        private void cbConcentrationUnit_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            SetToxicValue();
        }

        private void txtPPM_TextChanged(object sender, TextChangedEventArgs e)
        {
            SetToxicValue();
        }

        /// <summary>
        /// Turns the typed threshold and its unit index into the stored concentration. It does
        /// nothing while no facility is bound or the user-defined threshold is active. Blank or
        /// unparsable text stores null. Unit indexes not handled below leave the previous value
        /// unchanged.
        /// </summary>
        void SetToxicValue()
        {
            if (Facility == null) return;
            if (Facility.사용자정의독성 == true) return;

            double d;
            if (txtPPM.Text.Trim() == "")
            {
                Facility.독성농도 = null;
            }
            else if (double.TryParse(txtPPM.Text, out d))
            {
                // The calculation material is needed only for the molar-mass conversions in cases
                // 1, 7 and 8.
                CAMaterial CM = Util.GetCAMaterial(Facility.Material);
                switch (cbConcentrationUnit.SelectedIndex)
                {
                    case 0: //    "PPM"
                    case 5:
                    case 6:
                        Facility.독성농도 = d;
                        break;
                    case 1: //      "DAC"
                        // Example: d = 1 and MW 35 give c = 175, d1 = 175 × 24.45 / 35 = 122.25,
                        // and a stored value of 122.25 × 0.01 × 0.1 = 0.12 after rounding.
                        double c = d * 70 / 0.4;                                                   //리터 몰
                        double d1 = c * 24.45 / CM.MW;          //ppm으로 변환
                        Facility.독성농도 = Math.Round(0.01 * d1 * 0.1, 2);     //ppm에 백분율 0.1곱함
                        break;
                    case 2:
                        // Example: d = 50 stores 0.1 × 50 × 0.1 = 0.5; case 3 uses 0.2 as its last
                        // factor and stores 1.0.
                        Facility.독성농도 = (0.1 * d) * 0.1;                     //ppm // 분율로 바꾼후 0.1곱함
                        break;
                    case 3:
                        Facility.독성농도 = (0.1 * d) * 0.2;                     //ppm // 분율로 바꾼후 0.1곱함
                        break;
                    case 4:
                        Facility.독성농도 = (d * 0.1);                         //ppm
                        break;
                    case 7:
                        // Example: d = 10 and MW 50 give 10 × 1000 × 0.01 × 24.45 / 50 = 48.9;
                        // case 8 uses 0.2 in place of the second 0.1 and gives 97.8.
                        Facility.독성농도 = Math.Round(d * 1000 * 0.1 * 0.1 * 24.45 / CM.MW, 2);        //mg / m3 // 분율로 바꾼후 0.1곱함
                        break;
                    case 8:
                        Facility.독성농도 = Math.Round(d * 1000 * 0.1 * 0.2 * 24.45 / CM.MW, 2);        //mg / m3// 분율로 바꾼후 0.1곱함
                        break;
                }
            }
            else
            {
                Facility.독성농도 = null;
            }

        }

        /// <summary>
        /// Switches between the user-defined and system threshold panels. `SetToxicValue` then
        /// returns at once when the flag is set, so only the system panel's text feeds the stored
        /// concentration.
        /// </summary>
        private void chkUserDefinePPM_Checked(object sender, RoutedEventArgs e)
        {
            var chk = sender as CheckBox;
            if (chk.IsChecked == true)
            {
                panPPMUser.Visibility = Visibility.Visible;
                panPPMSYSTEM.Visibility = Visibility.Collapsed;
            }
            else
            {
                panPPMUser.Visibility = Visibility.Collapsed;
                panPPMSYSTEM.Visibility = Visibility.Visible;
            }

            SetToxicValue();

        }

        /// <summary>
        /// Clearing and re-setting the tab's DataContext makes its bindings re-read the facility;
        /// assigning the same object again would not refresh them.
        /// </summary>
        private void tabMain_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var item= tabMain.Items[tabMain.SelectedIndex] as TabItem;
            item.DataContext = null;

            item.DataContext = this.DataContext;
        }

        /// <summary>
        /// Writes a fixed explanation into the external-evaluation note for the chosen first- and
        /// second-level options. The second-level indexes follow the item order that
        /// `cbExtrenalLv1_SelectionChanged` adds. Any first-level index other than 0 or 1 uses the
        /// four-item group.
        /// </summary>
        private void cmdAddExtrenalDesctiption_Click(object sender, RoutedEventArgs e)
        {
            //한국가스 안전공사 문구
            if (cbExtrenalLv1.SelectedIndex == 0)
            {
                //트렌치일경우 //
                switch (cbExtrenalLv2.SelectedIndex)
                {
                    case 0:
                        txtExternalNote.Text = "시설이 건물내부에 있어 피해영향범위를 건물 외벽으로부터 5m로 설정";
                        break;
                    case 1:
                        txtExternalNote.Text = "확산방지 용 방류벽‧방지턱‧트렌치 존재하므로 피해영향범위가 건물 외벽으로부터 5m로 설정";
                        break;
                    case 2:
                        txtExternalNote.Text = "확산방지 용 방류벽‧방지턱‧트렌치가 없는 경우 피해영향범위가 깊이 1cm인 층을 형성하는 Pool(puddle) 외면으로부터 5m로 설정";
                        break;
                }
            }
            else if (cbExtrenalLv1.SelectedIndex == 1)
            {
                switch (cbExtrenalLv2.SelectedIndex)
                {
                    case 0:
                        txtExternalNote.Text = "저장물질이 고체인 경우 KORA에서 평가가 가능하나 영향범위가 0으로 나오는 경우와 동일하게 취급하여 피해영향범위를 Puddle로부터 5m로 설정\n다만, Puddle은 실제 누출면적으로 봄.";
                        break;
                    case 1:
                        txtExternalNote.Text = "액체인 경우\n㈀ 시설이 건물내부에 있으면 피해영향범위를 건물외벽으로부터 10m로 설정\n㈁ 시설이 건물외부에 있으면 피해영향범위를 Puddle로부터 50m로 설정\n*증기압 등 평가에 필요한 물성치를 KORA에 입력하여 구동하는 경우 인정";
                        break;
                }
            }
            else
            {
                switch (cbExtrenalLv2.SelectedIndex)
                {
                    case 0:
                        txtExternalNote.Text = "사업장 경계로부터 100m"; 
                        break;
                    case 1:
                        txtExternalNote.Text = "사업장 경계로부터 300m";
                        break;
                    case 2:
                        txtExternalNote.Text = "사업장 경계로부터 500m";
                        break;
                    case 3:
                        txtExternalNote.Text = "사업장 경계로부터 1000m";
                        break;
                }
            }


        }

        /// <summary>
        /// Rebuilds the second-level list for the chosen first-level category: three items for
        /// index 0, two for index 1 and four otherwise. It returns early while the second combo is
        /// not yet created during loading.
        /// </summary>
        private void cbExtrenalLv1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cbExtrenalLv2 == null) return;
            cbExtrenalLv2.Items.Clear();

            if (cbExtrenalLv1.SelectedIndex == 0)
            {
                //트렌치
                cbExtrenalLv2.Items.Add("건물내부");
                cbExtrenalLv2.Items.Add("확산방지 용 방류벽‧방지턱‧트렌치 有(puddle)");
                cbExtrenalLv2.Items.Add("확산방지 용 방류벽‧방지턱‧트렌치 無");
            }
            else if (cbExtrenalLv1.SelectedIndex == 1)
            {
                cbExtrenalLv2.Items.Add("고체인 경우");
                cbExtrenalLv2.Items.Add("액체인 경우");
            }
            else
            {
                cbExtrenalLv2.Items.Add("3단 수막설비 설치");
                cbExtrenalLv2.Items.Add("2단 수막설비 설치");
                cbExtrenalLv2.Items.Add("1단 수막설비 설치");
                cbExtrenalLv2.Items.Add("수막 설비가 없는 경우");
            }

            // Selecting the first item makes sure a valid index is set whenever the note button is
            // pressed.
            cbExtrenalLv2.SelectedIndex = 0;
        }
    }
}

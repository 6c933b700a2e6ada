/*
 * Shows a map of the project area with the evaluated facility, and for each ticked row of
 * EvacuationInfos draws a circle whose radius is the distance at which the modelled toxic
 * concentration falls to that row's Value. On load the embedded browser goes to App.MapURL.
 * BrowserReady centres the map on the project polygon, and MapInit starts a one-shot timer that
 * draws the boundary polygon and the facility marker. cmdRun_Click builds a CScenarioManager from
 * Model and its EvaluationFacility, then queries it once per ticked row. It writes each distance
 * to the row's Dist and keeps the map handles in _Results so the next run can erase them. Model
 * and EvacuationInfos must be set before the window loads.
 */
using DB;
using ConsequenceModule;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using BelviRel.Wrapper;
using DravaLor;

namespace BelviRel.Dialogs
{
    /// <summary>
    /// EvacuationDlg.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class EvacuationDlg : Window
    {
        /// <summary>
        /// Bridge between the page script and this window; it is only created in Loaded, so no map
        /// call can be made before the window has loaded.
        /// </summary>
        private ScriptHelper _Helper;
        /// <summary>
        /// Used as a one-shot delay: MapInit starts it and its first tick stops it.
        /// </summary>
        private DispatcherTimer _Timer = new DispatcherTimer();
        private object _BoundPolygon = null;

        /// <summary>
        /// Circle and marker handles from the latest run; cmdRun_Click takes them off the map and
        /// empties the list before drawing new ones.
        /// </summary>
        public List<EvacuationResult> _Results = new List<EvacuationResult>();

        public FacilityModel Model { get; set; }
        public List<EvacuationInfo> EvacuationInfos { get; set; }

        public EvacuationDlg()
        {
            InitializeComponent();

            this.Loaded += EvacuationDlg_Loaded;

            _Timer.Tick += new EventHandler(_Timer_Tick);
        }

        private void EvacuationDlg_Loaded(object sender, RoutedEventArgs e)
        {
            // The handlers are attached before ObjectForScripting is set and Navigate is called,
            // so they are in place before the page starts raising BrowserReady and MapInit.
            _Helper = new ScriptHelper(wbMain);
            _Helper.BrowserReady += _Helper_BrowserReady;
            _Helper.MapInit += _Helper_MapInit;
            wbMain.ObjectForScripting = _Helper;
            wbMain.Navigate(App.MapURL);
            // The grid shows the same list objects that cmdRun_Click reads and writes, so changes
            // to Selected and Dist appear in the rows.
            gvMain.ItemsSource = EvacuationInfos;
        }

        private void _Helper_MapInit(object sender, EventArgs e)
        {
            // With a 1 ms interval the drawing runs in a later timer tick rather than inside the
            // MapInit handler; the tick stops the timer first, so it draws only once for each
            // MapInit.
            _Timer.Interval = new TimeSpan(0, 0, 0, 0, 1);
            _Timer.Start();
        }

        private void _Helper_BrowserReady(object sender, EventArgs e)
        {
            // Centres the map on the centre point of the polygon parsed from App.Project.영역, at
            // the stored 줌레벨; a null 줌레벨 throws at .Value.
            Point point = Util.GetPolygonCenter(Util.GetPointsFromString(App.Project.영역));
            _Helper.InitMap(point.X, point.Y, App.Project.줌레벨.Value);
        }

        private void _Timer_Tick(object sender, EventArgs e)
        {
            _Timer.Stop();
            // Draws the project boundary and then the facility marker at F.X, F.Y; a null X or Y
            // throws at .Value.
            _BoundPolygon = _Helper.AddPolygon(Util.GetPointsFromString(App.Project.영역), Colors.Red, 2, Colors.Gold, 0.2, null);
            EvaluationFacility F = Model.EvaluationFacility;
            _Helper.AddMarker(F.X.Value, F.Y.Value, "FACILITY", F.기기명, "./Images/Marker.png", 16, 16, -20);
        }

        private void chkAll_Checked(object sender, RoutedEventArgs e)
        {
            CheckBox chk = sender as CheckBox;
            // Every row takes the header box's state and updates through Selected's change
            // notification; the bool cast throws if IsChecked is null.
            foreach (EvacuationInfo ei in EvacuationInfos) ei.Selected = (bool)chk.IsChecked;
        }

        private void cmdOK_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }

        private void cmdCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        private void cmdRun_Click(object sender, RoutedEventArgs e)
        {
            // Clears the previous run's overlays so that repeated runs do not stack circles and
            // labels.
            foreach (EvacuationResult er in _Results)
            {
                _Helper.RemoveVector(er.Circle);
                _Helper.RemoveMarker(er.Marker);
            }
            _Results.Clear();

            EvaluationFacility F = Model.EvaluationFacility;
            double D = 0;
            double D1 = 0;
            double L = 0;
            CEnvironment EV = Util.GetEnvironment(App.Project);
            ReleaseType RT;
            // With direct rate input the release type is always Instantaneous; otherwise it comes
            // from 누출형태인덱스. BLEVE forces None, and None later gives a release rate of 0.
            if (Model.누출률직접입력 == false)
            {
                RT = (ReleaseType)Model.누출형태인덱스;

                if (Model.모델형태 == (int)ModelType.BLEVE)
                    RT = ReleaseType.None;

                if (RT == ReleaseType.Hole)
                {
                    D = CUnitCnv.Length((double)Model.누출공크기, Model.누출공크기인덱스.Value);
                }
                else if (RT == ReleaseType.Pipe)
                {
                    D1 = CUnitCnv.Length((double)Model.배관직경, Model.배관직경인덱스.Value);
                    L = CUnitCnv.Length((double)Model.배관길이, Model.배관길이인덱스.Value);

                    // Hole diameter for a pipe release: index 0 takes 20% of the pipe diameter (a
                    // 0.1 pipe gives 0.02), 1 takes the full bore, 2 takes the entered 누출공크기, and
                    // any other index throws.
                    switch (Model.누출공형태인덱스)
                    {
                        case 0:
                            D = D1 * 0.2;
                            break;
                        case 1:
                            D = D1;
                            break;
                        case 2:
                            D = CUnitCnv.Length((double)Model.누출공크기, Model.누출공크기인덱스.Value);
                            break;
                        default:
                            throw new Exception("ModelViewDlg::cmdAlt_Click => Invalid HoleType Index");
                    }
                }
            }
            else
                RT = ReleaseType.Instantaneous;

            CScenarioManager SM = new CScenarioManager("", EV);
            CAMaterial M = Util.GetCAMaterial(F.Material);
            double T = CUnitCnv.Temp(F.저장온도, F.저장온도인덱스);
            double P = CUnitCnv.Pressure(F.저장압력, F.저장압력인덱스);
            double Mass = CUnitCnv.Mass(F.저장용량, F.저장용량인덱스);
            double ELVL = CUnitCnv.Length((double)Model.누출높이, Model.누출높이인덱스.Value);
            double VD = CUnitCnv.Length(F.용기직경, F.용기직경인덱스);
            double VL = 0;
            // The vessel length is read only when 용기형태인덱스 is non-zero; otherwise VL stays 0.
            if (F.용기형태인덱스 != 0) VL = CUnitCnv.Length(F.용기길이, F.용기길이인덱스);

            M.T = T;
            if (F.수용액농도 != null) M.Fraction = F.수용액농도.Value;
            // The phase is judged from the stored 저장상태 text, the material's vapour pressure, and P
            // plus 101325, one standard atmosphere in pascals.
            PHASE PS = Util.GetPhaseFromString(F.저장상태, M.VP, P + 101325);
            VESSEL_TYPE VT = (VESSEL_TYPE)F.용기형태인덱스;
            CVessel V = new CVessel(M, T, P, Mass, PS, VT, VD, VL);
            double DD = 0;
            if (F.다이크여부) DD = CUnitCnv.Area((double)F.다이크직경, F.다이크직경인덱스.Value);
            // Turns the dike area into the diameter of a circle with that area, sqrt(4A/π): 78.54
            // gives 10. With no dike, A stays 0 and DikeD is 0.
            V.DikeD = Math.Sqrt(DD * 4 / Math.PI);

            SM.Vessel = V;
            SM.H = ELVL;
            SM.D = D;
            SM.L = L;
            SM.Cd = (double)Model.누출공상수;
            SM.BottomH = CUnitCnv.Length(F.지면거리.Value, F.지면거리인덱스.Value);
            // A missing duration is passed to the scenario as 0.
            if (Model.누출지속시간 != null)
                SM.Duration = CUnitCnv.Time((double)Model.누출지속시간, Model.누출지속시간인덱스.Value);
            else
                SM.Duration = 0;
            SM.ReleaseType = RT;
            if (SM.ReleaseType == ReleaseType.Pipe)
                SM.L = L;
            // A null 밀폐등급 is written back to F as 0 before the cast to SealGrade, because casting
            // a null value would throw.
            if (F.밀폐등급 == null)
                F.밀폐등급 = 0;
            SM.Interior = F.실내여부;
            SM.SealGrade = (SealGrade)F.밀폐등급;
            // 폭발효율 is a percentage, so 10 becomes 0.1; when it is null, Etha is not assigned here.
            if (Model.폭발효율 != null)
                SM.Etha = (double)Model.폭발효율 / 100;

            // Ratio is set only for PIPE vessels, again converted from a percentage; all other
            // vessels get 0.
            if (VT == VESSEL_TYPE.PIPE)
                SM.Ratio = (double)F.누출률감소율 / 100;
            else
                SM.Ratio = 0;

            double ReleaseRate;
            // A direct rate is forced onto SM. A computed rate is stored back on Model.대안누출률, so
            // the model keeps the rate used in this run.
            if (Model.누출률직접입력 == true)
            {
                ReleaseRate = (double)Model.누출률;
                SM.ForceReleaseRate = ReleaseRate;
            }
            else
            {
                if (RT == ReleaseType.None)
                {
                    ReleaseRate = 0;
                    Model.대안누출률 = 0;
                }
                else
                {
                    ReleaseRate = SM.GetReleaseRate();
                    Model.대안누출률 = ReleaseRate;
                }
            }

            double relief;
            PHASE ph = default(PHASE);
            // Each case prepares SM for the chosen effect model. VCE sets ChargeStrength; BLEVE
            // switches SM to Instantaneous with ForceReleaseRate = Mass / 600 (6000 gives 10).
            // These settings stay on SM for the per-row loop below, which works out D again for
            // every row.
            switch ((ModelType)Model.모델형태)
            {
                case ModelType.Toxic:
                    relief = (double)F.독성농도;
                    CEffect E = SM.GetEffect(EFFECT_TYPE.TOXIC, ref ph);
                    if (E is CGPlume)
                    {
                        CGPlume G = E as CGPlume;
                        // If the concentration GetConc returns for 10000 already exceeds the
                        // threshold, D is capped at 10000. Otherwise the plume is searched for the
                        // distance at which it falls to the threshold.
                        double DC = G.GetConc(10000, 0, 1);
                        if (DC > relief)
                            D = 10000;
                        else
                            D = G.GetDistance(1, relief);
                    }
                    else
                    {
                        CSLAB S = E as CSLAB;
                        D = S.GetDistance(relief);
                        if (D > 10000) D = 10000;
                    }
                    // For a liquid release the distance is at least the pool radius plus 5, and
                    // this also replaces a NaN result: a pool radius of 12 with D = 8 gives 17.
                    if (ph == PHASE.LIQUID)
                    {
                        if (double.IsNaN(D) || D < (SM.PoolRadius + 5))
                            D = SM.PoolRadius + 5;
                    }
                    break;
                case ModelType.Poolfire:
                    CFireExplosion FE = SM.GetEffect(EFFECT_TYPE.POOLFIRE, ref ph) as CFireExplosion;
                    D = FE.GetDistance(App.ThermalLevel);
                    break;
                case ModelType.VCE:
                    SM.ChargeStrength = GetChargeStrength(Model);
                    FE = SM.GetEffect(EFFECT_TYPE.VCE, ref ph) as CFireExplosion;
                    D = FE.GetDistance(App.OverpressureLevel);
                    break;
                case ModelType.Jetfire:
                    FE = SM.GetEffect(EFFECT_TYPE.JETFIRE, ref ph) as CFireExplosion;
                    CJetFire J = FE as CJetFire;
                    // The jet is treated as vertical only when 제트방향 equals the literal "수직".
                    J.IsVertical = Model.제트방향 == "수직";
                    D = FE.GetDistance(App.ThermalLevel);
                    break;
                case ModelType.BLEVE:
                    SM.ReleaseType = ReleaseType.Instantaneous;
                    SM.ForceReleaseRate = Mass / 600;
                    FE = SM.GetEffect(EFFECT_TYPE.BLEVE, ref ph) as CFireExplosion;
                    D = FE.GetDistance(App.ThermalLevel);
                    break;
                default:
                    throw new Exception("ModelViewDlg::cmdAlt_Click => Invalid Effect Model");
            }

            // Only ticked rows get a circle. Each row uses its own Value as the toxic threshold,
            // whatever effect model was chosen above.
            List<EvacuationInfo> eInfos = EvacuationInfos.Where(t => t.Selected).ToList();
            foreach (EvacuationInfo eInfo in eInfos)
            {
                double relief2 = eInfo.Value;
                // The toxic effect is requested again for every row, and each call updates ph.
                CEffect E2 = SM.GetEffect(EFFECT_TYPE.TOXIC, ref ph);
                if (E2 is CGPlume)
                {
                    CGPlume G = E2 as CGPlume;
                    double DC = G.GetConc(10000, 0, 1);
                    if (DC > relief2)
                        D = 10000;
                    else
                        D = G.GetDistance(1, relief2);
                }
                else
                {
                    CSLAB S = E2 as CSLAB;
                    D = S.GetDistance(relief2);
                    if (D > 10000) D = 10000;
                }
                // Applies the same liquid-pool minimum as the Toxic case.
                if (ph == PHASE.LIQUID)
                {
                    if (double.IsNaN(D) || D < (SM.PoolRadius + 5))
                        D = SM.PoolRadius + 5;
                }
                object circle = _Helper.AddCircle(F.X.Value, F.Y.Value,
                    D, Util.IntToColor(eInfo.ColorValue), 2,
                    Colors.Transparent, 0);
                // Finds the label point by adding D to the TM Y coordinate of the facility and
                // converting back, so the label sits on the top edge of the circle.
                Point circlePoint = GeoTrans.VWorld2TM(F.X.Value, F.Y.Value);
                Point circleMarkerPoint = GeoTrans.TM2VWorld(circlePoint.X, circlePoint.Y + D);
                // With D = 1234.6 the label reads "(1235 m)" after the row title.
                string title = String.Format("{0} ({1:F0} m)", 
                    eInfo.Title, D);
                object marker = _Helper.AddMarker(circleMarkerPoint.X, circleMarkerPoint.Y,
                    "DISTANCE", title, "./Images/transparent.png ", 16, 16, 2);
                _Results.Add(new EvacuationResult()
                {
                    Circle = circle,
                    Marker = marker
                });
                eInfo.Dist = D;
            }
        }

        /// <summary>
        /// Finds the charge strength that matches the model's 화염팽창형태, 반응성 and 장애물밀도; Single throws
        /// when no row or more than one row matches.
        /// </summary>
        private int GetChargeStrength(FacilityModel Model)
        {
            string FlameType = Model.화염팽창형태;
            string Reactivity = Model.반응성;
            string Density = Model.장애물밀도;
            return App.DB.ChargeStrengths.Where(t => t.화염팽창형태 == FlameType && t.반응성 == Reactivity && t.밀도 == Density).Single().값;
        }

        private void cmdReport_Click(object sender, RoutedEventArgs e)
        {
            // SingleOrDefault passes null when no scenario has 구분 "대안", and throws when more than
            // one does.
            Scenario Scenario = Model.Scenarios.SingleOrDefault(t => t.구분 == "대안");
            Report.UserReport(App.Project, Scenario, EvacuationInfos);
        }
    }
    /// <summary>
    /// Holds the map handles returned by AddCircle and AddMarker for one row, so that a later run
    /// can remove them.
    /// </summary>
    public class EvacuationResult
    {
        public object Circle { get; set; }
        public object Marker { get; set; }
    }
    /// <summary>
    /// Selected raises change notifications, so the header checkbox can update the row
    /// checkboxes, and Dist, so the grid shows the distance worked out after the rows are bound.
    /// </summary>
    public class EvacuationInfo : INotifyPropertyChanged
    {
        private bool _Selected;
        private double _Dist;

        public string Title { get; set; }
        public double Value { get; set; }
        public double Dist
        {
            get { return _Dist; }
            set
            {
                _Dist = value;
                OnPropertyChanged("Dist");
            }
        }
        public int ColorValue { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string PropertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(PropertyName));
        }

        public bool Selected
        {
            get { return _Selected; }
            set
            {
                _Selected = value;
                OnPropertyChanged("Selected");
            }
        }
    }

}

/*
 * Edits the frequency data and mitigation flags of the alternative scenarios of the current
 * project. Choosing a scenario in the grid loads its frequencies and deserializes its 수동완화 and
 * 능동완화 JSON into two reliever objects that the generated check boxes bind to. Every tick, and
 * every device picked from the safety dialog, serializes both objects back onto the scenario.
 * Added or deleted frequencies mark the page dirty, and Save marks its tree node complete before
 * the base save.
 */
using DB;
using BelviRel.Dialogs;
using Newtonsoft.Json;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace BelviRel.Pages.MenuPages
{
    /// <summary>
    /// ScenarioManagePage.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class ScenarioManagePage : BaseMenuPage
    {
        /// <summary>
        /// Pairs a scenario with the label shown for it in the scenario grid.
        /// </summary>
        public class ScenarioItem
        {
            public Scenario Scenario { get; set; }
            public string 시나리오명 { get; set; }
        }

        Scenario _Scenario;
        /// <summary>
        /// Working copies of the selected scenario's mitigation flags; changes reach the scenario
        /// only when SaveRelief writes them back as JSON.
        /// </summary>
        PassiveReliever _Passive;
        ActiveReliever _Active;

        /// <summary>
        /// One check box per mitigation flag, bound by the property names P1…P11 and A1…A10 that the
        /// report reads from 수동완화 and 능동완화.
        /// </summary>
        public ScenarioManagePage()
        {
            InitializeComponent();
            // A property added to PassiveReliever or ActiveReliever gets its own check box with no
            // change here.
            foreach (var pi in typeof(PassiveReliever).GetProperties())
                pnlPassive.Children.Add(NewReliefCheckBox(pi.Name));
            foreach (var pi in typeof(ActiveReliever).GetProperties())
                pnlActive.Children.Add(NewReliefCheckBox(pi.Name));
        }

        private CheckBox NewReliefCheckBox(string Name)
        {
            // The label puts a dash after the first letter, so P10 shows as P-10, the form of the
            // codes handled in cmdSafety_Click.
            CheckBox chk = new CheckBox() { Content = Name.Insert(1, "-"), Margin = new Thickness(4) };
            chk.SetBinding(CheckBox.IsCheckedProperty, Name);
            // Each click writes both flag sets back to the scenario at once, not just the one that
            // changed.
            chk.Click += (s, e) => SaveRelief();
            return chk;
        }

        /// <summary>
        /// The same scenarios ReportSummaryPage grades: not "최악", in use or of an alternative model,
        /// of an evaluated facility.
        /// </summary>
        public override void OnNavigate()
        {
            long ProjectID = App.Project.아이디;
            var lstScenario = App.DB.Scenarios.Where(t => t.FacilityModel.EvaluationFacility.Node.프로젝트아이디 == ProjectID && t.구분 != "최악"
                                                       && (t.사용여부 == true || t.FacilityModel.대안여부 == true)
                                                       && t.FacilityModel.EvaluationFacility.평가여부 == true)
                                           .OrderBy(t => t.FacilityModel.EvaluationFacility.순서).ToList();

            gvScenario.ItemsSource = lstScenario.Select(t => new ScenarioItem()
            {
                Scenario = t,
                시나리오명 = $"{t.FacilityModel.EvaluationFacility.기기명}-{t.FacilityModel.EvaluationFacility.Material.NAME}, {Util.GetModelName((ModelType)t.FacilityModel.모델형태)}"
            }).ToList();
            // No scenario is selected after a reload, so the detail area starts disabled.
            ShowScenario(null);
        }

        private void ShowScenario(Scenario S)
        {
            _Scenario = S;
            grdDetail.IsEnabled = S != null;
            gvFrequency.ItemsSource = S?.Frequencies.OrderBy(t => t.순서).ToList();

            // A null or empty JSON string gives all-default flags instead of being deserialized.
            _Passive = S == null || string.IsNullOrEmpty(S.수동완화) ? new PassiveReliever() : JsonConvert.DeserializeObject<PassiveReliever>(S.수동완화);
            _Active = S == null || string.IsNullOrEmpty(S.능동완화) ? new ActiveReliever() : JsonConvert.DeserializeObject<ActiveReliever>(S.능동완화);
            pnlPassive.DataContext = _Passive;
            pnlActive.DataContext = _Active;
        }

        private void SaveRelief()
        {
            _Scenario.수동완화 = JsonConvert.SerializeObject(_Passive);
            _Scenario.능동완화 = JsonConvert.SerializeObject(_Active);
        }

        private void AddFrequency(Frequency F)
        {
            // Order numbers continue from the current count; with two frequencies already present
            // the new one gets 3.
            F.순서 = _Scenario.Frequencies.Count + 1;
            _Scenario.Frequencies.Add(F);
            IsDirty = true;
        }

        private void gvScenario_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ShowScenario((gvScenario.SelectedItem as ScenarioItem)?.Scenario);
        }

        private void cmdAddFailure_Click(object sender, RoutedEventArgs e)
        {
            SelectFailureDBDlg Dlg = new SelectFailureDBDlg();
            Dlg.Owner = App.MainWindow;
            if (Dlg.ShowDialog() == true)
            {
                foreach (Frequency F in Dlg.Failures) AddFrequency(F);
                ShowScenario(_Scenario);
            }
        }

        /// <summary>
        /// A LOPA initiating event keeps its code (I-1…I-10), which the frequency form of the report
        /// looks up; its 감소율 holds the event frequency.
        /// </summary>
        private void cmdAddLOPA_Click(object sender, RoutedEventArgs e)
        {
            SelectLOPAFailureDB Dlg = new SelectLOPAFailureDB();
            Dlg.Owner = App.MainWindow;
            if (Dlg.ShowDialog() == true)
            {
                foreach (SafetyValue V in Dlg.SelectedCollection)
                    AddFrequency(new Frequency() { 코드 = V.구분, 명칭 = V.내용, 빈도 = V.감소율, 출처 = "LOPA", 구분 = "고장", 갯수 = 1 });
                ShowScenario(_Scenario);
            }
        }

        /// <summary>
        /// Devices are offered for the highlighted initiating event; each chosen code (P-n, A-n) ticks
        /// its flag.
        /// </summary>
        private void cmdSafety_Click(object sender, RoutedEventArgs e)
        {
            Frequency F = gvFrequency.SelectedItem as Frequency;
            SelectSafetyDBDlg Dlg = new SelectSafetyDBDlg()
            {
                FailureName = F == null ? "" : F.명칭,
                Facility = _Scenario.FacilityModel.EvaluationFacility,
                Failures = _Scenario.Frequencies.ToList()
            };
            Dlg.Owner = App.MainWindow;
            if (Dlg.ShowDialog() == true)
            {
                foreach (SafetyValue V in Dlg.SelectedCollection)
                {
                    // A code such as P-3 becomes P3, the name of the flag property; any code not
                    // starting with P is set on the active object.
                    string Name = V.Code.Replace("-", "");
                    object Relief = Name.StartsWith("P") ? (object)_Passive : _Active;
                    Relief.GetType().GetProperty(Name).SetValue(Relief, true, null);
                }
                SaveRelief();
                // ShowScenario deserializes the saved JSON again and rebinds the panels, so the
                // newly ticked boxes appear.
                ShowScenario(_Scenario);
            }
        }

        private void cmdDeleteFrequency_Click(object sender, RoutedEventArgs e)
        {
            // The frequency is removed through the context, and ShowScenario then re-reads the
            // scenario's list.
            App.DB.Frequencies.DeleteObject((sender as Button).DataContext as Frequency);
            IsDirty = true;
            ShowScenario(_Scenario);
        }

        public override void Save()
        {
            // Saving always marks this step's node complete, whatever was edited, before base.Save
            // is called.
            SelectedNode.완료여부 = true;
            base.Save();
        }
    }
}

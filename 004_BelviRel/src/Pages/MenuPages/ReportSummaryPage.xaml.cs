/*
 * Builds the site risk summary for the current project from its scenarios. Four totals are shown:
 * off-site distance, population, the count of scenarios with a positive distance, and failure
 * frequency. GetIndex maps each total to a score from 0 to 3. The distance and population scores
 * add up to a consequence sum, and the scenario and frequency scores to a frequency sum; all four
 * make the displayed risk, and the two sums go to ctlMatrix. With no matching scenarios, every
 * label shows a dash and the matrix gets 0, 0.
 */
using DB;
using ConsequenceModule;
using BelviRel.Ctrls;
using BelviRel.Dialogs;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace BelviRel.Pages.MenuPages
{
    /// <summary>
    /// ReportSummaryPage.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class ReportSummaryPage : BaseMenuPage
    {
        public ReportSummaryPage()
        {
            InitializeComponent();
        }

        public override void OnNavigate()
        {
            long ProjectID = App.Project.아이디;

            // Takes scenarios other than "최악" whose facility is evaluated and that are either in
            // use or belong to an alternative model. The query is not materialized, so each Count
            // and Sum below evaluates it again, and the ordering has no effect on the totals.
            var lstScenario = App.DB.Scenarios.Where(t => t.FacilityModel.EvaluationFacility.Node.프로젝트아이디 == ProjectID && t.구분 != "최악"
                                                       && (t.사용여부 == true || t.FacilityModel.대안여부 == true) 
                                                       && t.FacilityModel.EvaluationFacility.평가여부 == true)
                                           .OrderByDescending(t => t.FacilityModel.대안여부)
                                           .ThenBy(t => t.FacilityModel.EvaluationFacility.순서);


            if (lstScenario.Count() != 0)
            {
                double dDistTot = lstScenario.Sum(t => t.장외거리);
                // A null population total becomes 0.
                double dPopTot = lstScenario.Sum(t => t.총인구수) ?? 0;
                double dPopWorkTot = lstScenario.Where(t => t.조업자수 != null).Sum(t => t.조업자수.Value);
                // Scenarios with a distance of 0 or less are not counted; the count is held as a
                // double so it can be scored by GetIndex.
                double dScenarioTot = lstScenario.Where(t => t.장외거리 > 0).Count();
                double dRiskFreqTot;
                try
                {
                    // Sums 빈도 × 갯수 over "고장" entries, except the flange gasket/valve leak entry;
                    // for example 1e-3 × 4 = 4e-3 /yr. The database skips entries with a null value;
                    // with no such entries at all the sum comes back null, which throws, and the
                    // total is 0.
                    dRiskFreqTot = lstScenario.Sum(t => t.Frequencies.Where(a => a.구분 == "고장" && a.명칭 != "플랜지 가스켓/밸브 누출").Sum(a => a.빈도.Value * a.갯수.Value));
                }
                catch { dRiskFreqTot = 0; }


                // A null 보고서형태 is treated like "위해", so workers are included.
                double dPopDisp;
                if(App.Project.보고서형태 == "위해" || App.Project.보고서형태 == null)
                    dPopDisp = dPopTot + dPopWorkTot;    // 거리충돌영역 (장외 + 위해)
                else
                    dPopDisp = dPopTot;                  // 거리충돌영역 (장외만)
                

                lblDist.Text = string.Format("{0:N0} m", dDistTot);
                lblPop.Text = string.Format("{0:N0} 명", dPopDisp);
                lblScenario.Text = string.Format("{0:N0} 개", dScenarioTot);
                // A total of 4e-3 is shown as 4.0e-03 /yr.
                lblFreq.Text = string.Format("{0:0.0##e+00} /yr", dRiskFreqTot);


                int nIndexDist = GetIndex("장외거리", dDistTot);
                int nIndexPop = GetIndex("인구수", dPopDisp);
                int nIndexScenario = GetIndex("장외시나리오수", dScenarioTot);
                // Scaled to events per million years before scoring: 4e-3 becomes 4000 and scores
                // 3, while 2e-7 becomes 0.2 and scores 1.
                int nIndexFreq = GetIndex("빈도", dRiskFreqTot * 1e6);

                lblDistIndex.Text = nIndexDist.ToString();
                lblPopIndex.Text = nIndexPop.ToString();
                lblScenarioIndex.Text = nIndexScenario.ToString();
                lblFreqIndex.Text = nIndexFreq.ToString();

                // Each sum lies between 0 and 6, so the shown risk lies between 0 and 12.
                int nRiskCaseIndexSum = nIndexDist + nIndexPop;
                int nRiskFreqIndexSum = nIndexScenario + nIndexFreq;

                lblRisk.Text = (nRiskCaseIndexSum + nRiskFreqIndexSum).ToString();

                ctlMatrix.SetRisk(nRiskCaseIndexSum, nRiskFreqIndexSum);
            }
            else
            {
                lblDist.Text = "-";
                lblPop.Text = "-";
                lblScenario.Text = "-";
                lblFreq.Text = "-";

                lblDistIndex.Text = "-";
                lblPopIndex.Text = "-";
                lblScenarioIndex.Text = "-";
                lblFreqIndex.Text = "-";

                lblRisk.Text = "-";

                // Without scenarios, the matrix still gets a call with zero scores.
                ctlMatrix.SetRisk(0, 0);
            }
        }

        /// <summary>
        /// Lower bounds are inclusive: 1000 m gives 3 but 999 m gives 2. Scenario bands are 4/16/64
        /// and frequency bands are 0.1/1/10 per million years.
        /// </summary>
        private int GetIndex(string ParamType, double Value)
        {
            // For example, a population of 250 scores 2 and a distance of 9 m scores 0; an unknown
            // ParamType throws.
            switch(ParamType)
            {
                case "장외거리":
                case "인구수":
                    if      (Value >= 1000) return 3;
                    else if (Value >= 100) return 2;
                    else if (Value >= 10) return 1;
                    else return 0;
                case "장외시나리오수":
                    if (Value >= 64) return 3;
                    else if (Value >= 16) return 2;
                    else if (Value >= 4) return 1;
                    else return 0;
                case "빈도":
                    if (Value >= 10) return 3;
                    else if (Value >= 1) return 2;
                    else if (Value >= 0.1) return 1;
                    else return 0;
                default:
                    throw new Exception("ReportSummaryPage::GetIndex => Invalid ParamType");
            }
        }

        private void cmdHelp_Click(object sender, RoutedEventArgs e)
        {
            // Shows the scoring help image as a modal dialog owned by the main window.
            HelpImageDlg dlg = new Dialogs.HelpImageDlg();
            dlg.ImageUrl = "/BelviRel;component/Images/구간별점수.png";
            dlg.Title = "사업장 등급 매트릭스 구간별 점수 도움말";
            dlg.Owner = App.MainWindow;
            dlg.ShowDialog();
        }
    }
}

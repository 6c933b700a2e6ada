/*
 * Shows the latest saved decision report for the selected report type. SetOutput first picks the
 * newest report that holds results from that type's question group. It then hosts a matching
 * CommonOutputCtrl subclass inside the output border, hands it the report's results and asks it to
 * draw them. Finally it fills the date label and the final message. When no report is found, the
 * empty panel is shown instead and the label holds only the type name; the setup button just
 * raises OnSetupClicked for the host.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using BelviRel.Ctrls.ReportDecision.POCO;
using DB;
using BelviRel.Ctrls.ReportDecision.FlowOutput;

namespace BelviRel.Ctrls.ReportDecision
{
    /// <summary>
    /// OutputCtrl.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class OutputCtrl : UserControl
    {
        /// <summary>
        /// Must be set before SetOutput; its ToString result is also the label text when no report
        /// exists.
        /// </summary>
        public BelviRel.Ctrls.ReportDecision.POCO.ReportType CurrentType
        {
            get;
            set;
        }
        public event EventHandler OnSetupClicked;
        public OutputCtrl()
        {
            InitializeComponent();
        }

        private void cmdSetup_Click(object sender, RoutedEventArgs e)
        {
            if (this.OnSetupClicked != null)
                this.OnSetupClicked(this, null);
        }
        public void SetOutput()
        {
            string Subject = this.CurrentType.ToString();

            
            scOutput.ScrollToTop();
            DB.Report targetReport = null;
            CommonOutputCtrl currentOutputCtrl = null;
            // Only the two listed types choose a report and an output control; any other value
            // leaves both null, so the empty panel is shown and the label falls back to the type
            // name.
            switch (this.CurrentType)
            {
                case BelviRel.Ctrls.ReportDecision.POCO.ReportType.장외위험:
                    // Takes the most recently created report that holds any result from this
                    // group.
                    targetReport = App.DB.Reports.Where(t => t.ReportResults.Any(tt => tt.ReportQuestion.GroupName == "장외위험")).OrderByDescending(t => t.CreationDate).FirstOrDefault();
                    currentOutputCtrl = new OuterRiskCtrl();
                    break;
                case BelviRel.Ctrls.ReportDecision.POCO.ReportType.위해관리:
                    targetReport = App.DB.Reports.Where(t => t.ReportResults.Any(tt => tt.ReportQuestion.GroupName == "위해관리")).OrderByDescending(t => t.CreationDate).FirstOrDefault();
                    currentOutputCtrl = new RiskManagementCtrl();
                    break;

            }

            if (currentOutputCtrl != null && targetReport != null)
            {
                grEmpty.Visibility = System.Windows.Visibility.Collapsed;
                grOutput.Visibility = System.Windows.Visibility.Visible;
                brOutput.Child = currentOutputCtrl;
                // Results must be assigned before SetOutputResult, because its setter builds the
                // question and answer key lists that the drawing step reads.
                currentOutputCtrl.Results = targetReport.ReportResults.ToList();
                (currentOutputCtrl as iCommonOutput).SetOutputResult();

            }
            else
            {
                grEmpty.Visibility = System.Windows.Visibility.Visible;
                grOutput.Visibility = System.Windows.Visibility.Collapsed;
            }

            if (targetReport == null)
            {
                lblCreatedDate.Text = string.Format("{0}", Subject);
            }
            else
            {
                lblCreatedDate.Text = string.Format("최근 결정일 : {0:yyyy-MM-dd}", targetReport.CreationDate);
                // The final message comes from the result whose answer has no next question, which
                // is the answer that ended the path; SingleOrDefault throws if a report holds more
                // than one such result.
                ReportResult tempResult  = targetReport.ReportResults.Where(t => t.ReportAnswer.NextQuestionID == null).SingleOrDefault();
                txtResult.Text = tempResult.ReportAnswer.ReportCompleteMessage.CompleteMessage;
            }
        }
    }
}

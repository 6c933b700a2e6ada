using BelviRel.Ctrls.ReportDecision;
using BelviRel.Ctrls.ReportDecision.POCO;
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows;

namespace BelviRel.Dialogs
{
    /// <summary>
    /// ReportDecisionDlg.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class ReportDecisionDlg : Window
    {
        /// <summary>
        /// 장외영향평가서를 수정할 때 어떻게 할 것인지 기준이 되는 속성
        /// </summary>
        public ChangeType ChangeType { get; set; }

        #region 생성자

        public ReportDecisionDlg()
        {
            InitializeComponent();

            // 이벤트 등록
            this.ctrlSetup.OnSetupCompleted += this.ctrlSetup_OnSetupCompleted;
            this.ctrlSetup.OnQuestionSelected += this.ctrlSetup_OnQuestionSelected; ;
            this.Loaded += this.ReportDecisionDlg_Loaded;
        }
        #endregion

        // ReportDecisionDlg 가 로드되면
        private void ReportDecisionDlg_Loaded(object sender, RoutedEventArgs e)
        {
            // CurrentType must be assigned before Setup() runs, because Setup configures the
            // control for whichever report type is current at that moment.
            this.ctrlSetup.CurrentType = ReportType.장외위험; // 장외위험영향평가에 대한 Setup 을 하고,
            this.ctrlSetup.Setup(); // ctrl에 셋업
        }

        #region 이벤트 핸들러

        /// <summary>
        /// question 을 선택했을 때 발생하는 이벤트 처리
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctrlSetup_OnQuestionSelected(object sender, OnQuestionSelectedArgs e)
        {
            
            // 현재 작업 폴더, 링크들이 가르키고 있는 위치
            string PDFRelativePath = AppDomain.CurrentDomain.BaseDirectory + "PDF\\";

            // Dispatch is by exact QuestionFunc text, so these labels must match the question data
            // character for character. Any unmatched value, including "확인_6", does nothing.
            switch (e.QuestionItem.QuestionFunc)
            {
                case "NCIS 유해화학물질검색":
                    // Process.Start on a URL opens it in the system's default handler, usually the
                    // browser.
                    Process.Start("http://ncis.nier.go.kr");
                    break;
                case "시행령 제33조의6 별표 10":
                    try
                    {
                        // Any exception from opening the PDF, not only a missing reader, ends in
                        // the same message below. The file is expected in a PDF folder under the
                        // application base directory.
                        Process.Start(PDFRelativePath + "장외별표10.pdf");
                    }

                    catch
                    {
                        MessageBox.Show("PDF 리더가 설치되어 있지 않습니다. PDF리더를 먼저 설치해 주세요.");
                    }
                    break;
                case "확인_6":
                    break;
                case "NCIS 사고대비물질검색":
                    Process.Start("http://ncis.nier.go.kr");
                    break;
                case "시행규칙 별표10 링크":
                    try
                    {
                        // Same handling as the other PDF link: every failure to open is reported
                        // as a missing PDF reader.
                        Process.Start(PDFRelativePath + "사고대비물질.pdf");
                    }

                    catch
                    {
                        MessageBox.Show("PDF 리더가 설치되어 있지 않습니다. PDF리더를 먼저 설치해 주세요.");
                    }
                    break;
            }
            
        }

        /// <summary>
        /// 질문 설정이 완료되었을 때 발생하는 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctrlSetup_OnSetupCompleted(object sender, OnSetupCompletedArgs e)
        {
            // The final answer's completion message names the change type (as ChangeType spells it,
            // spaces aside); a message naming none closes the wizard without a type.
            string Message = e.FinalAnswer.ReportCompleteMessage.CompleteMessage.Replace(" ", "");
            string Name = Enum.GetNames(typeof(ChangeType)).FirstOrDefault(t => Message.Contains(t));
            if (Name != null)
                this.ChangeType = (ChangeType)Enum.Parse(typeof(ChangeType), Name);
            this.DialogResult = Name != null;
        }
        #endregion
    }
}

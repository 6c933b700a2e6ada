/*
 * Walks the user through one question group to build a new decision path. Setup loads the group's
 * questions, shows the one with Order 1 and starts an empty stack of question/answer pairs. Answer
 * picks from the embedded QuestionCtrl are held in _CurrentAnswer; Next pushes the pair and
 * follows the answer's next question until an answer without one shows the completion panel.
 * Previous pops the last pair and returns to that question. Save unwinds the stack into
 * ReportResult items and raises OnSetupCompleted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using DB;
using BelviRel.Ctrls.ReportDecision.POCO;

namespace BelviRel.Ctrls.ReportDecision
{
    /// <summary>
    /// SetupCtrl.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class SetupCtrl : UserControl
    {
        #region Private variable
        /// <summary>
        /// Answered steps in the order taken, newest on top; Setup recreates it, so Setup must run
        /// before any navigation or saving.
        /// </summary>
        private Stack<KeyValuePair<ReportQuestion, ReportAnswer>> _StackResults;
        /// <summary>
        /// Answer picked for the question currently shown; it is cleared whenever another question
        /// is shown, so Next needs a fresh pick.
        /// </summary>
        private ReportAnswer _CurrentAnswer;
        private List<ReportQuestion> _Questions;
        #endregion

        #region for Outer
        public ReportType CurrentType
        {
            get;
            set;
        }


        #endregion

        private ReportQuestion CurrentQuestion
        {
            get { return this.ctrlQuestion.QuestionItem; }
            set
            {
                this.ctrlQuestion.QuestionItem = value;
            }
        }

        public SetupCtrl()
        {
            InitializeComponent();

            this.ctrlQuestion.OnAnswerSelected += new System.EventHandler<OnAnswerSelectedArgs>(ctrlQuestion_OnAnswerSelected);
            this.ctrlQuestion.OnQuestionDirectionChanged += new System.EventHandler<OnQuestionDirectionChangedArgs>(ctrlQuestion_OnQuestionDirectionChanged);
            this.ctrlQuestion.OnQuestionSelected += ctrlQuestion_OnQuestionSelected;
        }
        private void ctrlQuestion_OnQuestionSelected(object sender, OnQuestionSelectedArgs e)
        {
            if (this.OnQuestionSelected != null)
                this.OnQuestionSelected(sender, e);
        }
        void ctrlQuestion_OnQuestionDirectionChanged(object sender, OnQuestionDirectionChangedArgs e)
        {
            if (e.Direction == QuestionDirections.NEXT)
            {
                if (this._CurrentAnswer == null)
                {
                    MessageBox.Show("답변을 선택하세요.");
                    return;
                }

                //값이 있으면 
                if (this._StackResults.Any(t => t.Key.QuestionID == e.QuestionItem.QuestionID))
                    this._StackResults.Pop();

                this._StackResults.Push(new KeyValuePair<ReportQuestion, ReportAnswer>(e.QuestionItem, this._CurrentAnswer));


                // An answer with no next question ends the path: its completion message and a
                // fixed prompt line are shown, and the question view is hidden.
                if (this._CurrentAnswer.NextQuestionID == null)
                {
                    this.lblResult.Text = string.Format("{0}\r{1}\r{2}", this._CurrentAnswer.ReportCompleteMessage.CompleteMessage, "", "현재 사항을 저장하시겠습니까?");
                    
                    this.ctrlQuestion.Visibility = System.Windows.Visibility.Collapsed;
                    this.grComplete.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    this.CurrentQuestion = this._Questions.Where(t => t.QuestionID == this._CurrentAnswer.NextQuestionID).SingleOrDefault();
                    this._CurrentAnswer = null;
                }
            }
            else if (e.Direction == QuestionDirections.PREV)
            {
                // Previous does nothing when the stack is empty; otherwise the last pair is
                // removed and its question is shown again with no answer selected.
                if (!(this._StackResults.Count == 0))
                {
                    //질문으로 이동할때 
                    var resultRevert = this._StackResults.Pop();
                    this.CurrentQuestion = resultRevert.Key;
                    this._CurrentAnswer = null;
                }
            }
        }
        void ctrlQuestion_OnAnswerSelected(object sender, OnAnswerSelectedArgs e)
        {
            this._CurrentAnswer = e.AnswerItem;
        }
        private void cmdCancel_Click(object sender, RoutedEventArgs e)
        {
            if (this.OnSetupCanceled != null)
                this.OnSetupCanceled(this, null);
        }
        public void Setup()
        {

            this._CurrentAnswer = null;
            CleanResult();

            switch (this.CurrentType)
            {
                case POCO.ReportType.장외위험:
                    this._Questions = App.DB.ReportQuestions.Include("ReportAnswers").Include("ReportAnswers11").Where(t => t.GroupName == "장외위험").ToList();
                    break;
                case POCO.ReportType.위해관리:
                    this._Questions = App.DB.ReportQuestions.Include("ReportAnswers").Include("ReportAnswers11").Where(t => t.GroupName == "위해관리").ToList();
                    break;
            }


            this.CurrentQuestion = this._Questions.Where(t => t.Order == 1).SingleOrDefault();

            this._StackResults = new Stack<KeyValuePair<ReportQuestion, ReportAnswer>>();
        }

        public event EventHandler<OnSetupCompletedArgs> OnSetupCompleted;
        public event EventHandler<OnQuestionSelectedArgs> OnQuestionSelected;

        private void cmdSave_Click(object sender, RoutedEventArgs e)
        {
            if (this.OnSetupCompleted != null)
            {

                List<ReportResult> NewVersionResults = new List<ReportResult>();
                // Popping goes newest first, so answers to questions 1, 2 and 3 come out as 3, 2,
                // 1 in NewVersionResults; the loop stops once the stack is empty.
                while (true)
                {
                    KeyValuePair<ReportQuestion, ReportAnswer> pop = this._StackResults.Pop();
                    
                    ReportResult resultItem = new ReportResult { AnswerID = pop.Value.AnswerID, QuestionID = pop.Key.QuestionID };
                    NewVersionResults.Add(resultItem);

                    if(this._StackResults.Count == 0)
                        break;
                }

                // FinalAnswer is the answer that ended the path, still held in _CurrentAnswer.
                this.OnSetupCompleted(this, new OnSetupCompletedArgs { NewVersionResults = NewVersionResults, FinalAnswer = this._CurrentAnswer });
            }
        }

        public event EventHandler OnSetupCanceled;

        /// <summary>
        /// Returns from the completion panel to the last question without changing the stack or the
        /// selected answer.
        /// </summary>
        private void cmdPrev_Click(object sender, RoutedEventArgs e)
        {
            this.CleanResult();
        }

        private void CleanResult()
        {
            this.lblResult.Text = string.Empty;
            this.grComplete.Visibility = System.Windows.Visibility.Collapsed;
            this.ctrlQuestion.Visibility = System.Windows.Visibility.Visible;
        }
    }
}

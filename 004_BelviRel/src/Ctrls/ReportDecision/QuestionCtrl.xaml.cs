/*
 * Shows one question with its answers and navigation buttons, and turns clicks into events for the
 * hosting control. Setting QuestionItem rebinds the view: it detaches handlers from the old
 * AnswerCtrl children and builds new ones in answer order. The extra description and the function
 * button are shown only when their text is non-empty. Answer picks, previous/next clicks and
 * function-button clicks are each re-raised with the current question attached, and the control
 * keeps no selection state of its own.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using BelviRel.Ctrls.ReportDecision.POCO;
using DB;

namespace BelviRel.Ctrls.ReportDecision
{
    /// <summary>
    /// QuestionCtrl.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class QuestionCtrl : UserControl
    {
        public ReportQuestion QuestionItem 
        {
            get { return this.DataContext as ReportQuestion; }
            set
            {
                this.DataContext = value;
                // Handlers are removed before the children are cleared so that discarded
                // AnswerCtrl instances no longer raise events into this control.
                foreach (var UI in spAnswers.Children)
                {
                    if (!(UI is AnswerCtrl))
                        continue;
                    (UI as AnswerCtrl).OnAnswerSelected -= QuestionCtrl_OnAnswerSelected;
                }
                spAnswers.Children.Clear();

                foreach (var currentAnswer in this.QuestionItem.ReportAnswers.OrderBy(t => t.Order))
                {
                    AnswerCtrl acAnswer = new AnswerCtrl
                    {
                        AnswerItem = currentAnswer
                    };
                    acAnswer.OnAnswerSelected += QuestionCtrl_OnAnswerSelected;
                    spAnswers.Children.Add(acAnswer);
                }

                if (string.IsNullOrEmpty(this.QuestionItem.AdditionalDesc))
                    lblAdditionalDes.Visibility = System.Windows.Visibility.Collapsed;
                else
                {
                    lblAdditionalDes.Visibility = System.Windows.Visibility.Visible;
                    lblAdditionalDes.Text = this.QuestionItem.AdditionalDesc;
                }
                
                if (string.IsNullOrEmpty(this.QuestionItem.QuestionFunc))
                    cmdFunc.Visibility = System.Windows.Visibility.Collapsed;
                else
                {
                    cmdFunc.Content = this.QuestionItem.QuestionFunc;
                    cmdFunc.Visibility = System.Windows.Visibility.Visible;
                }

                // Previous is disabled on the question with Order 1, the first of its group; Next
                // is always enabled here, and the host decides whether moving on is allowed.
                cmdPrev.IsEnabled = this.QuestionItem.Order == 1 ? false : true;
                cmdNext.IsEnabled = true;
            }
        }
        public event EventHandler<OnAnswerSelectedArgs> OnAnswerSelected;
        public event EventHandler<OnQuestionDirectionChangedArgs> OnQuestionDirectionChanged;
        public event EventHandler<OnQuestionSelectedArgs> OnQuestionSelected;

        public QuestionCtrl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Direction events carry the question shown when the button is clicked; on NEXT, the host
        /// records it in its answer path.
        /// </summary>
        private void cmdPrev_Click(object sender, RoutedEventArgs e)
        {
            if (this.OnQuestionDirectionChanged != null)
                this.OnQuestionDirectionChanged(this, new OnQuestionDirectionChangedArgs { QuestionItem = this.QuestionItem, Direction = QuestionDirections.PREV });
        }

        private void cmdNext_Click(object sender, RoutedEventArgs e)
        {
            if (this.OnQuestionDirectionChanged != null)
                this.OnQuestionDirectionChanged(this, new OnQuestionDirectionChangedArgs { QuestionItem = this.QuestionItem, Direction = QuestionDirections.NEXT });
        }

        private void cmdFunc_Click(object sender, RoutedEventArgs e)
        {
            if (this.OnQuestionSelected != null)
                this.OnQuestionSelected(this, new OnQuestionSelectedArgs { QuestionItem = this.QuestionItem});
        }

       

        /// <summary>
        /// Adds the current question to the answer coming from the child control, so listeners
        /// receive both; the sender becomes this control rather than the AnswerCtrl.
        /// </summary>
        private void QuestionCtrl_OnAnswerSelected(object sender, OnAnswerSelectedArgs e)
        {
            if (this.OnAnswerSelected != null)
                this.OnAnswerSelected(this, new OnAnswerSelectedArgs { QuestionItem = this.QuestionItem, AnswerItem = e.AnswerItem });
        }


    }
}

/*
 * Holds one ReportAnswer as the control's DataContext and raises OnAnswerSelected with that answer
 * whenever its radio button becomes checked, so a parent can learn which answer was picked.
 */
using DB;
using BelviRel.Ctrls.ReportDecision.POCO;
using System.Windows.Controls;
using System.Windows;
using System;

namespace BelviRel.Ctrls.ReportDecision
{
    public partial class AnswerCtrl : UserControl
    {
        public event EventHandler<OnAnswerSelectedArgs> OnAnswerSelected;
        /// <summary>
        /// Reading gives null when the DataContext is not a ReportAnswer.
        /// </summary>
        public ReportAnswer AnswerItem
        {
            get
            {
                return this.DataContext as ReportAnswer;
            }
            set
            {
                this.DataContext = value;
            }
        }
        public AnswerCtrl()
        {
            InitializeComponent();
        }

        private void RadioButton_Checked(object sender, RoutedEventArgs e)
        {
            OnAnswerSelected?.Invoke(this, new OnAnswerSelectedArgs() { AnswerItem = AnswerItem });
        }
    }
}

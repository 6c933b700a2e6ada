/*
 * Carries the current question and whether previous or next was pressed.
 */
using System;
using DB;

namespace BelviRel.Ctrls.ReportDecision.POCO
{
    public class OnQuestionDirectionChangedArgs : EventArgs
    {
        public ReportQuestion QuestionItem { get; set; }
        public QuestionDirections Direction { get; set; }
    }
}

/*
 * Carries the question whose function button was pressed.
 */
using System;
using DB;

namespace BelviRel.Ctrls.ReportDecision.POCO
{
    public class OnQuestionSelectedArgs : EventArgs
    {
        public ReportQuestion QuestionItem { get; set; }
       
    }
}

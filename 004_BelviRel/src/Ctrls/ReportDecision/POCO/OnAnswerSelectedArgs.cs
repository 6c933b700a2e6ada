/*
 * Carries the chosen answer together with the question it belongs to.
 */
using System;
using DB;

namespace BelviRel.Ctrls.ReportDecision.POCO
{
    public class OnAnswerSelectedArgs : EventArgs
    {
        public ReportAnswer AnswerItem { get; set; }
        public ReportQuestion QuestionItem { get; set; }
    }
}

/*
 * Carries the answer path collected during setup and the answer that ended it.
 */
using System;
using System.Collections.Generic;
using DB;

namespace BelviRel.Ctrls.ReportDecision.POCO
{
    public class OnSetupCompletedArgs : EventArgs
    {
        public List<ReportResult> NewVersionResults { get; set; }
        public ReportAnswer FinalAnswer { get; set; }
    }
}

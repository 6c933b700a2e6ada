using System;
using System.Collections.Generic;

namespace BelviRel.Dialogs
{
    /// <summary>
    /// The type of ProtectSelectDlg's _GoogleHelper field, which nothing creates; the dialog runs
    /// its nearby search itself.
    /// </summary>
    public class GoogleMapScriptHelper
    {
    }

    /// <summary>
    /// Receptors found by a nearby search (ProtectSelectDlg._GoogleHelper_Result).
    /// </summary>
    public class ResultEventArgs : EventArgs
    {
        public IEnumerable<DB.ProtectTarget> Targets { get; set; }
    }
}

namespace BelviRel.DRARADORServer
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Arguments of GetNoticesCompletedEventHandler, the one part of the notices service proxy
    /// that remains.
    /// </summary>
    public class GetNoticesCompletedEventArgs : AsyncCompletedEventArgs
    {
        public GetNoticesCompletedEventArgs(Exception Error, bool Cancelled, object UserState) : base(Error, Cancelled, UserState)
        {
        }
    }
}

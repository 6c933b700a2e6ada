namespace BelviRel
{
    /// <summary>
    /// Values are the numbers Internet Explorer expects for browser emulation mode.
    /// </summary>
    public enum BrowserEmulationVersion
    {
        Default = 0, // Internet Explorer default mode
        Version7 = 7000, // Internet Explorer 7
        Version8 = 8000, // Internet Explorer 8
        Version8Standards = 8888, // Internet Explorer 8 standards mode
        Version9 = 9999, // Internet Explorer 9
        /// <summary>
        /// Shares 9999 with Version9, so converting the number back to a name cannot tell the two
        /// apart.
        /// </summary>
        Version9Standards = 9999, // Internet Explorer 9 standards mode
        Version10 = 10001, // Internet Explorer 10
        Version10Standards = 10001, // Internet Explorer 10 standards mode
        Version11 = 11001, // Internet Explorer 11
        /// <summary>
        /// Same value as Version11, so the two names are interchangeable.
        /// </summary>
        Version11Edge = 11001
    }
}

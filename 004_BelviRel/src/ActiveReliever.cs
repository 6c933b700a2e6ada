namespace BelviRel
{
    /// <summary>
    /// The active mitigation devices A-1 … A-10 of a scenario (JSON in Scenario.능동완화), as
    /// PassiveReliever holds the passive ones.
    /// </summary>
    public class ActiveReliever
    {
        public bool A1 { get; set; }
        public bool A2 { get; set; }
        public bool A3 { get; set; }
        public bool A4 { get; set; }
        public bool A5 { get; set; }
        public bool A6 { get; set; }
        public bool A7 { get; set; }
        public bool A8 { get; set; }
        public bool A9 { get; set; }
        public bool A10 { get; set; }
    }
}

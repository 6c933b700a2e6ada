/*
 * Holds eleven boolean flags, P1 through P11, each false on construction, with no behavior of
 * their own.
 */
namespace BelviRel
{
    public class PassiveReliever
    {
        public bool P1 { get; set; }
        public bool P2 { get; set; }
        public bool P3 { get; set; }
        public bool P4 { get; set; }
        public bool P5 { get; set; }
        public bool P6 { get; set; }
        public bool P7 { get; set; }
        public bool P8 { get; set; }
        public bool P9 { get; set; }
        public bool P10 { get; set; }
        public bool P11 { get; set; }
    }
}

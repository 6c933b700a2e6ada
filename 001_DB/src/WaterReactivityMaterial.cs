/*
 * Holds a CASNo string paired with up to two RCASNo strings, each with its own integer multiplier,
 * all set by the constructor.
 */
namespace DB
{
    public class WaterReactivityMaterial
    {
        public string CASNo { get; set; }
        public string RCASNo { get; set; }
        public int Multiplier { get; set; }
        public string RCASNo2 { get; set; }
        public int Multiplier2 { get; set; }
        /// <summary>
        /// Omitting the second pair leaves RCASNo2 null and Multiplier2 zero.
        /// </summary>
        public WaterReactivityMaterial(string CASNo, string RCASNo, int Multiplier, string RCANo2 = null, int Multiplier2 = 0)
        {
            this.CASNo = CASNo;
            this.RCASNo = RCASNo;
            this.Multiplier = Multiplier;
            RCASNo2 = RCANo2;
            this.Multiplier2 = Multiplier2;
        }
    }
}

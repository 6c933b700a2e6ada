/*
 * One matrix row of three text columns and one bool for each hazard type, Toxic through Jetfire.
 */
namespace BelviRel.Json
{
    public class ERiskFactorMatrix
    {
        public string Factor;
        public string FacilityName;
        public string Material;
        public bool Toxic;
        public bool VCE;
        public bool BLEVE;
        public bool Poolfire;
        public bool Jetfire;
    }
}

/*
 * One export row of Factor, FacilityName, Material, Mass, T and P, all strings.
 */
namespace BelviRel.Json
{
    public class ERiskFactorFacility
    {
        public string Factor;
        public string FacilityName;
        public string Material;
        public string Mass;
        public string T;
        public string P;
    }
}

/*
 * One summary row of five strings, including the Dist and Risk texts.
 */
namespace BelviRel.Json
{
    public class ETotalRiskSummary
    {
        public string Category;
        public string FacilityName;
        public string Material;
        public string Dist;
        public string Risk;
    }
}

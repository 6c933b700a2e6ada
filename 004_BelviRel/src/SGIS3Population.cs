/*
 * An id plus an array of results, each with two strings, an integer and a double; nothing here
 * validates values.
 */
namespace BelviRel
{
    public class SGIS3Population
    {
        public string id { get; set; }
        public SGIS3PopulationResult[] result { get; set; }
    }

    public class SGIS3PopulationResult
    {
        public string adm_cd { get; set; }
        public string adm_nm { get; set; }
        public int population { get; set; }
        public double avg_age { get; set; }
    }
}

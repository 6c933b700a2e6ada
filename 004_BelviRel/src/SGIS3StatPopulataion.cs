/*
 * A root with an id, errCd and errMsg, plus an array of results. Every result field is declared
 * string, so any arithmetic on them needs parsing first.
 */
namespace BelviRel
{
    public class SGIS3StatPopulataion
    {
        public string id { get; set; }
        public string errCd { get; set; }
        public string errMsg { get; set; }
        public SGIS3StatPopulataionResult[] result { get; set; }
    }

    public class SGIS3StatPopulataionResult
    {
        public string adm_cd { get; set; }
        public string tot_house { get; set; }
        public string ppltn_dnsty { get; set; }
        public string tot_ppltn { get; set; }
        public string corp_cnt { get; set; }
        public string employee_cnt { get; set; }
        public string adm_nm { get; set; }
    }
}

/*
 * Three negative report codes; default(ReportType), which is zero, matches no member.
 */
namespace BelviRel.Ctrls.ReportDecision.POCO
{
    public enum ReportType
    {
		NONE = -100,
        장외위험	= -99,
        위해관리 = -98
    }
}

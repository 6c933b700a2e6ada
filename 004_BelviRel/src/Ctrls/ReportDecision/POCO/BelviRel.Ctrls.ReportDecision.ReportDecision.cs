/*
 * Three negative direction codes; default(QuestionDirections), which is zero, matches no member.
 */
namespace BelviRel.Ctrls.ReportDecision.POCO
{
    public enum QuestionDirections
    {
		NONE		= -100,
		PREV		= -99,
        NEXT		= -98,
    }
}

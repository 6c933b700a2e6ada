/*
 * Its single method takes no input and returns nothing, so an implementer builds its output from
 * its own state.
 */
namespace BelviRel.Ctrls.ReportDecision.POCO {
	public interface iCommonOutput
	{
		void SetOutputResult();
	}
}

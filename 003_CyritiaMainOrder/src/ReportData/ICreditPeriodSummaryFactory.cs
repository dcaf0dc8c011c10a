/*
 * Creates CreditPeriodSummary instances through a parameterless factory method.
 */
namespace Cyritia.Main.Order.ReportData
{
	public interface ICreditPeriodSummaryFactory
	{
		Order.ReportData.CreditPeriodSummary Create();
	}
}

/*
 * Creates PeriodDay instances through a parameterless factory method.
 */
namespace Cyritia.Main.Order.ReportData
{
	public interface IPeriodDayFactory
	{
		Order.ReportData.PeriodDay Create();
	}
}

/*
 * Creates CustomerDailyConfirmation instances through a parameterless factory method.
 */
namespace Cyritia.Main.Order.ReportData.CustomerDailyConfirmations
{
	public interface ICustomerDailyConfirmationFactory
	{
		CustomerDailyConfirmation Create();
	}
}

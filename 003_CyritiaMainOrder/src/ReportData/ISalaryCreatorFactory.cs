/*
 * Creates SalaryCreator instances through a parameterless factory method.
 */
namespace Cyritia.Main.Order.ReportData
{
	public interface ISalaryCreatorFactory
	{
		SalaryCreator Create();
	}
}

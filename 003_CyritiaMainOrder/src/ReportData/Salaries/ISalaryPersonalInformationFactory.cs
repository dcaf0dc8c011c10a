/*
 * Creates personal salary information from an OFF_Id or a DataRow.
 */
namespace Cyritia.Main.Order.ReportData.Salaries
{
	public interface ISalaryPersonalInformationFactory
	{
		SalaryPersonalInformation Create(int OFF_Id);
		SalaryPersonalInformation Create(System.Data.DataRow dr);
	}
}

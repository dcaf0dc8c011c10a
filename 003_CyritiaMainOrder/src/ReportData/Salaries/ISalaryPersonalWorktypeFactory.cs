/*
 * Creates salary worktype entries for a personal information header, either empty or from a
 * DataRow.
 */
namespace Cyritia.Main.Order.ReportData.Salaries
{
	public interface ISalaryPersonalWorktypeFactory
	{
		SalaryPersonalWorktype Create(SalaryPersonalInformation header);
		SalaryPersonalWorktype Create(SalaryPersonalInformation header, System.Data.DataRow dr);
	}
}

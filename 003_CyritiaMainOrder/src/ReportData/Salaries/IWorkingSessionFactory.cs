/*
 * Creates a WorkingSession from one System.Data DataRow.
 */
namespace Cyritia.Main.Order.ReportData.Salaries
{
	public interface IWorkingSessionFactory
	{
		WorkingSession Create(System.Data.DataRow dr);
	}
}

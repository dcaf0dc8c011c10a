/*
 * Declares transaction control and one DataSet read keyed by OFF_Id and SPI_Id.
 */
using System.Data;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Reports.Queries
{
	public interface ISalary
	{
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();
		DataSet GetSalaryData(int OFF_Id, int SPI_Id);
	}
}

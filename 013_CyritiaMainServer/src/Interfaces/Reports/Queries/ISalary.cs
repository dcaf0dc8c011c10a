/*
 * Declares one query that returns salary data as a DataSet for SPI_Id.
 */
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Reports.Queries
{
    public interface ISalary
    {
        DataSet GetSalaryData(int OFF_Id, int SPI_Id);
    }
}

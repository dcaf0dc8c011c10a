/*
 * Requests salary report data for an OFF_Id and an SPI_Id from
 * /ReportsQueriesSalary/GetSalaryData/ through ICallerBase and returns it as an untyped
 * System.Data DataSet.
 */
using Cyritia.Main.Api.Model.Parameters.Reports.Queries;
using Cyritia.Main.Server.Interfaces.Reports.Queries;
using System.Data;

namespace Cyritia.Main.ServerProxy.Reports.Queries
{
    public class Salary : ISalary
    {
        private readonly ICallerBase _callerBase;

        public Salary(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public DataSet GetSalaryData(int OFF_Id, int SPI_Id) => _callerBase.RestCall<DataSet>(@"/ReportsQueriesSalary/GetSalaryData/", new SalaryGetSalaryDataParameter { OFF_Id = OFF_Id, SPI_Id = SPI_Id });
    }
}

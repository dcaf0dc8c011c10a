/*
 * One commission bracket for a person: start range, factor and value. It is read from a data row
 * and saved under the header's OFF_Id and SPI_Id.
 */
using Cyritia.Main.Server.Interfaces.Economy.Salaries;
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Order.ReportData.Salaries;

public class SalaryPersonalCommission : SalaryObject
{
    public int    SPC_Id;
    public decimal SPC_StartRange;
    public decimal SPC_CommissionFactor;
    public decimal SPC_Value;

    public SalaryPersonalCommission(ISalary salaryDataAccess, SalaryPersonalInformation header) : base(salaryDataAccess, header)
    {

    }

    /// <summary>
    /// Reads the row once the base constructor has set the header. Cast failures go to the caller
    /// and are not logged.
    /// </summary>
    public SalaryPersonalCommission(ISalary salaryDataAccess, SalaryPersonalInformation header, System.Data.DataRow dr) : base(salaryDataAccess, header)
    {
        LoadFromDB(dr);
    }

    public void LoadFromDB(DataRow dr)
    {
        this.SPC_Id = (int)dr["SPC_Id"];
        this.SPC_StartRange = (decimal)dr["SPC_StartRange"];
        this.SPC_CommissionFactor = (decimal)dr["SPC_CommissionFactor"];
        this.SPC_Value = (decimal)dr["SPC_Value"];
    }

    [MethodAccess(ACL_AccessLevel.Supervisor)]
    public override bool SaveToDB()
    {
        // The ids come from the header through the base class, so a null header makes this throw.
        return _salaryDataAccess.SaveSPC(OFF_Id, SPI_Id, SPC_StartRange, SPC_CommissionFactor, SPC_Value);
    }
}

/*
 * One added-time entry for a person. It is read from a data row and saved through the data access
 * under the header's OFF_Id and SPI_Id.
 */
using Cyritia.Main.Model.Tables;
using System.Data;
using Cyritia.Main.Server.Interfaces.Economy.Salaries;
using Cyritia.Main.Model;

namespace Cyritia.Main.Order.ReportData.Salaries;

public class SalaryPersonalAddTime(ISalary salaryDataAccess, SalaryPersonalInformation header) : SalaryObject(salaryDataAccess, header)
{

    public int SPA_Id;
    public string SPA_Name;
    public decimal SPA_Hours;
    public decimal SPA_Addition;
    public decimal SPA_Value;
    public bool SPA_UsePercent;
    public DateTime SPA_HoursDT;

    /// <summary>
    /// Runs the primary constructor first, so the header is set before the columns are read. A
    /// missing column or a wrong cell type throws out of this constructor.
    /// </summary>
    public SalaryPersonalAddTime(ISalary salaryDataAccess, SalaryPersonalInformation header, System.Data.DataRow dr) : this(salaryDataAccess, header)
    {
        LoadFromDB(dr);
    }

    public void LoadFromDB(DataRow dr)
    {
        SPA_Id = (int)dr["SPA_Id"];
        SPA_Name = (string)dr["SPA_Name"];
        SPA_Hours = (decimal)dr["SPA_Hours"];
        SPA_Addition = (decimal)dr["SPA_Addition"];
        SPA_Value = (decimal)dr["SPA_Value"];
        SPA_UsePercent = (bool)dr["SPA_UsePercent"];
        SPA_HoursDT = (DateTime)dr["SPA_HoursDT"];
    }

    [MethodAccess(ACL_AccessLevel.Supervisor)]
    public override bool SaveToDB()
    {
        // Passes the header ids, name, hours, addition, value and percent flag, and returns what
        // SaveSPA reports.
        return _salaryDataAccess.SaveSPA(OFF_Id, SPI_Id, SPA_Name, SPA_Hours, SPA_Addition, SPA_Value, SPA_UsePercent);
    }

}

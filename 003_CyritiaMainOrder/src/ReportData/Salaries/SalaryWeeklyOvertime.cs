/*
 * Represents one week's overtime hours under a personal salary header. It is loaded from a DataRow
 * and saved through the salary data access, which receives the week number and hours together with
 * OFF_Id and SPI_Id from the base object.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy.Salaries;
using System;
using System.Data;

namespace Cyritia.Main.Order.ReportData.Salaries;

public class SalaryWeeklyOvertime : SalaryObject
{
    public int SWO_Id;
    public int SWO_WeekNo;
    public decimal SWO_Hours;
    public DateTime SWO_HoursDT;
    public string SWO_HoursVC;

    public SalaryWeeklyOvertime(ISalary salaryDataAccess, SalaryPersonalInformation header)
        : base(salaryDataAccess, header)
    {

    }

    public SalaryWeeklyOvertime(ISalary salaryDataAccess, SalaryPersonalInformation header, DataRow dr)
        : base(salaryDataAccess, header)
    {
        LoadFromDB(dr);
    }

    public void LoadFromDB(DataRow dr)
    {
        // Every column is cast directly, with no null handling, so a DBNull in any of these five
        // columns throws InvalidCastException.
        SWO_Id = (int)dr["SWO_Id"];
        SWO_WeekNo = (int)dr["SWO_WeekNo"];
        SWO_Hours = (decimal)dr["SWO_Hours"];
        SWO_HoursDT = (DateTime)dr["SWO_HoursDT"];
        SWO_HoursVC = (string)dr["SWO_HoursVC"];
    }

    [MethodAccess(ACL_AccessLevel.Store)]
    public override bool SaveToDB()
    {
        // SWO_Id, SWO_HoursDT and SWO_HoursVC are loaded but never passed when saving.
        return _salaryDataAccess.SaveSWO(OFF_Id, SPI_Id, SWO_WeekNo, SWO_Hours);
    }
}

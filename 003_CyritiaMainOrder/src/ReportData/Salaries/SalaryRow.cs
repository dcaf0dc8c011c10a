/*
 * Represents one salary row under a personal salary header. The DataRow constructor fills the
 * fields at once, column by column. SaveToDB writes a subset of the fields through the salary data
 * access, using OFF_Id and SPI_Id from the base object.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy.Salaries;
using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Order.ReportData.Salaries;

public class SalaryRow : SalaryObject
{
    public int SAR_Id;
    public int SAR_Order;
    public NodaTime.LocalDate SAR_Date;
    /// <summary>
    /// Backing field for SAR_Comment. It starts as an empty string, and the setter turns null into
    /// an empty string, so reads through the property never return null.
    /// </summary>
    public string mSAR_Comment = "";
    public DateTime SAR_StartTime;
    public DateTime SAR_EndTime;
    public decimal SAR_Lunch;
    public decimal SAR_Hours;
    public decimal SAR_OverUnder;
    public bool SAR_InvalidAbsence;
    public DateTime SAR_LunchDT;
    public DateTime SAR_HoursDT;
    public DateTime SAR_OverUnderDT;

    public SalaryRow(ISalary salaryDataAccess, SalaryPersonalInformation header)
        : base(salaryDataAccess, header)
    {
    }

    public SalaryRow(ISalary salaryDataAccess, SalaryPersonalInformation header, DataRow dr)
        : base(salaryDataAccess, header)
    {
        LoadFromDB(dr);
    }

    public string SAR_Comment
    {
        get { return mSAR_Comment; }
        set 
        {
            if(value == null)
            {
                mSAR_Comment = "";
                return;
            }
            mSAR_Comment = value; 
        }
    }

    public void LoadFromDB(DataRow dr)
    {
        SAR_Id = (int)dr["SAR_Id"];
        SAR_Order = (int)dr["SAR_Order"];
        SAR_Date = dr["SAR_Date"].CheckForNullLocalDate();
        // This direct cast skips the property's null guard. The SAR_Comment column must not be
        // DBNull, or the cast throws InvalidCastException; the same applies to SAR_Id, SAR_Order
        // and SAR_InvalidAbsence.
        mSAR_Comment = (string)dr["SAR_Comment"];
        SAR_StartTime = dr["SAR_StartTime"].CheckForNullDate();
        SAR_EndTime = dr["SAR_EndTime"].CheckForNullDate();
        SAR_Lunch = dr["SAR_Lunch"].CheckForNullDecimal();
        SAR_Hours = dr["SAR_Hours"].CheckForNullDecimal();
        SAR_OverUnder = dr["SAR_OverUnder"].CheckForNullDecimal();
        SAR_InvalidAbsence = (bool)dr["SAR_InvalidAbsence"];
        SAR_LunchDT = dr["SAR_LunchDT"].CheckForNullDate();
        SAR_HoursDT = dr["SAR_HoursDT"].CheckForNullDate();
        SAR_OverUnderDT = dr["SAR_OverUnderDT"].CheckForNullDate();
    }

    [MethodAccess(ACL_AccessLevel.Store)]
    public override bool SaveToDB()
    {
        // SAR_Id and the three DT fields are not passed, so only the listed values are written
        // back.
        return _salaryDataAccess.SaveSAR(OFF_Id, SPI_Id, SAR_Order, SAR_Date, SAR_Comment, SAR_StartTime, SAR_EndTime, SAR_Lunch, SAR_Hours, SAR_OverUnder, SAR_InvalidAbsence);
    }
}

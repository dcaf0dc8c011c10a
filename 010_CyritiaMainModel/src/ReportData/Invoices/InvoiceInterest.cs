/*
 * Holds one interest line of an invoice read from a DataRow: amounts, rate, day count and period.
 * It also holds an invoice number and dates taken from the columns with the _Referer suffix.
 */
using System.Data;

using NodaTime;

using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.ReportData.Invoices;

public class InvoiceInterest
{
    public int OFF_Id;
    public int IIN_Id;
    public int IIN_INH_Id;
    public int IIN_INH_Id_Referer;
    public decimal IIN_Amount_Standard;
    public decimal IIN_Amount_Customer;
    public decimal IIN_InterestRate;
    public int IIN_Days;
    public decimal IIN_RemainingAmount;
    public LocalDate IIN_FromDate;
    public LocalDate IIN_UntilDate;
    public string INH_InvoiceNo_Referer;
    public LocalDate INH_InvoiceDate_Referer;
    public LocalDate INH_MaturityDate_Referer;
    public LocalDate INH_ValueDate_Referer;

    public InvoiceInterest()
    {
    }
    public InvoiceInterest(DataRow dr)
    {
        Load(dr);
    }

    /// <summary>
    /// The ids, amounts, rate and day count are read by direct cast and throw on DBNull; the dates
    /// and the referer invoice number go through Util helpers.
    /// </summary>
    public void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        IIN_Id = (int)dr["IIN_Id"];
        IIN_INH_Id = (int)dr["IIN_INH_Id"];
        IIN_INH_Id_Referer = (int)dr["IIN_INH_Id_Referer"];
        IIN_Amount_Standard = (decimal)dr["IIN_Amount_Standard"];
        IIN_Amount_Customer = (decimal)dr["IIN_Amount_Customer"];
        IIN_InterestRate = (decimal)dr["IIN_InterestRate"];
        IIN_Days = (int)dr["IIN_Days"];
        IIN_RemainingAmount = (decimal)dr["IIN_RemainingAmount"];
        // The date fields are plain LocalDate, not nullable, so a null date column cannot be kept
        // as null here.
        IIN_FromDate = Util.CheckForNullLocalDate(dr["IIN_FromDate"]);
        IIN_UntilDate = Util.CheckForNullLocalDate(dr["IIN_UntilDate"]);
        // The referer invoice number is a string here, while Invoice.INH_InvoiceNo is an int.
        INH_InvoiceNo_Referer = Util.CheckForNullString(dr["INH_InvoiceNo_Referer"]);
        INH_InvoiceDate_Referer = Util.CheckForNullLocalDate(dr["INH_InvoiceDate_Referer"]);
        INH_MaturityDate_Referer = Util.CheckForNullLocalDate(dr["INH_MaturityDate_Referer"]);
        INH_ValueDate_Referer = Util.CheckForNullLocalDate(dr["INH_ValueDate_Referer"]);
    }
}

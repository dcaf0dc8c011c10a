/*
 * Holds one row of an invoice summary report, copied from a DataRow whose column names match the
 * property names. The row holds ids, currency codes, dates, and totals, paid and remaining amounts
 * in both the standard currency and the customer's currency. Load is private, so the DataRow
 * constructor is the only way it runs. The parameterless constructor leaves every value at its
 * default.
 */
using System.Data;

using NodaTime;

using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.ReportData.InvoiceSummaries;

public class Invoice
{
    public int OFF_Id { get; set; }
    public int INH_Id { get; set; }
    public int IRT_Id { get; set; }
    public string IPT_Name { get; set; }
    public string CUR_Code_Customer { get; set; }
    public string CUR_Code_Standard { get; set; }
    public int INH_InvoiceNo { get; set; }
    public LocalDate? INH_InvoiceDate { get; set; }
    public LocalDate? INH_MaturityDate { get; set; }
    public LocalDate? INH_Payed { get; set; }
    public decimal Total_Standard { get; set; }
    public decimal Paid_Standard { get; set; }
    public decimal Remaining_Standard { get; set; }
    public decimal Total_Customer { get; set; }
    public decimal Paid_Customer { get; set; }
    public decimal Remaining_Customer { get; set; }

    public Invoice()
    {
    }
    public Invoice(
        DataRow dr)
    {
        Load(dr);
    }

    /// <summary>
    /// OFF_Id, INH_Id, IPT_Name and INH_InvoiceNo are read by direct cast, so any of them being
    /// DBNull throws InvalidCastException. Unboxing also needs the exact stored type, so a long or
    /// short column fails too; the other columns go through Util helpers. A column missing from the
    /// row makes the DataRow indexer throw.
    /// </summary>
    private void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        INH_Id = (int)dr["INH_Id"];
        IPT_Name = (string)dr["IPT_Name"];
        CUR_Code_Customer = Util.CheckForNullableString(dr["CUR_Code_Customer"]);
        CUR_Code_Standard = Util.CheckForNullableString(dr["CUR_Code_Standard"]);
        INH_InvoiceNo = (int)dr["INH_InvoiceNo"];
        INH_MaturityDate = Util.CheckForNullableLocalDate(dr["INH_MaturityDate"]);
        INH_InvoiceDate = Util.CheckForNullableLocalDate(dr["INH_InvoiceDate"]);
        INH_Payed = Util.CheckForNullableLocalDate(dr["INH_Payed"]);
        Total_Standard = Util.CheckForNullDecimal(dr["Total_Standard"]);
        Remaining_Standard = Util.CheckForNullDecimal(dr["Remaining_Standard"]);
        Paid_Standard = Util.CheckForNullDecimal(dr["Paid_Standard"]);
        Total_Customer = Util.CheckForNullDecimal(dr["Total_Customer"]);
        Remaining_Customer = Util.CheckForNullDecimal(dr["Remaining_Customer"]);
        Paid_Customer = Util.CheckForNullDecimal(dr["Paid_Customer"]);
        IRT_Id = Util.CheckForNullInteger(dr["IRT_Id"]);
    }
}

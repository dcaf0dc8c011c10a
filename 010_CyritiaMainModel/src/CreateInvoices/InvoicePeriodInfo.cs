/*
 * Maps one invoice-period row onto ids and NodaTime dates, where the period has an optional start
 * date but a required end date.
 */
using System.Data;
using Cyritia.Main.Utility;
using NodaTime;

namespace Cyritia.Main.Model.CreateInvoices;

public class InvoicePeriodInfo : ModelBase
{
    public int INP_Id { get; set; }

    public int INP_IPT_Id { get; set; }

    public int INP_PeriodNo { get; set; }

    public LocalDate? INP_InvoiceFromDate { get; set; }

    public LocalDate INP_InvoiceUntilDate { get; set; }

    public void Load(DataRow dr)
    {
        INP_Id = (int)dr["INP_Id"];
        INP_IPT_Id = (int)dr["INP_IPT_Id"];
        INP_PeriodNo = (int)dr["INP_PeriodNo"];
        // The start date is read into LocalDate? and the end date into a plain LocalDate, so only
        // the start may be absent.
        INP_InvoiceFromDate = Util.CheckForNullableLocalDate(dr["INP_InvoiceFromDate"]);
        INP_InvoiceUntilDate = Util.CheckForNullLocalDate(dr["INP_InvoiceUntilDate"]);
    }
}

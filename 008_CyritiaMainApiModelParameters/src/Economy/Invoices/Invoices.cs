/*
 * Request shapes keyed by OFF_Id: two listings with no further input, a lookup by INH_Id, and one
 * larger shape that carries invoice header values directly.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
    public class InvoiceGetAllAccountingSchemesParameter
    {
        public int OFF_Id { get; set; }
    }

    public class InvoiceGetInvoicePeriodIdParameter
    {
        public int OFF_Id { get; set; }
        public int INH_Id { get; set; }
    }

    public class InvoiceGetAllRegionsParameter
    {
        public int OFF_Id { get; set; }
    }

    /// <summary>
    /// The LocalDate fields hold dates without time or zone. As structs they cannot be null, so an
    /// omitted date takes LocalDate's default value. The three decimals are independent, so nothing
    /// here ties INH_PayAmount to INH_Total and INH_Tax.
    /// </summary>
    public class InvoiceCreateFakeInvoiceParameter
    {
        public int OFF_Id { get; set; }
        public int USR_Id { get; set; }
        public LocalDate INH_InvoiceDate { get; set; }
        public LocalDate INH_MaturityDate { get; set; }
        public int INH_InvoiceNo { get; set; }
        public string INH_ExternalInvoiceNo { get; set; }
        public decimal INH_Total { get; set; }
        public decimal INH_Tax { get; set; }
        public decimal INH_PayAmount { get; set; }
        public int DEL_Id { get; set; }
        public int IPT_Id { get; set; }
    }
}

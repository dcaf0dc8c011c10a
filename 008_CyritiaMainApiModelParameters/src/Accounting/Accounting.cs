/*
 * Three property-only classes, each pairing OFF_Id with one more int id. They have no constructors
 * or checks, so an id left unset arrives as 0.
 */
using Cyritia.Main.Model.Accounting;

namespace Cyritia.Main.Api.Model.Parameters.Accounting
{
    public class AccountingDeleteInvoicePeriodAccountingDataParameter
    {
        public int OFF_Id { get; set; }
        public int INP_Id { get; set; }
    }

    public class AccountingGetInvoicesParameter
    {
        public int OFF_Id { get; set; }
        public int INP_Id { get; set; }
    }

    /// <summary>
    /// The two classes above share one shape, keyed by INP_Id; this one is keyed by INH_Id instead.
    /// </summary>
    public class AccountingGetInvoiceAccountingUnitsParameter
    {
        public int OFF_Id { get; set; }
        public int INH_Id { get; set; }
    }
}

/*
 * Carries OFF_Id and REG_Id, both ints that default to 0 when not set.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class SalesLedgerGetSupplierBillSummaryParameter
    {
        public int OFF_Id { get; set; }
        public int REG_Id { get; set; }
    }
}

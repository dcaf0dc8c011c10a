/*
 * Carries only OFF_Id, an int that defaults to 0 if not set.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills
{
    public class BillAdditionImportGetBillAdditionImportsParameter
    {
        public int OFF_Id { get; set; }
    }
}

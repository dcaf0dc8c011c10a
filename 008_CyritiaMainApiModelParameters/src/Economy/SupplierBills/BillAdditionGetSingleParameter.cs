/*
 * Carries OFF_Id and SBA_Id; both are ints left at 0 when unset.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills
{
    public class BillAdditionGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int SBA_Id { get; set; }
    }
}

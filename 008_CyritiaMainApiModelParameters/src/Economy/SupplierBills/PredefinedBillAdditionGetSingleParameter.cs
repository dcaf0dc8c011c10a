/*
 * Carries OFF_Id and PBA_Id, both ints defaulting to 0.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills
{
    public class PredefinedBillAdditionGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int PBA_Id { get; set; }
    }
}

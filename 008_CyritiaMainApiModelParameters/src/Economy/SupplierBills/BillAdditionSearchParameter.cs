/*
 * Carries OFF_Id and SBI_Id, both ints defaulting to 0.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills
{
    public class BillAdditionSearchParameter
    {
        public int OFF_Id { get; set; }
        public int SBI_Id { get; set; }
    }
}

/*
 * Carries OFF_Id and PBA_Id, the same pair as PredefinedBillAdditionGetSingleParameter.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills
{
    public class PredefinedBillAdditionCheckDelete2Parameter
    {
        public int OFF_Id { get; set; }
        public int PBA_Id { get; set; }
    }
}

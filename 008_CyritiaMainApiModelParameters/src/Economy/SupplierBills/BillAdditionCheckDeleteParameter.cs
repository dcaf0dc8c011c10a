/*
 * Carries OFF_Id and SBA_Id, the same pair as BillAdditionDeleteParameter and
 * BillAdditionGetSingleParameter.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills
{
    public class BillAdditionCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int SBA_Id { get; set; }
    }
}

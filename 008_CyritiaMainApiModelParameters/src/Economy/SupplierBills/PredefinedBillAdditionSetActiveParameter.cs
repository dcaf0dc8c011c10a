/*
 * Carries OFF_Id, PBA_Id and a PBA_Active flag, which stays false unless set.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills
{
    public class PredefinedBillAdditionSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int PBA_Id { get; set; }
        public bool PBA_Active { get; set; }
    }
}

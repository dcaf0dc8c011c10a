/*
 * Holds three integer ids and two flags, incremental and resume, that are false when omitted.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills
{
    public class ResourceCreditingPreparePricingQueueParameter
    {
        public int OFF_Id { get; set; }
        public int DEL_Id { get; set; }
        public int SPT_Id { get; set; }
        public bool incremental { get; set; }
        public bool resume { get; set; }
    }
}

/*
 * Holds OFF_Id plus three optional inputs; agentIdentity, batchSize and workTimeout stay null when
 * left out.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills
{
    public class ResourceCreditingGetCreditingUnitsAndOrdersForQueuePricingParameter
    {
        public int OFF_Id { get; set; }
        public string? agentIdentity { get; set; }
        public int? batchSize { get; set; }
        public int? workTimeout { get; set; }
    }
}

/*
 * Request object that pairs three integers (OFF_Id, CUS_Id and ExternalResourceCreditingUnitId)
 * with four nullable strings; an unset string is null and an unset integer is 0.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureFindOrderForExternalCreditParameter
    {
        public int OFF_Id { get; set; }
        public int CUS_Id { get; set; }
        public string? ExternalId { get; set; }
        public string? ExternalSubId { get; set; }
        public int ExternalResourceCreditingUnitId { get; set; }
        public string? ExternalOrderNumber { get; set; }
        public string? FreightBill { get; set; }
    }
}

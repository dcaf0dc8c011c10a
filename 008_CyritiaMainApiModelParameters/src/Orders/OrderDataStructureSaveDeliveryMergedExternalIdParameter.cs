/*
 * Carries three integer keys with a DEI_ExternalId and DEI_ExternalSubId string pair, both null
 * unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureSaveDeliveryMergedExternalIdParameter
    {
        public int OFF_Id { get; set; }
        public int DEI_Id { get; set; }
        public int DEI_DEL_Id { get; set; }
        public string DEI_ExternalId { get; set; }
        public string DEI_ExternalSubId { get; set; }
    }
}

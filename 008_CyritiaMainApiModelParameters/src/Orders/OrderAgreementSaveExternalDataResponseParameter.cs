/*
 * Collects OFF_Id, EDT_Id and the ERE_ values into one mutable object with no validation: four
 * integer keys, a numeric ERE_MessageId and seven strings.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderAgreementSaveExternalDataResponseParameter
    {
        public int OFF_Id { get; set; }
        public int EDT_Id { get; set; }
        public int ERE_ERT_Id { get; set; }
        public int ERE_EMT_Id { get; set; }
        public int ERE_DEL_Id { get; set; }
        public int ERE_CUS_Id { get; set; }
        public int ERE_MessageId { get; set; }
        public string ERE_ExternalId { get; set; }
        public string ERE_ExternalSubId { get; set; }
        public string ERE_FreightBill { get; set; }
        public string ERE_PackageId { get; set; }
        public string ERE_ErrorMessage { get; set; }
        public string ERE_WarningMessage { get; set; }
        /// <summary>
        /// A string rather than a Guid, so its format is not checked here, and it stays null when
        /// unset.
        /// </summary>
        public string ERE_GuidReceiver { get; set; }
    }
}

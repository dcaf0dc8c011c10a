/*
 * Groups four integer keys, an external-id string and one flag into a single mutable object.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderAgreementGetSyncActionParameter
    {
        public int OFF_Id { get; set; }
        public int SYA_Id { get; set; }
        public int SHI_Id { get; set; }
        public int EMT_Id { get; set; }
        public string SHI_ExternalId { get; set; }
        /// <summary>
        /// A plain bool, so an unset flag is false.
        /// </summary>
        public bool NewResponseFormat { get; set; }
    }
}

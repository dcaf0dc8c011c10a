/*
 * Carries two integer keys together with a SHI_ExternalId string.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderAgreementSetExternalIdParameter
    {
        public int OFF_Id { get; set; }
        public int SHI_Id { get; set; }
        public string SHI_ExternalId { get; set; }
    }
}

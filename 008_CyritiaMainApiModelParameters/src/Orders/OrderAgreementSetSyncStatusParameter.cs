/*
 * Bundles three integer keys, OFF_Id, SYA_Id and SSS_Id, each defaulting to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderAgreementSetSyncStatusParameter
    {
        public int OFF_Id { get; set; }
        public int SYA_Id { get; set; }
        public int SSS_Id { get; set; }
    }
}

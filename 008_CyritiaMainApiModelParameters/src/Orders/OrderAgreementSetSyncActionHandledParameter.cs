/*
 * Pairs OFF_Id with SYA_Id, two integers that default to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderAgreementSetSyncActionHandledParameter
    {
        public int OFF_Id { get; set; }
        public int SYA_Id { get; set; }
    }
}

/*
 * Pairs OFF_Id with ECY_Id, two integers that default to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderAgreementSetExternalCreditSyncActionHandledParameter
    {
        public int OFF_Id { get; set; }
        public int ECY_Id { get; set; }
    }
}

/*
 * Holds OFF_Id and a nullable EDT_Id, so an absent EDT_Id differs from 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderAgreementGetWaitingExternalCreditSyncActionsParameter
    {
        public int OFF_Id { get; set; }
        public int? EDT_Id { get; set; }
    }
}

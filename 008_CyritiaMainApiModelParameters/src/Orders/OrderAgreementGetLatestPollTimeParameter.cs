/*
 * Holds no time value, only the two integer keys OFF_Id and EDT_Id, each defaulting to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderAgreementGetLatestPollTimeParameter
    {
        public int OFF_Id { get; set; }
        public int EDT_Id { get; set; }
    }
}

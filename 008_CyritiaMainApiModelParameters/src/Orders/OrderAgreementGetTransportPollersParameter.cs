/*
 * Holds the single integer OFF_Id, which defaults to 0 when unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderAgreementGetTransportPollersParameter
    {
        public int OFF_Id { get; set; }
    }
}

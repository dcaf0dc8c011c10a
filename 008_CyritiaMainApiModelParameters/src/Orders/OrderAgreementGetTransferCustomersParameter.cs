/*
 * Pairs OFF_Id with EDT_Id, two integers that default to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderAgreementGetTransferCustomersParameter
    {
        public int OFF_Id { get; set; }
        public int EDT_Id { get; set; }
    }
}

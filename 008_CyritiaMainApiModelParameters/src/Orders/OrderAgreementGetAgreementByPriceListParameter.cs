/*
 * Pairs the integer keys OFF_Id and PLI_Id in one object.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderAgreementGetAgreementByPriceListParameter
    {
        public int OFF_Id { get; set; }
        public int PLI_Id { get; set; }
    }
}

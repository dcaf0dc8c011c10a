/*
 * Holds the integer keys OFF_Id, PLI_Id and DEO_Id in one object.
 */
namespace Cyritia.Main.Api.Model.Parameters.Prices
{
    public class PriceGetDeliveryOptionPriceParameter
    {
        public int OFF_Id { get; set; }
        public int PLI_Id { get; set; }
        public int DEO_Id { get; set; }
    }
}

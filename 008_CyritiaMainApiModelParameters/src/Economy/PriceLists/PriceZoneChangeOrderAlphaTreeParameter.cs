/*
 * Re-sorts the price zones of one collection, PZC_Id, by name.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class PriceZoneChangeOrderAlphaTreeParameter
    {
        public int OFF_Id { get; set; }
        public int PZC_Id { get; set; }
    }
}

/*
 * Pairs the integer keys OFF_Id and PCO_Id in one object.
 */
namespace Cyritia.Main.Api.Model.Parameters.Prices
{
    public class PriceGetTrashPriceParameter
    {
        public int OFF_Id { get; set; }
        public int PCO_Id { get; set; }
    }
}

/*
 * Holds only OFF_Id and PCC_Id, both integers defaulting to zero.
 */
namespace Cyritia.Main.Api.Model.Parameters.Prices
{
    public class PriceGetStaticPriceParameter
    {
        public int OFF_Id { get; set; }
        public int PCC_Id { get; set; }
    }
}

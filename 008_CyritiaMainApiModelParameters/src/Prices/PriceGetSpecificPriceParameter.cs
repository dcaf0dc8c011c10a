/*
 * Holds OFF_Id, PCC_Id and HUB_Id as non-nullable integers defaulting to zero.
 */
namespace Cyritia.Main.Api.Model.Parameters.Prices
{
    public class PriceGetSpecificPriceParameter
    {
        public int OFF_Id { get; set; }
        public int PCC_Id { get; set; }
        public int HUB_Id { get; set; }
    }
}

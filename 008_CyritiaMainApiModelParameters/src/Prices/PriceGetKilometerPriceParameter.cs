/*
 * Holds OFF_Id, PCC_Id and PVT_Id as non-nullable integers defaulting to zero.
 */
namespace Cyritia.Main.Api.Model.Parameters.Prices
{
    public class PriceGetKilometerPriceParameter
    {
        public int OFF_Id { get; set; }
        public int PCC_Id { get; set; }
        public int PVT_Id { get; set; }
    }
}

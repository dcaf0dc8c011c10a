/*
 * Holds OFF_Id and SHI_Id as non-nullable integers defaulting to zero.
 */
namespace Cyritia.Main.Api.Model.Parameters.Prices
{
    public class PriceGetShipmentResourcePricesParameter
    {
        public int OFF_Id { get; set; }
        public int SHI_Id { get; set; }
    }
}

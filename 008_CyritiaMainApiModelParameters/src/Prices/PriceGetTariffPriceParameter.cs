/*
 * Holds OFF_Id, PCC_Id, PVT_Id and TAR_Id, all integers defaulting to zero.
 */
namespace Cyritia.Main.Api.Model.Parameters.Prices
{
    public class PriceGetTariffPriceParameter
    {
        public int OFF_Id { get; set; }
        public int PCC_Id { get; set; }
        public int PVT_Id { get; set; }
        public int TAR_Id { get; set; }
    }
}

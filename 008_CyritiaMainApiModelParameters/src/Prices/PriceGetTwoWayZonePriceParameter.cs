/*
 * Holds OFF_Id, PCC_Id and PVT_Id plus a PZO_Id_From and PZO_Id_To pair, all integers defaulting
 * to zero.
 */
namespace Cyritia.Main.Api.Model.Parameters.Prices
{
    public class PriceGetTwoWayZonePriceParameter
    {
        public int OFF_Id { get; set; }
        public int PCC_Id { get; set; }
        public int PVT_Id { get; set; }
        public int PZO_Id_From { get; set; }
        public int PZO_Id_To { get; set; }
    }
}

/*
 * Holds OFF_Id, PCC_Id, PRO_Id and a PZO_Id_From and PZO_Id_To pair, all integers defaulting to
 * zero.
 */
namespace Cyritia.Main.Api.Model.Parameters.Prices
{
    public class PriceGetZoneProductPriceParameter
    {
        public int OFF_Id { get; set; }
        public int PCC_Id { get; set; }
        public int PRO_Id { get; set; }
        public int PZO_Id_From { get; set; }
        public int PZO_Id_To { get; set; }
    }
}

/*
 * Holds OFF_Id, PZC_Id and a PZO_Id_From and PZO_Id_To pair of integer keys.
 */
namespace Cyritia.Main.Api.Model.Parameters.Prices
{
    public class PriceGetTariffParameter
    {
        public int OFF_Id { get; set; }
        public int PZC_Id { get; set; }
        public int PZO_Id_From { get; set; }
        public int PZO_Id_To { get; set; }
    }
}

/*
 * Holds OFF_Id and seven more integer keys, from DEL_Id to RPU_Id; each is a plain int, so an
 * unused key reads as 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Prices
{
    public class PriceGetPricesParameter
    {
        public int OFF_Id { get; set; }
        public int DEL_Id { get; set; }
        public int PAS_Id { get; set; }
        public int PEX_Id { get; set; }
        public int DEX_Id { get; set; }
        public int PIT_Id { get; set; }
        public int DCO_Id { get; set; }
        public int RPU_Id { get; set; }
    }
}

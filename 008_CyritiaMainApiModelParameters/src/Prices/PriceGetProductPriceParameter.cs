/*
 * Holds OFF_Id, PCC_Id and PRO_Id as non-nullable integers defaulting to zero.
 */
namespace Cyritia.Main.Api.Model.Parameters.Prices
{
    public class PriceGetProductPriceParameter
    {
        public int OFF_Id { get; set; }
        public int PCC_Id { get; set; }
        public int PRO_Id { get; set; }
    }
}

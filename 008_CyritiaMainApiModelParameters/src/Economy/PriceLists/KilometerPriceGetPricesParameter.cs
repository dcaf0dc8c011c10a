/*
 * Holds two settable integers, OFF_Id and PCC_Id, which default to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class KilometerPriceGetPricesParameter
    {
        public int OFF_Id { get; set; }
        public int PCC_Id { get; set; }
    }
}

/*
 * Copies one price collection calculation, PCC_Id, into the price list PLI_Id_New.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class PriceListCopySinglePriceCollectionCalculationParameter
    {
        public int OFF_Id { get; set; }
        public int PCC_Id { get; set; }
        public int PLI_Id_New { get; set; }
    }
}

/*
 * Holds two settable integers, OFF_Id and PCC_Id, with no logic.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class MatrixPriceGetPriceCollectionCalculationParameter
    {
        public int OFF_Id { get; set; }
        public int PCC_Id { get; set; }
    }
}

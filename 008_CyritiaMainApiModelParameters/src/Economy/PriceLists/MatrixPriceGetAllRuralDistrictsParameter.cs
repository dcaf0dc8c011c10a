/*
 * Holds OFF_Id and PCC_Id as settable integers with no behaviour.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class MatrixPriceGetAllRuralDistrictsParameter
    {
        public int OFF_Id { get; set; }
        public int PCC_Id { get; set; }
    }
}

/*
 * Carries only OFF_Id, a settable integer that reads 0 when unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class MatrixPriceGetAllMaterialSitesParameter
    {
        public int OFF_Id { get; set; }
    }
}

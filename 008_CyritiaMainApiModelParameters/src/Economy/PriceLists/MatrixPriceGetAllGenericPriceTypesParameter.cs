/*
 * Carries only OFF_Id, a plain integer that defaults to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class MatrixPriceGetAllGenericPriceTypesParameter
    {
        public int OFF_Id { get; set; }
    }
}

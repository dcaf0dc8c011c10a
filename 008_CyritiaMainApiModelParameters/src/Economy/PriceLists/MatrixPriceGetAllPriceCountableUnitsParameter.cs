/*
 * Holds a single settable integer, OFF_Id, and no logic of its own.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class MatrixPriceGetAllPriceCountableUnitsParameter
    {
        public int OFF_Id { get; set; }
    }
}

/*
 * Holds a single settable integer, OFF_Id, that reads 0 if unassigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class MatrixPriceGetAllAddressTypesParameter
    {
        public int OFF_Id { get; set; }
    }
}

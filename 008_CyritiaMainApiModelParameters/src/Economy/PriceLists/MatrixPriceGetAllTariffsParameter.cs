/*
 * Holds two plain integers, OFF_Id and PCC_Id, that read 0 if unassigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class MatrixPriceGetAllTariffsParameter
    {
        public int OFF_Id { get; set; }
        public int PCC_Id { get; set; }
    }
}

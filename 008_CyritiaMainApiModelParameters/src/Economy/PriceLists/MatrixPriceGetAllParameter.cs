/*
 * Holds OFF_Id and PCC_Id, the same shape as the active-conditions holder.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;
public class MatrixPriceGetAllParameter
{
    public int OFF_Id { get; set; }
    public int PCC_Id { get; set; }
}

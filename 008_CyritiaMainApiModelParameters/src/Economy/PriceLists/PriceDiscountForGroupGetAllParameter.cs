/*
 * Holds three ints: OFF_Id, PLI_Id and CUC_Id.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;
public class PriceDiscountForGroupGetAllParameter
{
    public int OFF_Id { get; set; }
    public int PLI_Id { get; set; }
    public int CUC_Id { get; set; }
}

/*
 * OFF_Id is a required int, while PLI_Id, CUC_Id and CUS_Id are nullable and may be left null.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;
public class PriceDiscountGetAllParameter
{
    public int OFF_Id { get; set; }
    public int? PLI_Id { get; set; }
    public int? CUC_Id { get; set; }
    public int? CUS_Id { get; set; }
}

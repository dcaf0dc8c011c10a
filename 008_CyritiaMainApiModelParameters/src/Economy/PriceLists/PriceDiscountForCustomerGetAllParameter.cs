/*
 * Holds three ints: OFF_Id, PLI_Id and CUS_Id.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;
public class PriceDiscountForCustomerGetAllParameter
{
    public int OFF_Id { get; set; }
    public int PLI_Id { get; set; }
    public int CUS_Id { get; set; }
}

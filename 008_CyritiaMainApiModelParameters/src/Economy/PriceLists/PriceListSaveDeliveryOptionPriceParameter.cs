/*
 * Holds four ints, OFF_Id, PLI_Id, DEO_Id and DOP_PCC_Id, each zero by default.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;
public class PriceListSaveDeliveryOptionPriceParameter
{
    public int OFF_Id { get; set; }
    public int PLI_Id { get; set; }
    public int DEO_Id { get; set; }
    public int DOP_PCC_Id { get; set; }
}

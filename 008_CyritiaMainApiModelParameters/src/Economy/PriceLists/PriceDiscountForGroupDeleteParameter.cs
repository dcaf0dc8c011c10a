/*
 * Holds OFF_Id and PDI_Id, the same shape as the customer delete holder.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;
public class PriceDiscountForGroupDeleteParameter
{
    public int OFF_Id { get; set; }
    public int PDI_Id { get; set; }
}

/*
 * Holds OFF_Id and PDI_Id as settable ints only.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;
public class PriceDiscountForCustomerDeleteParameter
{
    public int OFF_Id { get; set; }
    public int PDI_Id { get; set; }
}

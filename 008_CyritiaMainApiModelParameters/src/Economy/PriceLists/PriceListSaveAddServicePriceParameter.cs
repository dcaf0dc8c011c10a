/*
 * Carries four int ids, a nullable PAP_Price, an included-quantity decimal and three boolean
 * switches that default to false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;
public class PriceListSaveAddServicePriceParameter
{
    public int OFF_Id { get; set; }
    public int PLI_Id { get; set; }
    public int PAT_Id { get; set; }
    public int PAP_RPC_Id { get; set; }

    /// <summary>
    /// Nullable, unlike PAP_IncludedQuantity, so an absent price can be expressed as null instead
    /// of zero.
    /// </summary>
    public decimal? PAP_Price { get; set; }
    public decimal PAP_IncludedQuantity { get; set; }
    public bool PAP_NoFuelExtra { get; set; }
    public bool PAP_NoCurrencyExtra { get; set; }
    public bool PAP_ExemptFromDiscount { get; set; }
}

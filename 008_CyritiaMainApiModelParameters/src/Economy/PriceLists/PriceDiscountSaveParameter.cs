/*
 * Wraps a single PriceDiscount list, which is null until the caller assigns it.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;
public class PriceDiscountSaveParameter
{
    public List<Cyritia.Main.Model.PriceDiscount> models { get; set; }
}

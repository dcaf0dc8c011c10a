/*
 * Holds only an int OFF_Id, which is zero when left unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;
public class AdjustPricesGetAdjustPriceRowsParameter
{
    public int OFF_Id { get; set; }
}

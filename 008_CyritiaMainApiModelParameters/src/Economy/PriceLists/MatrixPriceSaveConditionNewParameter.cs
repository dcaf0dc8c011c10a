/*
 * Wraps one list of ActivePriceCondition models, null until assigned, and has no OFF_Id.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;
public class MatrixPriceSaveConditionNewParameter
{
    public List<Cyritia.Main.Model.ActivePriceCondition> models { get; set; }
}

/*
 * Carries income, cost and resource-value amounts plus a valid-price flag as plain properties;
 * nothing here loads or computes them.
 */
namespace Cyritia.Main.Model;


public class ResourceCreditingUnitLookupValues : ModelBase
{
    #region Properties

    public int RCU_Id { get; set; }
    public decimal RCU_Income { get; set; }
    public decimal RCU_IndirectIncome { get; set; }
    public decimal RCU_Cost { get; set; }
    public decimal RCU_IndirectCost { get; set; }
    public decimal RCU_CostFuelExtra { get; set; }
    public decimal RCU_CostCurrencyExtra { get; set; }
    public decimal RCU_ResourceValue { get; set; }
    public decimal RCU_ResourceValueFuelExtra { get; set; }
    public decimal RCU_ResourceValueCurrencyExtra { get; set; }
    /// <summary>
    /// The constructor sets nothing, so this starts false and every amount starts at 0.
    /// </summary>
    public bool RCU_HasValidPrice { get; set; }

    #endregion

    #region Constructor

    public ResourceCreditingUnitLookupValues()
    {
    }

    #endregion    
}

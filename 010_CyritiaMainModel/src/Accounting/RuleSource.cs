using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Model.Accounting;

/// <summary>
/// Indicates which raw data source was used to determine the account via an accounting rule.
/// </summary>
public enum RuleSource
{
    /// <summary>
    /// None is the default value, so an item whose id was never set through a rule reports None.
    /// </summary>
    None,

    // ── Regular rules ──
    Sales,
    Internal,
    SalesFuelExtra,
    InternalFuelExtra,
    SalesCurrencyExtra,
    InternalCurrencyExtra,
    DirectExpense,

    // ── Cost rules ──
    Cost,
    CostFuelExtra,
    CostCurrencyExtra,

    // ── Reverse rules ──
    InternalReverse,

    // ── Difference rules ──
    SalesDiff,
    InternalDiff,
    InternalReverseDiff,
    InternalReverseFuelExtra,
    InternalReverseCurrencyExtra,

    // ── Virtual rules ──
    VirtualOrpCommission,

    // ── Virtual tax rules ──
    VirtualTaxSales,
    VirtualTaxDiff,
    VirtualTaxCost,
    VirtualTaxCommission,
    VirtualTaxSalesTax,
    VirtualTaxCostTax,
    Default,
}

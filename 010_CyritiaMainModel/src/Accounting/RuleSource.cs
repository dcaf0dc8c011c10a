/*
 * Enumerates the data sources from which an accounting rule can take an account. TransactionItem
 * stores one of these values next to the account id and each of EU1_Id to EU5_Id, together with
 * the AccountingRule, whenever its Set… methods run.
 */
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Model.Accounting;

/// <summary>
/// Indicates which raw data source was used to determine the account via an accounting rule.
/// </summary>
public enum RuleSource
{
    /// <summary>
    /// None is the first member and has no explicit value, so it is 0 and the default. Any
    /// RuleSourceFor_… property on TransactionItem reads None until its Set… method assigns a
    /// source.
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
    /// <summary>
    /// The members from here on have no group heading. Every member's value is implicit, so
    /// inserting a member anywhere shifts the number of each later member, which matters wherever
    /// the number is stored or compared.
    /// </summary>
    Default,
    InternalDeliveryReverse,
    InternalDelivery,
    Account,
    FuelExtra,
    FuelDiff,
    CurrencyExtra,
    CurrencyDiff,
    FuelDiff_Internal,
    FuelDiff_Internal_Reverse,
    Cyritia,
    ResourceCommission,
    FuelExtra_Internal,
    CurrencyExtra_Internal,
    DriverDirectExpense_Internal,
    Diff_Internal,
    Diff_Internal_Reverse,
    FuelExtra_Internal_Reverse,
    CurrencyExtra_Internal_Reverse,
    CrewExpenseReport_Commission,
    CrewExpenseReport_SalesTax,
    CrewExpenseReport_CostTax,
    Normal,
    DriverDirectExpense,
    CreditingUnit,
    CrewExpenseReport,
    TaxLevel,
    TaxLevel2,
    TaxLevel3,
    TaxLevel4,
    Diff,
    AdjustmentInternal,
    AdjustmentInternalReverse,
    AdjustmentAccount,
    AdjustmentCost,
    CurrencyAdjustmentInternal,
    CurrencyAdjustmentInternalReverse,
    CurrencyAdjustmentAccount,
    CurrencyAdjustmentCost,
}

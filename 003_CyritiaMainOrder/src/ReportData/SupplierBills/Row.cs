/*
 * Wraps one supplier-bill row from the model and derives report figures from it. The id and
 * standard-amount properties read and write straight through to the wrapped model. The price,
 * resource value, commission, tax and share figures are recomputed on every read from the Prices
 * list and the attached Header. Most sums count only prices for which
 * Header.CheckFuelExtraPriceIncluded returns true, while the "ExcludingFuelExtra" and "FuelExtra"
 * sums split prices by type instead. Customer-currency amounts come from dividing standard amounts
 * by CurrencyRate; callers must set Header and fill Prices before reading derived values.
 */
using Cyritia.Main.Model.ReportData.SupplierBills;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.ReportData.SupplierBills.Lists;

namespace Cyritia.Main.Order.ReportData.SupplierBills;

public class Row : IKeyProvider
{
    #region protected fields

    /// <summary>
    /// The id and standard-amount properties read and write this model, and the row keeps no copies
    /// of those values.
    /// </summary>
    protected readonly Cyritia.Main.Model.ReportData.SupplierBills.HeaderRow _model;

    #endregion protected fields

    #region public fields

    /// <summary>
    /// Must be assigned before reading the price, tax, commission, actual-value and ShipmentKey
    /// members, which dereference it directly; only SBI_CUR_Id and OFF_CUR_Id fall back to 0 when
    /// it is null.
    /// </summary>
    public Header Header;
    public Employee Employee;
    public Vehicle Vehicle;

    #endregion public fields

    #region public properties

    /// <summary>
    /// Pass-through accessors: the Key built in the constructor is not refreshed when OFF_Id or
    /// SBR_Id is set later.
    /// </summary>
    public int OFF_Id { get => _model.OFF_Id; set => _model.OFF_Id = value; }
    public int SBI_Id { get => _model.SBI_Id; set => _model.SBI_Id = value; }
    public int SBR_Id { get => _model.SBR_Id; set => _model.SBR_Id = value; }
    public int SBR_RCU_OFF_Id { get => _model.SBR_RCU_OFF_Id; set => _model.SBR_RCU_OFF_Id = value; }
    public int SBR_RCU_Id { get => _model.SBR_RCU_Id; set => _model.SBR_RCU_Id = value; }
    public int RCU_EMP_Id { get => _model.RCU_EMP_Id; set => _model.RCU_EMP_Id = value; }
    public int RCU_VHC_Id { get => _model.RCU_VHC_Id; set => _model.RCU_VHC_Id = value; }
    public int RCU_SCO_Id { get => _model.RCU_SCO_Id; set => _model.RCU_SCO_Id = value; }
    public int RCU_DEL_Id { get => _model.RCU_DEL_Id; set => _model.RCU_DEL_Id = value; }
    public int RCU_SHI_Id { get => _model.RCU_SHI_Id; set => _model.RCU_SHI_Id = value; }
    public int RCU_PAS_Id { get => _model.RCU_PAS_Id; set => _model.RCU_PAS_Id = value; }
    public int RCU_PIT_Id { get => _model.RCU_PIT_Id; set => _model.RCU_PIT_Id = value; }
    public int RCU_ADR_Id { get => _model.RCU_ADR_Id; set => _model.RCU_ADR_Id = value; }

    /// <summary>
    /// Stored in standard currency; the matching unsuffixed and _Customer properties further down
    /// convert them.
    /// </summary>
    public decimal RCU_CreditPart { get => _model.RCU_CreditPart; set => _model.RCU_CreditPart = value; }
    public decimal SBR_InvoicedAmount_Standard { get => _model.SBR_InvoicedAmount_Standard; set => _model.SBR_InvoicedAmount_Standard = value; }
    public decimal RCU_ResourceValue_Standard { get => _model.RCU_ResourceValue_Standard; set => _model.RCU_ResourceValue_Standard = value; }
    public decimal RCU_ResourceValueFuelExtra_Standard { get => _model.RCU_ResourceValueFuelExtra_Standard; set => _model.RCU_ResourceValueFuelExtra_Standard = value; }
    public decimal RCU_ResourceValueCurrencyExtra_Standard { get => _model.RCU_ResourceValueCurrencyExtra_Standard; set => _model.RCU_ResourceValueCurrencyExtra_Standard = value; }

    public int SBI_CUR_Id => Header?.SBI_CUR_Id ?? 0;
    public int OFF_CUR_Id => Header?.OFF_CUR_Id ?? 0;
    /// <summary>
    /// Ratio of the standard to the customer price sums, e.g. Price_Standard 110 and Price_Customer
    /// 100 give 1.1. It falls back to 1 when the customer sum is 0; when the standard sum is 0 and
    /// the customer sum is not, the rate is 0 and the _Customer conversions below throw
    /// DivideByZeroException.
    /// </summary>
    public decimal CurrencyRate => Price_Customer != 0 ? Price_Standard / Price_Customer : 1;

    /// <summary>
    /// Unsuffixed names forward to the customer-currency value, which divides by CurrencyRate: an
    /// invoiced standard amount of 220 at rate 1.1 reads as 200.
    /// </summary>
    public decimal SBR_InvoicedAmount => SBR_InvoicedAmount_Customer;
    public decimal SBR_InvoicedAmount_Customer => SBR_InvoicedAmount_Standard / CurrencyRate;

    public decimal RCU_ResourceValue => RCU_ResourceValue_Customer;
    public decimal RCU_ResourceValue_Customer => RCU_ResourceValue_Standard / CurrencyRate;

    public decimal RCU_ResourceValueFuelExtra => RCU_ResourceValueFuelExtra_Customer;
    public decimal RCU_ResourceValueFuelExtra_Customer => RCU_ResourceValueFuelExtra_Standard / CurrencyRate;

    public decimal RCU_ResourceValueCurrencyExtra => RCU_ResourceValueCurrencyExtra_Customer;
    public decimal RCU_ResourceValueCurrencyExtra_Customer => RCU_ResourceValueCurrencyExtra_Standard / CurrencyRate;

    public string TaxCodes
    {
        get
        {
            // Collects distinct codes in first-seen order, then sorts them so the joined text does
            // not depend on the order of Prices; no prices gives "".
            var taxCodes = new List<string>();
            foreach (var price in Prices)
            {
                if (!taxCodes.Contains(price.TAX_Code))
                    taxCodes.Add(price.TAX_Code);
            }
            if (taxCodes.Count == 0)
                return "";
            taxCodes.Sort();
            return string.Join(",", taxCodes);
        }
    }

    /// <summary>
    /// Like the other unsuffixed figures, Price returns the customer-currency sum.
    /// </summary>
    public decimal Price => Price_Customer;

    public decimal Price_Standard
    {
        get
        {
            // Sums only prices the header accepts through CheckFuelExtraPriceIncluded; the
            // customer, resource-value and tax variants below use the same filter, so their totals
            // cover the same prices.
            decimal result = 0;
            foreach (var price in Prices)
            {
                if (Header.CheckFuelExtraPriceIncluded(price))
                    result += price.PRI_Price_Standard;
            }
            return result;
        }
    }

    public decimal Price_Customer
    {
        get
        {
            decimal result = 0;
            foreach (var price in Prices)
            {
                if (Header.CheckFuelExtraPriceIncluded(price))
                    result += price.PRI_Price_Customer;
            }
            return result;
        }
    }

    public decimal PriceExcludingFuelExtra => PriceExcludingFuelExtra_Customer;

    /// <summary>
    /// Unlike Price_Standard, this ignores the header and drops the FuelSurcharge and
    /// DieselCorrectionExtra types, so it plus FuelExtraStandard equals the total of all prices.
    /// </summary>
    public decimal PriceExcludingFuelExtra_Standard
    {
        get
        {
            decimal result = 0;
            foreach (var price in Prices)
                if (price.PRI_PPT_Id != PPT_PricePriceType.FuelSurcharge && price.PRI_PPT_Id != PPT_PricePriceType.DieselCorrectionExtra)
                    result += price.PRI_Price_Standard;
            return result;
        }
    }

    public decimal PriceExcludingFuelExtra_Customer
    {
        get
        {
            decimal result = 0;
            foreach (var price in Prices)
                if (price.PRI_PPT_Id != PPT_PricePriceType.FuelSurcharge && price.PRI_PPT_Id != PPT_PricePriceType.DieselCorrectionExtra)
                    result += price.PRI_Price_Customer;
            return result;
        }
    }

    public decimal ResourceValue => ResourceValue_Customer;

    /// <summary>
    /// Resource-value counterpart of Price_Standard with the same header filter; CommissionStandard
    /// and CommissionShare are built on it.
    /// </summary>
    public decimal ResourceValue_Standard
    {
        get
        {
            decimal result = 0;
            foreach (var price in Prices)
            {
                if (Header.CheckFuelExtraPriceIncluded(price))
                    result += price.PRI_ResourceValue_Standard;
            }
            return result;
        }
    }

    public decimal ResourceValue_Customer
    {
        get
        {
            decimal result = 0;
            foreach (var price in Prices)
            {
                if (Header.CheckFuelExtraPriceIncluded(price))
                    result += price.PRI_ResourceValue_Customer;
            }
            return result;
        }
    }

    public decimal ResourceValueExcludingFuelExtra => ResourceValueExcludingFuelExtra_Customer;

    /// <summary>
    /// Same type-based exclusion as PriceExcludingFuelExtra_Standard, applied to resource values.
    /// </summary>
    public decimal ResourceValueExcludingFuelExtra_Standard
    {
        get
        {
            decimal result = 0;
            foreach (var price in Prices)
                if (price.PRI_PPT_Id != PPT_PricePriceType.FuelSurcharge && price.PRI_PPT_Id != PPT_PricePriceType.DieselCorrectionExtra)
                    result += price.PRI_ResourceValue_Standard;
            return result;
        }
    }

    public decimal ResourceValueExcludingFuelExtra_Customer
    {
        get
        {
            decimal result = 0;
            foreach (var price in Prices)
                if (price.PRI_PPT_Id != PPT_PricePriceType.FuelSurcharge && price.PRI_PPT_Id != PPT_PricePriceType.DieselCorrectionExtra)
                    result += price.PRI_ResourceValue_Customer;
            return result;
        }
    }

    public decimal ActualResourceValue => ActualResourceValue_Customer;

    /// <summary>
    /// Starts from the stored resource value and removes each extra the header says supplier-bill
    /// prices do not include: 1000 with fuel extra 50 and currency extra 20 gives 930 when both
    /// flags are false, 980 when only the fuel flag is true.
    /// </summary>
    public decimal ActualResourceValue_Standard
    {
        get
        {
            var result = RCU_ResourceValue_Standard;
            if (!Header.OFF_SupplierBillPricesIncludeFuelExtra)
                result -= RCU_ResourceValueFuelExtra_Standard;
            if (!Header.OFF_SupplierBillPricesIncludeCurrencyExtra)
                result -= RCU_ResourceValueCurrencyExtra_Standard;
            return result;
        }
    }

    /// <summary>
    /// Same steps as the standard version, but each operand has already been divided by
    /// CurrencyRate.
    /// </summary>
    public decimal ActualResourceValue_Customer
    {
        get
        {
            var result = RCU_ResourceValue_Customer;
            if (!Header.OFF_SupplierBillPricesIncludeFuelExtra)
                result -= RCU_ResourceValueFuelExtra_Customer;
            if (!Header.OFF_SupplierBillPricesIncludeCurrencyExtra)
                result -= RCU_ResourceValueCurrencyExtra_Customer;
            return result;
        }
    }

    /// <summary>
    /// Always removes the fuel extra whatever the header flags say, and never removes the currency
    /// extra.
    /// </summary>
    public decimal ActualResourceValueExcludingFuelExtra_Standard => RCU_ResourceValue_Standard - RCU_ResourceValueFuelExtra_Standard;
    public decimal ActualResourceValueExcludingFuelExtra_Customer => RCU_ResourceValue_Customer - RCU_ResourceValueFuelExtra_Customer;

    public decimal ActualResourceValueExcludingFuelExtra => ActualResourceValueExcludingFuelExtra_Customer;

    public decimal FuelExtra => FuelExtraCustomer;

    /// <summary>
    /// Sums only the two fuel price types without the header filter, the complement of
    /// PriceExcludingFuelExtra_Standard.
    /// </summary>
    public decimal FuelExtraStandard
    {
        get
        {
            decimal result = 0;
            foreach (var price in Prices)
                if (price.PRI_PPT_Id == PPT_PricePriceType.DieselCorrectionExtra || price.PRI_PPT_Id == PPT_PricePriceType.FuelSurcharge)
                    result += price.PRI_Price_Standard;
            return result;
        }
    }

    public decimal FuelExtraCustomer
    {
        get
        {
            decimal result = 0;
            foreach (var price in Prices)
                if (price.PRI_PPT_Id == PPT_PricePriceType.DieselCorrectionExtra || price.PRI_PPT_Id == PPT_PricePriceType.FuelSurcharge)
                    result += price.PRI_Price_Customer;
            return result;
        }
    }

    public decimal Commission => CommissionCustomer;
    /// <summary>
    /// Resource value minus price over the same header-filtered prices: a resource value of 1000
    /// and a price of 800 give 200.
    /// </summary>
    public decimal CommissionCustomer => ResourceValue_Customer - Price_Customer;
    public decimal CommissionStandard => ResourceValue_Standard - Price_Standard;

    /// <summary>
    /// Computed in standard currency, so with the figures above 200 / 1000 gives 0.2; returns 0
    /// instead of dividing when the resource value is 0.
    /// </summary>
    public decimal CommissionShare
    {
        get
        {
            if (ResourceValue_Standard == 0)
                return 0;
            return CommissionStandard / ResourceValue_Standard;
        }
    }

    /// <summary>
    /// Measured against ActualResourceValue, so excluded extras lower the commission while the
    /// price stays header-filtered.
    /// </summary>
    public decimal ActualCommission => ActualCommission_Customer;
    public decimal ActualCommission_Standard => ActualResourceValue_Standard - Price_Standard;
    public decimal ActualCommission_Customer => ActualResourceValue_Customer - Price_Customer;

    /// <summary>
    /// Returns 0 when the actual resource value is 0, for example when the removed extras equal the
    /// whole stored value.
    /// </summary>
    public decimal ActualCommissionShare
    {
        get
        {
            if (ActualResourceValue_Standard == 0)
                return 0;
            return ActualCommission_Standard / ActualResourceValue_Standard;
        }
    }

    public decimal Tax => Tax_Customer;

    /// <summary>
    /// Adds the tax amounts stored on the header-filtered prices.
    /// </summary>
    public decimal Tax_Standard
    {
        get
        {
            decimal result = 0;
            foreach (var price in Prices)
            {
                if (Header.CheckFuelExtraPriceIncluded(price))
                    result += price.PRI_Tax_Standard;
            }
            return result;
        }
    }

    public decimal Tax_Customer
    {
        get
        {
            decimal result = 0;
            foreach (var price in Prices)
            {
                if (Header.CheckFuelExtraPriceIncluded(price))
                    result += price.PRI_Tax_Customer;
            }
            return result;
        }
    }

    public decimal CalculatedResourceValueTax => CalculatedResourceValueTaxCustomer;

    /// <summary>
    /// Recomputes tax as rate times resource value per price instead of reading stored tax: rate
    /// 0.25 on a resource value of 400 adds 100.
    /// </summary>
    public decimal CalculatedResourceValueTaxStandard
    {
        get
        {
            decimal result = 0;
            foreach (var price in Prices)
            {
                if (Header.CheckFuelExtraPriceIncluded(price))
                    result += price.PRI_TaxRate * price.PRI_ResourceValue_Standard;
            }
            return result;
        }

    }

    public decimal CalculatedResourceValueTaxCustomer
    {
        get
        {
            decimal result = 0;
            foreach (var price in Prices)
            {
                if (Header.CheckFuelExtraPriceIncluded(price))
                    result += price.PRI_TaxRate * price.PRI_ResourceValue_Customer;
            }
            return result;
        }
    }

    /// <summary>
    /// Price's part of the invoiced amount in standard currency, e.g. 800 of 1000 gives 0.8; null
    /// rather than 0 when the invoiced amount is 0, unlike the commission shares.
    /// </summary>
    public decimal? Share
    {
        get
        {
            if (SBR_InvoicedAmount_Standard == 0)
                return null;
            return Price_Standard / SBR_InvoicedAmount_Standard;
        }
    }

    /// <summary>
    /// Divides by ActualResourceValue_Standard instead of the invoiced amount, and is null when
    /// that value is 0.
    /// </summary>
    public decimal? ActualShare
    {
        get
        {
            if (ActualResourceValue_Standard == 0)
                return null;
            return Price_Standard / ActualResourceValue_Standard;
        }
    }

    /// <summary>
    /// Uses the type-based price without fuel surcharge and diesel correction, over the same
    /// invoiced amount.
    /// </summary>
    public decimal? ShareExcludingFuelExtra
    {
        get
        {
            if (SBR_InvoicedAmount_Standard == 0)
                return null;
            return PriceExcludingFuelExtra_Standard / SBR_InvoicedAmount_Standard;
        }
    }

    public ShipmentKey ShipmentKey
    {
        get
        {
            // Built on first read and then kept, so later changes to the ids or Header do not
            // alter it; Header must be set by that first read because GetResourceOfficeMRT is
            // called on it.
            if (_shipmentKeyIsInitialized == false)
            {
                _shipmentKey = new ShipmentKey(SBR_RCU_OFF_Id, RCU_SHI_Id, OFF_Id, RCU_EMP_Id, RCU_VHC_Id, RCU_SCO_Id,
                    Header.GetResourceOfficeMRT(SBR_RCU_OFF_Id));
                _shipmentKeyIsInitialized = true;
            }
            return _shipmentKey;
        }
    }

    public string TaxCode
    {
        get
        {
            // Returns the first price's code only, or "" when there are no prices; TaxCodes lists
            // all distinct codes.
            foreach (var price in Prices)
                return price.TAX_Code;
            return "";
        }
    }

    #endregion public properties

    #region Read / write
    /// <summary>
    /// Public and mutable; every derived sum rereads it, so adding or removing prices changes the
    /// results at once, except an already built ShipmentKey.
    /// </summary>
    public List<PriceObject> Prices = [];
    #endregion Read / write

    #region Private fields

    private ShipmentKey _shipmentKey;
    private bool _shipmentKeyIsInitialized;
    #endregion Private fields

    #region Constructor

    public Row(Cyritia.Main.Model.ReportData.SupplierBills.HeaderRow model)
    {
        _model = model;
        // Taken from OFF_Id and SBR_Id as read from the model at this point; an object initializer
        // can replace it because the property is init-only.
        Key = new Key(OFF_Id, SBR_Id);
    }

    #endregion Constructor

    public Key Key { get; init; }
}

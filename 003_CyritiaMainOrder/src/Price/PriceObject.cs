/*
 * Wraps one stored price row together with the working values that the pricing steps pass between
 * them. Every PRI_ property reads and writes the wrapped model directly, so the instance handed
 * out by Model always shows the current values, while the GUID and tmp_ values live only on this
 * object. Amounts are first set in the price-list currency: FillPricelistTaxData works out the
 * price-list tax, and FillNonPriceListCurrencies then derives the standard and customer amounts
 * from the price-list ones and rounds them, so the tax must be filled before the conversion. Copy
 * clones the model through the factory and carries the working values over one by one, and
 * HandleIdAfterSave keeps PRI_Id in step with the outcome of a save.
 */
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Utility;
using NodaTime;

namespace Cyritia.Main.Order.Price
{
    /// <summary>
    /// One price row of an order (Model.Order.Price) as the pricing engine builds it: the stored
    /// PRI_ columns plus the tmp_ values the calculation passes between its steps. Amounts are
    /// calculated in the price-list currency and converted to the standard and customer currencies.
    /// </summary>
    public class PriceObject
    {
        /// <summary>
        /// Builds the new PriceObject around the cloned model in Copy.
        /// </summary>
        private readonly IPriceObjectFactory _priceObjectFactory;
        /// <summary>
        /// Receives the warnings logged when a tax rate or a currency rate cannot be found.
        /// </summary>
        private readonly ICyritiaLogger _cyritiaLogger;
        /// <summary>
        /// Supplies customers, tax rates, price lists, offices and currencies; every lookup here
        /// passes the row's OFF_Id.
        /// </summary>
        private readonly ICache _cache;
        /// <summary>
        /// The row as stored; it is never null because the constructor creates an empty one when
        /// none is given.
        /// </summary>
        private readonly Cyritia.Main.Model.Order.Price _model;

        public PriceObject(IPriceObjectFactory priceObjectFactory, ICyritiaLogger cyritiaLogger, ICache cache, Cyritia.Main.Model.Order.Price model = null)
        {
            _priceObjectFactory = priceObjectFactory;
            _cyritiaLogger = cyritiaLogger;
            _cache = cache;
            // With no model a blank row is created, so every property can be read at once; a model
            // that is passed in is kept by reference, so changes made through this object show in
            // it.
            _model = model ?? new Cyritia.Main.Model.Order.Price();
        }

        /// <summary>
        /// Returns the same instance that the properties write to, so changes made through either
        /// side are seen by the other.
        /// </summary>
        public Cyritia.Main.Model.Order.Price Model => _model;

        #region stored values
        public int OFF_Id { get => _model.OFF_Id; set => _model.OFF_Id = value; }
        public int PRI_Id { get => _model.PRI_Id; set => _model.PRI_Id = value; }
        /// <summary>
        /// The enum properties cast the stored int both ways; an int with no matching member still
        /// passes through unchanged.
        /// </summary>
        public PTY_PriceType PRI_PTY_Id { get => (PTY_PriceType)_model.PRI_PTY_Id; set => _model.PRI_PTY_Id = (int)value; }
        public int PRI_PLI_Id { get => _model.PRI_PLI_Id; set => _model.PRI_PLI_Id = value; }
        public int PRI_DEL_Id { get => _model.PRI_DEL_Id; set => _model.PRI_DEL_Id = value; }
        public int PRI_ADR_Id { get => _model.PRI_ADR_Id; set => _model.PRI_ADR_Id = value; }
        public int PRI_HUB_Id { get => _model.PRI_HUB_Id; set => _model.PRI_HUB_Id = value; }
        public int PRI_SHI_Id { get => _model.PRI_SHI_Id; set => _model.PRI_SHI_Id = value; }
        public int PRI_PAS_Id { get => _model.PRI_PAS_Id; set => _model.PRI_PAS_Id = value; }
        public int PRI_PEX_Id { get => _model.PRI_PEX_Id; set => _model.PRI_PEX_Id = value; }
        public int PRI_DEX_Id { get => _model.PRI_DEX_Id; set => _model.PRI_DEX_Id = value; }
        public int PRI_PIT_Id { get => _model.PRI_PIT_Id; set => _model.PRI_PIT_Id = value; }
        public int PRI_DPR_Id { get => _model.PRI_DPR_Id; set => _model.PRI_DPR_Id = value; }
        public int PRI_DCO_Id { get => _model.PRI_DCO_Id; set => _model.PRI_DCO_Id = value; }
        public int PRI_RPU_Id { get => _model.PRI_RPU_Id; set => _model.PRI_RPU_Id = value; }
        public int PRI_INR_Id { get => _model.PRI_INR_Id; set => _model.PRI_INR_Id = value; }
        public int PRI_RCU_Id { get => _model.PRI_RCU_Id; set => _model.PRI_RCU_Id = value; }
        public int PRI_PCC_Id { get => _model.PRI_PCC_Id; set => _model.PRI_PCC_Id = value; }
        public PMO_PriceMode PRI_PMO_Id { get => (PMO_PriceMode)_model.PRI_PMO_Id; set => _model.PRI_PMO_Id = (int)value; }
        public PPT_PricePriceType PRI_PPT_Id { get => (PPT_PricePriceType)_model.PRI_PPT_Id; set => _model.PRI_PPT_Id = (int)value; }
        public int PRI_USR_Id { get => _model.PRI_USR_Id; set => _model.PRI_USR_Id = value; }
        public int PRI_CUR_Id_Pricelist { get => _model.PRI_CUR_Id_Pricelist; set => _model.PRI_CUR_Id_Pricelist = value; }
        public int PRI_CUR_Id_Standard { get => _model.PRI_CUR_Id_Standard; set => _model.PRI_CUR_Id_Standard = value; }
        public int PRI_CUR_Id_Customer { get => _model.PRI_CUR_Id_Customer; set => _model.PRI_CUR_Id_Customer = value; }
        public int PRI_TAX_Id { get => _model.PRI_TAX_Id; set => _model.PRI_TAX_Id = value; }
        public RPC_ResourcePriceCopyMode PRI_RPC_Id { get => (RPC_ResourcePriceCopyMode)_model.PRI_RPC_Id; set => _model.PRI_RPC_Id = (int)value; }
        public string PRI_UnitName { get => _model.PRI_UnitName; set => _model.PRI_UnitName = value; }
        public decimal? PRI_UnitQuantity { get => _model.PRI_UnitQuantity; set => _model.PRI_UnitQuantity = value; }
        public decimal PRI_PFactorOffTime { get => _model.PRI_PFactorOffTime; set => _model.PRI_PFactorOffTime = value; }
        public decimal PRI_FuelExtraRate { get => _model.PRI_FuelExtraRate; set => _model.PRI_FuelExtraRate = value; }
        public decimal PRI_CurrencyExtraRate { get => _model.PRI_CurrencyExtraRate; set => _model.PRI_CurrencyExtraRate = value; }
        public decimal PRI_TaxRate { get => _model.PRI_TaxRate; set => _model.PRI_TaxRate = value; }
        /// <summary>
        /// The nullable amounts stay null when AdjustAmountsByFactor or FillNonPriceListCurrencies
        /// multiply them; only amounts that are set are scaled.
        /// </summary>
        public decimal? PRI_UnitPrice_Pricelist { get => _model.PRI_UnitPrice_Pricelist; set => _model.PRI_UnitPrice_Pricelist = value; }
        public decimal PRI_Price_Pricelist { get => _model.PRI_Price_Pricelist; set => _model.PRI_Price_Pricelist = value; }
        public decimal PRI_Tax_Pricelist { get => _model.PRI_Tax_Pricelist; set => _model.PRI_Tax_Pricelist = value; }
        public decimal PRI_Charity_Pricelist { get => _model.PRI_Charity_Pricelist; set => _model.PRI_Charity_Pricelist = value; }
        public decimal PRI_KickBack_Pricelist { get => _model.PRI_KickBack_Pricelist; set => _model.PRI_KickBack_Pricelist = value; }
        public decimal PRI_Discount_Pricelist { get => _model.PRI_Discount_Pricelist; set => _model.PRI_Discount_Pricelist = value; }
        public decimal? PRI_UnitPriceResource_Pricelist { get => _model.PRI_UnitPriceResource_Pricelist; set => _model.PRI_UnitPriceResource_Pricelist = value; }
        /// <summary>
        /// Setting it marks the resource value as given by the price row itself.
        /// </summary>
        public decimal PRI_ResourceValue_Pricelist { get => _model.PRI_ResourceValue_Pricelist; set { _model.PRI_ResourceValue_Pricelist = value; ResourceValueExplicitlySet = true; } }
        public decimal? PRI_UnitPrice_Standard { get => _model.PRI_UnitPrice_Standard; set => _model.PRI_UnitPrice_Standard = value; }
        public decimal PRI_Price_Standard { get => _model.PRI_Price_Standard; set => _model.PRI_Price_Standard = value; }
        public decimal PRI_Tax_Standard { get => _model.PRI_Tax_Standard; set => _model.PRI_Tax_Standard = value; }
        public decimal PRI_Charity_Standard { get => _model.PRI_Charity_Standard; set => _model.PRI_Charity_Standard = value; }
        public decimal PRI_KickBack_Standard { get => _model.PRI_KickBack_Standard; set => _model.PRI_KickBack_Standard = value; }
        public decimal PRI_Discount_Standard { get => _model.PRI_Discount_Standard; set => _model.PRI_Discount_Standard = value; }
        public decimal? PRI_UnitPriceResource_Standard { get => _model.PRI_UnitPriceResource_Standard; set => _model.PRI_UnitPriceResource_Standard = value; }
        public decimal PRI_ResourceValue_Standard { get => _model.PRI_ResourceValue_Standard; set => _model.PRI_ResourceValue_Standard = value; }
        public decimal? PRI_UnitPrice_Customer { get => _model.PRI_UnitPrice_Customer; set => _model.PRI_UnitPrice_Customer = value; }
        public decimal PRI_Price_Customer { get => _model.PRI_Price_Customer; set => _model.PRI_Price_Customer = value; }
        public decimal PRI_Tax_Customer { get => _model.PRI_Tax_Customer; set => _model.PRI_Tax_Customer = value; }
        public decimal PRI_Charity_Customer { get => _model.PRI_Charity_Customer; set => _model.PRI_Charity_Customer = value; }
        public decimal PRI_KickBack_Customer { get => _model.PRI_KickBack_Customer; set => _model.PRI_KickBack_Customer = value; }
        public decimal PRI_Discount_Customer { get => _model.PRI_Discount_Customer; set => _model.PRI_Discount_Customer = value; }
        public decimal? PRI_UnitPriceResource_Customer { get => _model.PRI_UnitPriceResource_Customer; set => _model.PRI_UnitPriceResource_Customer = value; }
        public decimal PRI_ResourceValue_Customer { get => _model.PRI_ResourceValue_Customer; set => _model.PRI_ResourceValue_Customer = value; }
        public DateTime PRI_CreateDate { get => _model.PRI_CreateDate; set => _model.PRI_CreateDate = value; }
        public LocalDate PRI_CurrencyDate { get => _model.PRI_CurrencyDate; set => _model.PRI_CurrencyDate = value; }
        public bool PRI_NoFuelExtra { get => _model.PRI_NoFuelExtra; set => _model.PRI_NoFuelExtra = value; }
        public bool PRI_NoCurrencyExtra { get => _model.PRI_NoCurrencyExtra; set => _model.PRI_NoCurrencyExtra = value; }
        #endregion

        #region calculation values
        /// <summary>
        /// tmpGuid of the order part (address, shipment, service, expense, price item) the row belongs to.
        /// </summary>
        public string targetGUID { get; set; }
        /// <summary>
        /// tmpGuid of the delivery product the row was calculated for.
        /// </summary>
        public string dprGUID { get; set; }
        /// <summary>
        /// Holds the same id as PRI_PCC_Id; ApplyPriceCollectionCalculationInformation sets both
        /// from one calculation.
        /// </summary>
        public int tmp_PCC_Id { get; set; }
        public STY_ShipmentType tmp_STY_Id { get; set; }
        public bool tmp_ExemptFromDiscount { get; set; }
        public bool tmp_ExemptFromDiscountResource { get; set; }
        /// <summary>
        /// Neither flag is part of the model, so Copy has to carry them over itself.
        /// </summary>
        public bool tmp_DiscountApplied { get; set; }
        public bool tmp_DiscountFactorApplied { get; set; }
        /// <summary>
        /// Price limits taken from the price collection calculation; the resource value limits
        /// below are not set by ApplyPriceCollectionCalculationInformation.
        /// </summary>
        public decimal? tmp_MinimumPrice { get; set; }
        public decimal? tmp_MaximumPrice { get; set; }
        public decimal? tmp_MinimumResourceValue { get; set; }
        public decimal? tmp_MaximumResourceValue { get; set; }
        /// <summary>
        /// Becomes true only through the PRI_ResourceValue_Pricelist setter; scaling and rounding
        /// write the model field directly and leave it as it is, and a NewNoPrice copy clears it.
        /// </summary>
        public bool ResourceValueExplicitlySet { get; private set; }
        internal ReferencePricingUnit ReferencePricingUnit { get; set; }
        /// <summary>
        /// Where the tax id came from, for showing.
        /// </summary>
        public string TaxSource { get; set; }
        /// <summary>
        /// The id as last confirmed saved; 0 while the row is not stored.
        /// </summary>
        public int PRI_Id_Database { get; set; }
        #endregion

        /// <summary>
        /// Takes over what the price collection calculation says about this row: its id, the
        /// extra and discount exemptions, the copy mode, the shipment type and the price limits.
        /// </summary>
        public void ApplyPriceCollectionCalculationInformation(PriceCollectionCalculation pcc)
        {
            // The calculation id goes both to the stored column and to the working copy.
            PRI_PCC_Id = pcc.PCC_Id;
            tmp_PCC_Id = pcc.PCC_Id;
            tmp_STY_Id = pcc.PCC_STY_Id;
            PRI_RPC_Id = pcc.PCC_RPC_Id;
            PRI_NoFuelExtra = pcc.PCC_NoFuelExtra;
            PRI_NoCurrencyExtra = pcc.PCC_NoCurrencyExtra;
            tmp_ExemptFromDiscount = pcc.PCC_ExemptFromDiscount;
            tmp_ExemptFromDiscountResource = pcc.PCC_ExemptFromDiscountResource;
            tmp_MinimumPrice = pcc.PCC_MinimumPrice;
            tmp_MaximumPrice = pcc.PCC_MaximumPrice;
            // The calculation replaces the tax only when it names one; PCC_TAX_Id 0 keeps whatever
            // tax the row already has.
            if (pcc.PCC_TAX_Id != 0)
            {
                PRI_TAX_Id = pcc.PCC_TAX_Id;
            }
        }

        /// <summary>
        /// Multiplies every amount of the row by the factor (a correction factor, or -1 to reverse it).
        /// </summary>
        public void AdjustAmountsByFactor(decimal factor)
        {
            // Every amount of all three currencies is scaled by the same factor; with factor -1 a
            // price of 12.34 becomes -12.34, and with 0.5 a price of 99.99 becomes 49.995, which
            // ApplyRounding then turns into 50.00.
            PRI_UnitPrice_Pricelist *= factor;
            PRI_Price_Pricelist *= factor;
            PRI_Tax_Pricelist *= factor;
            PRI_Charity_Pricelist *= factor;
            PRI_KickBack_Pricelist *= factor;
            PRI_Discount_Pricelist *= factor;
            PRI_UnitPriceResource_Pricelist *= factor;
            // Writes the model field rather than the property, so scaling does not mark the
            // resource value as explicitly set.
            _model.PRI_ResourceValue_Pricelist *= factor;
            PRI_UnitPrice_Standard *= factor;
            PRI_Price_Standard *= factor;
            PRI_Tax_Standard *= factor;
            PRI_Charity_Standard *= factor;
            PRI_KickBack_Standard *= factor;
            PRI_Discount_Standard *= factor;
            PRI_UnitPriceResource_Standard *= factor;
            PRI_ResourceValue_Standard *= factor;
            PRI_UnitPrice_Customer *= factor;
            PRI_Price_Customer *= factor;
            PRI_Tax_Customer *= factor;
            PRI_Charity_Customer *= factor;
            PRI_KickBack_Customer *= factor;
            PRI_Discount_Customer *= factor;
            PRI_UnitPriceResource_Customer *= factor;
            PRI_ResourceValue_Customer *= factor;
            // Only totals are rounded afterwards; the unit prices keep the full precision of the
            // multiplication.
            ApplyRounding();
        }

        /// <summary>
        /// Rounds the amounts of all three currencies to two decimals.
        /// </summary>
        public void ApplyRounding()
        {
            // Math.Round on a decimal rounds a midpoint to the even digit: 2.345 becomes 2.34 and
            // 2.355 becomes 2.36. Unit prices are left unrounded.
            PRI_Price_Pricelist = Math.Round(PRI_Price_Pricelist, 2);
            PRI_Tax_Pricelist = Math.Round(PRI_Tax_Pricelist, 2);
            PRI_Charity_Pricelist = Math.Round(PRI_Charity_Pricelist, 2);
            PRI_KickBack_Pricelist = Math.Round(PRI_KickBack_Pricelist, 2);
            PRI_Discount_Pricelist = Math.Round(PRI_Discount_Pricelist, 2);
            // Goes to the model field for the same reason as in AdjustAmountsByFactor, so rounding
            // leaves ResourceValueExplicitlySet untouched.
            _model.PRI_ResourceValue_Pricelist = Math.Round(PRI_ResourceValue_Pricelist, 2);
            PRI_Price_Standard = Math.Round(PRI_Price_Standard, 2);
            PRI_Tax_Standard = Math.Round(PRI_Tax_Standard, 2);
            PRI_Charity_Standard = Math.Round(PRI_Charity_Standard, 2);
            PRI_KickBack_Standard = Math.Round(PRI_KickBack_Standard, 2);
            PRI_Discount_Standard = Math.Round(PRI_Discount_Standard, 2);
            PRI_ResourceValue_Standard = Math.Round(PRI_ResourceValue_Standard, 2);
            PRI_Price_Customer = Math.Round(PRI_Price_Customer, 2);
            PRI_Tax_Customer = Math.Round(PRI_Tax_Customer, 2);
            PRI_Charity_Customer = Math.Round(PRI_Charity_Customer, 2);
            PRI_KickBack_Customer = Math.Round(PRI_KickBack_Customer, 2);
            PRI_Discount_Customer = Math.Round(PRI_Discount_Customer, 2);
            PRI_ResourceValue_Customer = Math.Round(PRI_ResourceValue_Customer, 2);
        }

        /// <summary>
        /// Sets the tax rate from the row's tax id, or else from the customer's, and the price-list
        /// tax from it. Tax id 0 is no tax. False when the tax id is not known.
        /// </summary>
        public bool FillPricelistTaxData(int CUS_Id = 0)
        {
            // The customer's tax is used only when the row has none and a customer is given; an
            // unknown customer yields 0, which means no tax.
            if (PRI_TAX_Id == 0 && CUS_Id != 0)
            {
                PRI_TAX_Id = _cache.Customers.GetSingle(OFF_Id, CUS_Id, true)?.CUS_TAX_Id ?? 0;
            }
            if (PRI_TAX_Id != 0)
            {
                var tax = _cache.TaxRates.GetSingle(OFF_Id, PRI_TAX_Id, true);
                // On a missing rate the method returns before touching PRI_TaxRate or
                // PRI_Tax_Pricelist, so both keep their earlier values, while a tax id just taken
                // from the customer stays on the row.
                if (tax == null)
                {
                    _cyritiaLogger.LogWarning($"No tax rate {PRI_TAX_Id} for price {PRI_Id} of delivery {PRI_DEL_Id}");
                    return false;
                }
                PRI_TaxRate = tax.TAX_TaxRate;
            }
            else
            {
                // Tax id 0 means a rate of 0, so the tax computed below becomes 0.
                PRI_TaxRate = 0;
            }
            // Only the price-list tax is computed here; the standard and customer taxes are
            // conversions of this value. For example, 250.00 at 21 gives 52.50, and 19.99 at 7
            // gives 1.3993, which is rounded to 1.40.
            PRI_Tax_Pricelist = Math.Round(PRI_Price_Pricelist * PRI_TaxRate / 100m, 2);
            return true;
        }

        /// <summary>
        /// Takes the currency and tax of the row's price list where the row has none.
        /// </summary>
        public void SetPriceListData()
        {
            // An unknown price list leaves the row unchanged.
            var priceList = _cache.PriceLists.GetSingle(OFF_Id, PRI_PLI_Id, true);
            if (priceList == null)
            {
                return;
            }
            if (PRI_CUR_Id_Pricelist == 0)
            {
                PRI_CUR_Id_Pricelist = priceList.PLI_CUR_Id;
            }
            // Because this fills PRI_TAX_Id, calling it before FillPricelistTaxData lets a price
            // list tax take precedence over the customer's tax.
            if (PRI_TAX_Id == 0)
            {
                PRI_TAX_Id = priceList.PLI_TAX_Id;
            }
        }

        /// <summary>
        /// Converts the price-list amounts to the standard and customer currencies at the currency
        /// date. Unset currencies are the office's (standard) and the customer's. False when a rate
        /// is missing.
        /// </summary>
        public bool FillNonPriceListCurrencies(int CUS_Id = 0)
        {
            if (PRI_CUR_Id_Standard == 0)
            {
                // An unset standard currency becomes the office's currency.
                PRI_CUR_Id_Standard = _cache.Offices.GetSingle(OFF_Id).OFF_CUR_Id;
            }
            if (PRI_CUR_Id_Pricelist == 0)
            {
                // An unset price-list currency equals the standard one, which makes standardRate 1
                // below.
                PRI_CUR_Id_Pricelist = PRI_CUR_Id_Standard;
            }
            if (PRI_CUR_Id_Customer == 0)
            {
                // The customer's currency is used when a customer is given and found; otherwise
                // the standard currency is used, which makes customerRate 1.
                PRI_CUR_Id_Customer = CUS_Id != 0 ? _cache.Customers.GetSingle(OFF_Id, CUS_Id, true)?.CUS_CUR_Id ?? PRI_CUR_Id_Standard : PRI_CUR_Id_Standard;
            }
            // The default LocalDate counts as not set, and today's date is used instead.
            if (PRI_CurrencyDate == new LocalDate())
            {
                PRI_CurrencyDate = Time.TodayLocalDate;
            }
            // Both conversions start from the price-list currency; a rate of 1.1 turns a
            // price-list price of 100.00 into 110.00.
            decimal standardRate = GetRate(PRI_CUR_Id_Pricelist, PRI_CUR_Id_Standard);
            decimal customerRate = GetRate(PRI_CUR_Id_Pricelist, PRI_CUR_Id_Customer);
            // A rate of 0 counts as missing: the currency ids and date filled above stay on the
            // row, but no amount is changed.
            if (standardRate == 0 || customerRate == 0)
            {
                _cyritiaLogger.LogWarning($"No currency rate from {PRI_CUR_Id_Pricelist} on {PRI_CurrencyDate} for price {PRI_Id} of delivery {PRI_DEL_Id}");
                return false;
            }
            // Unit prices are not rounded: a price-list unit price of 3.333 at rate 1.1 stays
            // 3.6663, while totals are rounded by ApplyRounding.
            PRI_UnitPrice_Standard = PRI_UnitPrice_Pricelist * standardRate;
            PRI_Price_Standard = PRI_Price_Pricelist * standardRate;
            PRI_Tax_Standard = PRI_Tax_Pricelist * standardRate;
            PRI_Charity_Standard = PRI_Charity_Pricelist * standardRate;
            PRI_KickBack_Standard = PRI_KickBack_Pricelist * standardRate;
            PRI_Discount_Standard = PRI_Discount_Pricelist * standardRate;
            PRI_UnitPriceResource_Standard = PRI_UnitPriceResource_Pricelist * standardRate;
            PRI_ResourceValue_Standard = PRI_ResourceValue_Pricelist * standardRate;
            PRI_UnitPrice_Customer = PRI_UnitPrice_Pricelist * customerRate;
            PRI_Price_Customer = PRI_Price_Pricelist * customerRate;
            PRI_Tax_Customer = PRI_Tax_Pricelist * customerRate;
            PRI_Charity_Customer = PRI_Charity_Pricelist * customerRate;
            PRI_KickBack_Customer = PRI_KickBack_Pricelist * customerRate;
            PRI_Discount_Customer = PRI_Discount_Pricelist * customerRate;
            PRI_UnitPriceResource_Customer = PRI_UnitPriceResource_Pricelist * customerRate;
            PRI_ResourceValue_Customer = PRI_ResourceValue_Pricelist * customerRate;
            ApplyRounding();
            return true;
        }

        /// <summary>
        /// After a save the id is recorded as stored; on rollback a row stored by that save only
        /// gets id 0 again.
        /// </summary>
        public void HandleIdAfterSave(bool rollback)
        {
            if (!rollback)
            {
                // Records that the current id is now stored, so a later rollback keeps it.
                PRI_Id_Database = PRI_Id;
            }
            else if (PRI_Id_Database == 0)
            {
                // A row that was new before this save, e.g. given id 57 during a save that is
                // rolled back, returns to id 0 and counts as not stored again; a row stored by an
                // earlier save keeps its id.
                PRI_Id = 0;
            }
        }

        private decimal GetRate(int CUR_Id_From, int CUR_Id_To)
        {
            // The same currency gives 1 without a cache lookup, so such conversions need no stored
            // rate.
            if (CUR_Id_From == CUR_Id_To)
            {
                return 1m;
            }
            // Looks up the rate from the source currency's entry on PRI_CurrencyDate;
            // FillNonPriceListCurrencies treats a result of 0 as a missing rate.
            return _cache.Currencies.GetSingle(OFF_Id, CUR_Id_From).GetCurrencyRate(CUR_Id_To, PRI_CurrencyDate);
        }

        /// <summary>
        /// Exact keeps the id and every value; the other modes give a new row (id 0), NewNoPrice
        /// without its amounts.
        /// </summary>
        public PriceObject Copy(CopyMode copyMode)
        {
            // The clone holds only the model's columns; the working values below live on this
            // object and are set on the copy one by one, while TaxSource and PRI_Id_Database are
            // not carried over.
            var model = _model.Clone<Cyritia.Main.Model.Order.Price>();
            var copy = _priceObjectFactory.Create(model);
            copy.targetGUID = targetGUID;
            copy.dprGUID = dprGUID;
            copy.tmp_PCC_Id = tmp_PCC_Id;
            copy.tmp_STY_Id = tmp_STY_Id;
            copy.tmp_ExemptFromDiscount = tmp_ExemptFromDiscount;
            copy.tmp_ExemptFromDiscountResource = tmp_ExemptFromDiscountResource;
            copy.tmp_DiscountApplied = tmp_DiscountApplied;
            copy.tmp_DiscountFactorApplied = tmp_DiscountFactorApplied;
            copy.tmp_MinimumPrice = tmp_MinimumPrice;
            copy.tmp_MaximumPrice = tmp_MaximumPrice;
            copy.tmp_MinimumResourceValue = tmp_MinimumResourceValue;
            copy.tmp_MaximumResourceValue = tmp_MaximumResourceValue;
            copy.ResourceValueExplicitlySet = ResourceValueExplicitlySet;
            copy.ReferencePricingUnit = ReferencePricingUnit;
            if (copyMode != CopyMode.Exact)
            {
                // New and NewNoPrice copies get id 0, so they count as rows that are not yet
                // stored.
                copy.PRI_Id = 0;
            }
            if (copyMode == CopyMode.NewNoPrice)
            {
                // Factor 0 sets every amount that has a value to 0, so the standard and customer
                // unit prices become 0 rather than null; only the two price-list unit prices are
                // cleared to null afterwards. Ids, rates and currencies are kept.
                copy.AdjustAmountsByFactor(0);
                copy.PRI_UnitPrice_Pricelist = null;
                copy.PRI_UnitPriceResource_Pricelist = null;
                copy.ResourceValueExplicitlySet = false;
            }
            return copy;
        }
    }
}

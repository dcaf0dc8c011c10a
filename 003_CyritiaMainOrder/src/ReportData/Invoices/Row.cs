/*
 * Represents one invoice row built from a HeaderRow model and the price objects attached to it,
 * and computes row-level totals for the invoice report. The Id and name properties read and write
 * straight through to the model. The totals, rates and joined tax and currency texts are all
 * computed on every read from the Prices list. Most money totals count only the price objects that
 * the owning Header accepts through CheckPriceObjectIncluded, so Header must be set before any
 * total is read on a row that has prices. LateAssociate regroups the prices into one HeaderTax per
 * tax id and is meant to run once Prices and Header are filled.
 */
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Model.ReportData.Invoices;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.ReportData.Invoices;

public class Row : IKeyProvider
{
    /// <summary>
    /// Used only by LateAssociate, to create the per-tax summary objects.
    /// </summary>
    protected readonly IHeaderTaxFactory _invoicesHeaderTaxFactory;
    /// <summary>
    /// The Id and name properties below read and write this model directly, so setting them changes
    /// the model itself.
    /// </summary>
    private readonly HeaderRow _model;
    /// <summary>
    /// The same field backs the Header property. The totals call CheckPriceObjectIncluded on it, so
    /// it has to be assigned before any total is read on a row that has prices.
    /// </summary>
    private Header _header;
    public int OFF_Id { get => _model.OFF_Id; set => _model.OFF_Id = value; }
    public int INR_Id { get => _model.INR_Id; set => _model.INR_Id = value; }
    public int INR_INH_Id { get => _model.INR_INH_Id; set => _model.INR_INH_Id = value; }
    public int INR_DEL_Id { get => _model.INR_DEL_Id; set => _model.INR_DEL_Id = value; }
    public int INR_PAS_Id { get => _model.INR_PAS_Id; set => _model.INR_PAS_Id = value; }
    public int INR_PEX_Id { get => _model.INR_PEX_Id; set => _model.INR_PEX_Id = value; }
    public int INR_DEX_Id { get => _model.INR_DEX_Id; set => _model.INR_DEX_Id = value; }
    public int INR_DCO_Id { get => _model.INR_DCO_Id; set => _model.INR_DCO_Id = value; }
    public int INR_PIT_Id { get => _model.INR_PIT_Id; set => _model.INR_PIT_Id = value; }
    public string INR_CRE_Name { get => _model.INR_CRE_Name; set => _model.INR_CRE_Name = value; }
    public string INR_PST_Name { get => _model.INR_PST_Name; set => _model.INR_PST_Name = value; }
    public string INR_PVT_Name { get => _model.INR_PVT_Name; set => _model.INR_PVT_Name = value; }
    public string INR_PAT_Name { get => _model.INR_PAT_Name; set => _model.INR_PAT_Name = value; }
    public string INR_PET_Name { get => _model.INR_PET_Name; set => _model.INR_PET_Name = value; }
    public string INR_CCT_Name { get => _model.INR_CCT_Name; set => _model.INR_CCT_Name = value; }
    public PIY_PriceItemType? PIY_Id { get => _model.PIY_Id; set => _model.PIY_Id = value; }
    public Header Header { get => _header; set => _header = value; }
    /// <summary>
    /// Takes the rate of the first price object only; later price objects with other rates do not
    /// affect it, and with no prices it is 0.
    /// </summary>
    public decimal TaxRate
    {
        get
        {
            if (Prices.Count > 0)
            {
                return Prices[0].PRI_TaxRate;
            }
            return 0;
        }
    }
    /// <summary>
    /// Collects the distinct tax codes of all prices, dropping duplicates by exact string equality,
    /// then sorts them and passes them to Util.JoinNotEmpty with a comma. Example: codes B, A, B
    /// become the list A, B. When there are no prices, it returns an empty string without calling
    /// the join.
    /// </summary>
    public string TaxCodes
    {
        get
        {
            List<string> taxcodes = new();
            foreach (PriceObject priceobject in Prices)
            {
                if (!taxcodes.Contains(priceobject.TAX_Code))
                {
                    taxcodes.Add(priceobject.TAX_Code);
                }
            }
            if (taxcodes.Count == 0)
            {
                return "";
            }
            taxcodes.Sort();
            return Util.JoinNotEmpty(",", taxcodes);
        }
    }
    /// <summary>
    /// Uses the same distinct, sort and join scheme as TaxCodes, applied to TAX_Name;
    /// TaxDescriptions does the same with TAX_Descr.
    /// </summary>
    public string TaxNames
    {
        get
        {
            List<string> taxnames = new();
            foreach (PriceObject priceobject in Prices)
            {
                if (!taxnames.Contains(priceobject.TAX_Name))
                {
                    taxnames.Add(priceobject.TAX_Name);
                }
            }
            if (taxnames.Count == 0)
            {
                return "";
            }
            taxnames.Sort();
            return Util.JoinNotEmpty(",", taxnames);
        }
    }
    public string TaxDescriptions
    {
        get
        {
            List<string> taxdescriptions = new();
            foreach (PriceObject priceobject in Prices)
            {
                if (!taxdescriptions.Contains(priceobject.TAX_Descr))
                {
                    taxdescriptions.Add(priceobject.TAX_Descr);
                }
            }
            if (taxdescriptions.Count == 0)
            {
                return "";
            }
            taxdescriptions.Sort();
            return Util.JoinNotEmpty(",", taxdescriptions);
        }
    }
    /// <summary>
    /// The three currency texts follow the same scheme, taken from CUR_Code, CUR_Name and
    /// CUR_Symbol of the price objects.
    /// </summary>
    public string CurrencyCodes_Pricelist
    {
        get
        {
            List<string> currencycodes = new();
            foreach (PriceObject priceobject in Prices)
            {
                if (!currencycodes.Contains(priceobject.CUR_Code))
                {
                    currencycodes.Add(priceobject.CUR_Code);
                }
            }
            if (currencycodes.Count == 0)
            {
                return "";
            }
            currencycodes.Sort();
            return Util.JoinNotEmpty(",", currencycodes);
        }
    }
    public string CurrencyNames_Pricelist
    {
        get
        {
            List<string> currencynames = new();
            foreach (PriceObject priceobject in Prices)
            {
                if (!currencynames.Contains(priceobject.CUR_Name))
                {
                    currencynames.Add(priceobject.CUR_Name);
                }
            }
            if (currencynames.Count == 0)
            {
                return "";
            }
            currencynames.Sort();
            return Util.JoinNotEmpty(",", currencynames);
        }
    }
    public string CurrencySymbols_Pricelist
    {
        get
        {
            List<string> currencysymbols = new();
            foreach (PriceObject priceobject in Prices)
            {
                if (!currencysymbols.Contains(priceobject.CUR_Symbol))
                {
                    currencysymbols.Add(priceobject.CUR_Symbol);
                }
            }
            if (currencysymbols.Count == 0)
            {
                return "";
            }
            currencysymbols.Sort();
            return Util.JoinNotEmpty(",", currencysymbols);
        }
    }
    /// <summary>
    /// Sums PRI_Price_Standard over the price objects that the header accepts through the
    /// one-argument CheckPriceObjectIncluded. Rejected ones add nothing, and no prices gives 0. The
    /// customer and pricelist totals below use the same filter.
    /// </summary>
    public decimal Price_Standard
    {
        get
        {
            decimal Price_Standard = 0;
            foreach (PriceObject priceobject in Prices)
            {
                if (_header.CheckPriceObjectIncluded(priceobject))
                {
                    Price_Standard += priceobject.PRI_Price_Standard;
                }
            }
            return Price_Standard;
        }
    }
    public decimal Price_Customer
    {
        get
        {
            decimal Price_Customer = 0;
            foreach (PriceObject priceobject in Prices)
            {
                if (_header.CheckPriceObjectIncluded(priceobject))
                {
                    Price_Customer += priceobject.PRI_Price_Customer;
                }
            }
            return Price_Customer;
        }
    }
    public decimal Price_Pricelist
    {
        get
        {
            decimal Price_Pricelist = 0;
            foreach (PriceObject priceobject in Prices)
            {
                if (_header.CheckPriceObjectIncluded(priceobject))
                {
                    Price_Pricelist += priceobject.PRI_Price_Pricelist;
                }
            }
            return Price_Pricelist;
        }
    }
    /// <summary>
    /// The tax totals use the same one-argument header filter as the price totals, so a price
    /// excluded from Price_Standard is also excluded here.
    /// </summary>
    public decimal Tax_Standard
    {
        get
        {
            decimal Tax_Standard = 0;
            foreach (PriceObject priceobject in Prices)
            {
                if (_header.CheckPriceObjectIncluded(priceobject))
                {
                    Tax_Standard += priceobject.PRI_Tax_Standard;
                }
            }
            return Tax_Standard;
        }
    }
    public decimal Tax_Customer
    {
        get
        {
            decimal Tax_Customer = 0;
            foreach (PriceObject priceobject in Prices)
            {
                if (_header.CheckPriceObjectIncluded(priceobject))
                {
                    Tax_Customer += priceobject.PRI_Tax_Customer;
                }
            }
            return Tax_Customer;
        }
    }
    /// <summary>
    /// Fuel extra totals use the three-flag CheckPriceObjectIncluded with true, true, false, which
    /// is a different filter from the plain totals. They count only the ExtraFuel and
    /// ExtraFuelServiceTotal price types.
    /// </summary>
    public decimal FuelExtraTax_Standard
    {
        get
        {
            decimal FuelExtraTax_Standard = 0;
            foreach (PriceObject priceobject in Prices)
            {
                if (_header.CheckPriceObjectIncluded(priceobject, true, true, false))
                {
                    if (priceobject.PRI_PPT_Id == PPT_PricePriceType.ExtraFuel || priceobject.PRI_PPT_Id == PPT_PricePriceType.ExtraFuelServiceTotal)
                    {
                        FuelExtraTax_Standard += priceobject.PRI_Tax_Standard;
                    }
                }
            }
            return FuelExtraTax_Standard;
        }
    }
    public decimal FuelExtraTax_Customer
    {
        get
        {
            decimal FuelExtraTax_Customer = 0;
            foreach (PriceObject priceobject in Prices)
            {
                if (_header.CheckPriceObjectIncluded(priceobject, true, true, false))
                {
                    if (priceobject.PRI_PPT_Id == PPT_PricePriceType.ExtraFuel || priceobject.PRI_PPT_Id == PPT_PricePriceType.ExtraFuelServiceTotal)
                    {
                        FuelExtraTax_Customer += priceobject.PRI_Tax_Customer;
                    }
                }
            }
            return FuelExtraTax_Customer;
        }
    }
    /// <summary>
    /// Works like the fuel extra tax, but matches ExtraCurrency and ExtraCurrencyServiceTotal
    /// instead.
    /// </summary>
    public decimal CurrencyExtraTax_Standard
    {
        get
        {
            decimal CurrencyExtraTax_Standard = 0;
            foreach (PriceObject priceobject in Prices)
            {
                if (_header.CheckPriceObjectIncluded(priceobject, true, true, false))
                {
                    if (priceobject.PRI_PPT_Id == PPT_PricePriceType.ExtraCurrency || priceobject.PRI_PPT_Id == PPT_PricePriceType.ExtraCurrencyServiceTotal)
                    {
                        CurrencyExtraTax_Standard += priceobject.PRI_Tax_Standard;
                    }
                }
            }
            return CurrencyExtraTax_Standard;
        }
    }
    public decimal CurrencyExtraTax_Customer
    {
        get
        {
            decimal CurrencyExtraTax_Customer = 0;
            foreach (PriceObject priceobject in Prices)
            {
                if (_header.CheckPriceObjectIncluded(priceobject, true, true, false))
                {
                    if (priceobject.PRI_PPT_Id == PPT_PricePriceType.ExtraCurrency || priceobject.PRI_PPT_Id == PPT_PricePriceType.ExtraCurrencyServiceTotal)
                    {
                        CurrencyExtraTax_Customer += priceobject.PRI_Tax_Customer;
                    }
                }
            }
            return CurrencyExtraTax_Customer;
        }
    }
    /// <summary>
    /// Discounts are summed with the same one-argument header filter as the prices, so each
    /// PriceNoDiscount value pairs figures that passed the same filter.
    /// </summary>
    public decimal Discount_Standard
    {
        get
        {
            decimal Discount_Standard = 0;
            foreach (PriceObject priceobject in Prices)
            {
                if (_header.CheckPriceObjectIncluded(priceobject))
                {
                    Discount_Standard += priceobject.PRI_Discount_Standard;
                }
            }
            return Discount_Standard;
        }
    }
    public decimal Discount_Customer
    {
        get
        {
            decimal Discount_Customer = 0;
            foreach (PriceObject priceobject in Prices)
            {
                if (_header.CheckPriceObjectIncluded(priceobject))
                {
                    Discount_Customer += priceobject.PRI_Discount_Customer;
                }
            }
            return Discount_Customer;
        }
    }
    /// <summary>
    /// Subtracts the discount from the price. Example: a Price_Standard of 100 with a
    /// Discount_Standard of 10 gives 90. Both operands re-run their loops on every read.
    /// </summary>
    public decimal PriceNoDiscount_Standard
    {
        get
        {
            return Price_Standard - Discount_Standard;
        }
    }
    public decimal PriceNoDiscount_Customer
    {
        get
        {
            return Price_Customer - Discount_Customer;
        }
    }
    /// <summary>
    /// Example: included prices of 5 (ExtraFuel), 3 (ExtraFuelServiceTotal) and 100 (another type)
    /// give 8.
    /// </summary>
    public decimal FuelExtra_Standard
    {
        get
        {
            decimal FuelExtra_Standard = 0;
            foreach (PriceObject priceobject in Prices)
            {
                if (_header.CheckPriceObjectIncluded(priceobject, true, true, false))
                {
                    if (priceobject.PRI_PPT_Id == PPT_PricePriceType.ExtraFuel || priceobject.PRI_PPT_Id == PPT_PricePriceType.ExtraFuelServiceTotal)
                    {
                        FuelExtra_Standard += priceobject.PRI_Price_Standard;
                    }
                }
            }
            return FuelExtra_Standard;
        }
    }
    public decimal FuelExtra_Customer
    {
        get
        {
            decimal FuelExtra_Customer = 0;
            foreach (PriceObject priceobject in Prices)
            {
                if (_header.CheckPriceObjectIncluded(priceobject, true, true, false))
                {
                    if (priceobject.PRI_PPT_Id == PPT_PricePriceType.ExtraFuel || priceobject.PRI_PPT_Id == PPT_PricePriceType.ExtraFuelServiceTotal)
                    {
                        FuelExtra_Customer += priceobject.PRI_Price_Customer;
                    }
                }
            }
            return FuelExtra_Customer;
        }
    }
    /// <summary>
    /// Returns the rate of the first included fuel-extra price object in list order and ignores any
    /// later ones; if none matches, it returns 0.
    /// </summary>
    public decimal FuelExtraRate
    {
        get
        {
            foreach (PriceObject priceobject in Prices)
            {
                if (_header.CheckPriceObjectIncluded(priceobject, true, true, false))
                {
                    if (priceobject.PRI_PPT_Id == PPT_PricePriceType.ExtraFuel || priceobject.PRI_PPT_Id == PPT_PricePriceType.ExtraFuelServiceTotal)
                    {
                        return priceobject.PRI_FuelExtraRate;
                    }
                }
            }
            return 0.0m;
        }
    }
    public decimal CurrencyExtra_Standard
    {
        get
        {
            decimal CurrencyExtra_Standard = 0;
            foreach (PriceObject priceobject in Prices)
            {
                if (_header.CheckPriceObjectIncluded(priceobject, true, true, false))
                {
                    if (priceobject.PRI_PPT_Id == PPT_PricePriceType.ExtraCurrency || priceobject.PRI_PPT_Id == PPT_PricePriceType.ExtraCurrencyServiceTotal)
                    {
                        CurrencyExtra_Standard += priceobject.PRI_Price_Standard;
                    }
                }
            }
            return CurrencyExtra_Standard;
        }
    }
    public decimal CurrencyExtra_Customer
    {
        get
        {
            decimal CurrencyExtra_Customer = 0;
            foreach (PriceObject priceobject in Prices)
            {
                if (_header.CheckPriceObjectIncluded(priceobject, true, true, false))
                {
                    if (priceobject.PRI_PPT_Id == PPT_PricePriceType.ExtraCurrency || priceobject.PRI_PPT_Id == PPT_PricePriceType.ExtraCurrencyServiceTotal)
                    {
                        CurrencyExtra_Customer += priceobject.PRI_Price_Customer;
                    }
                }
            }
            return CurrencyExtra_Customer;
        }
    }
    /// <summary>
    /// Returns the rate of the first included currency-extra price object in list order, or 0 when
    /// none matches.
    /// </summary>
    public decimal CurrencyExtraRate
    {
        get
        {
            foreach (PriceObject priceobject in Prices)
            {
                if (_header.CheckPriceObjectIncluded(priceobject, true, true, false))
                {
                    if (priceobject.PRI_PPT_Id == PPT_PricePriceType.ExtraCurrency || priceobject.PRI_PPT_Id == PPT_PricePriceType.ExtraCurrencyServiceTotal)
                    {
                        return priceobject.PRI_CurrencyExtraRate;
                    }
                }
            }
            return 0.0m;
        }
    }
    /// <summary>
    /// Passes the filtered customer price and discount totals to Delivery.GetDiscountPercentage, so
    /// both loops run on each read.
    /// </summary>
    public decimal DiscountPercentage_Customer
    {
        get
        {
            return Delivery.GetDiscountPercentage(Price_Customer, Discount_Customer);
        }
    }
    public decimal DiscountPercentage_Standard
    {
        get
        {
            return Delivery.GetDiscountPercentage(Price_Standard, Discount_Standard);
        }
    }
    /// <summary>
    /// Key is built here from OFF_Id and INR_Id, so the model must already carry both values.
    /// Changing them later through the setters does not update Key.
    /// </summary>
    public Row(IHeaderTaxFactory invoicesHeaderTaxFactory, HeaderRow model)
    {
        _invoicesHeaderTaxFactory = invoicesHeaderTaxFactory;
        _model = model;
        Key = new Key(OFF_Id, INR_Id);
    }

    public Key Key { get; init; }

    /// <summary>
    /// The caller fills this before reading totals or calling LateAssociate; Row itself never adds
    /// to it.
    /// </summary>
    public List<PriceObject> Prices = new();

    /// <summary>
    /// LateAssociate replaces this list as a whole.
    /// </summary>
    public List<HeaderTax> Taxes = new();

    /// <summary>
    /// Rebuilds Taxes from scratch, so a second call discards the earlier summaries instead of
    /// adding to them. Price objects are grouped by PRI_TAX_Id in the order they are first seen.
    /// Each new group gets a HeaderTax made with the tax rate of its first price object and the
    /// customer and standard currency ids of Header.
    /// </summary>
    public void LateAssociate()
    {
        Taxes = new();
        var taxes = new Dictionary<int, HeaderTax>();

        foreach (PriceObject priceobject in Prices)
        {
            // A tax group is created even when none of its prices pass the header filter below, so
            // a tax can appear with zero price and tax totals.
            if (!taxes.TryGetValue(priceobject.PRI_TAX_Id, out HeaderTax invoicesHeaderTax))
            {

                var model = new Model.ReportData.Invoices.HeaderTax(OFF_Id, priceobject.PRI_TAX_Id);
                model.IHT_TaxRate = priceobject.PRI_TaxRate;
                model.IHT_CUR_Id_Customer = Header.INH_CUR_Id_Customer;
                model.IHT_CUR_Id_Standard = Header.INH_CUR_Id_Standard;

                invoicesHeaderTax = _invoicesHeaderTaxFactory.Create(model);
                taxes.Add(priceobject.PRI_TAX_Id, invoicesHeaderTax);
                Taxes.Add(invoicesHeaderTax);
            }
            // Price and tax sums here use the filter false, false, true, which is independent of
            // the filters used by the row's own totals.
            if (_header.CheckPriceObjectIncluded(priceobject, false, false, true))
            {

                invoicesHeaderTax.IHT_Price_Standard += priceobject.PRI_Price_Standard;
                invoicesHeaderTax.IHT_Price_Customer += priceobject.PRI_Price_Customer;
                invoicesHeaderTax.IHT_Tax_Standard += priceobject.PRI_Tax_Standard;
                invoicesHeaderTax.IHT_Tax_Customer += priceobject.PRI_Tax_Customer;
            }
            // Fuel and currency extras are added with no header filter at all. Example: an
            // ExtraFuel price of 5 that fails the check above adds 0 to IHT_Price_Standard but 5
            // to FuelExtra_Standard.
            if (priceobject.PRI_PPT_Id == PPT_PricePriceType.ExtraFuel || priceobject.PRI_PPT_Id == PPT_PricePriceType.ExtraFuelServiceTotal)
            {

                invoicesHeaderTax.FuelExtra_Standard += priceobject.PRI_Price_Standard;
                invoicesHeaderTax.FuelExtra_Customer += priceobject.PRI_Price_Customer;
                invoicesHeaderTax.FuelExtraTax_Standard += priceobject.PRI_Tax_Standard;
                invoicesHeaderTax.FuelExtraTax_Customer += priceobject.PRI_Tax_Customer;
            }
            if (priceobject.PRI_PPT_Id == PPT_PricePriceType.ExtraCurrency || priceobject.PRI_PPT_Id == PPT_PricePriceType.ExtraCurrencyServiceTotal)
            {

                invoicesHeaderTax.CurrencyExtra_Standard += priceobject.PRI_Price_Standard;
                invoicesHeaderTax.CurrencyExtra_Customer += priceobject.PRI_Price_Customer;
                invoicesHeaderTax.CurrencyExtraTax_Standard += priceobject.PRI_Tax_Standard;
                invoicesHeaderTax.CurrencyExtraTax_Customer += priceobject.PRI_Tax_Customer;
            }
        }
    }
}

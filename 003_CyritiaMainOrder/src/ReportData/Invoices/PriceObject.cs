/*
 * Wraps an invoice price model for report data. Each OFF_Id and PRI_ property reads and writes
 * straight through to Model. The TAX_, CUR_, PCC_ and PPT_ text properties turn the model's ids
 * into names through the injected cache on every read. PriceObjectFactory holds one cache and
 * passes it, with the model and its Header, to each PriceObject it creates, so all prices from one
 * factory share that cache.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.ReportData.Invoices;


public class PriceObject
{
    /// <summary>
    /// This is the backing store for every pass-through property and for the ids the cache lookups
    /// use. Assigning a different model changes all of them at once.
    /// </summary>
    public Cyritia.Main.Model.ReportData.Invoices.PriceObject Model;

    protected readonly ICache _cache;

    /// <summary>
    /// Stored exactly as passed to the constructor; nothing in this class reads it.
    /// </summary>
    public Header Header;
    public int OFF_Id { get { return Model.OFF_Id; } set { Model.OFF_Id = value; } }
    public int PRI_INR_Id { get { return Model.PRI_INR_Id; } set { Model.PRI_INR_Id = value; } }
    public int PRI_DPR_Id { get { return Model.PRI_DPR_Id; } set { Model.PRI_DPR_Id = value; } }
    public int PRI_SHI_Id { get { return Model.PRI_SHI_Id; } set { Model.PRI_SHI_Id = value; } }
    public int PRI_PIT_Id { get { return Model.PRI_PIT_Id; } set { Model.PRI_PIT_Id = value; } }
    public PMO_PriceMode PRI_PMO_Id { get { return Model.PRI_PMO_Id; } set { Model.PRI_PMO_Id = value; } }
    public PPT_PricePriceType PRI_PPT_Id { get { return Model.PRI_PPT_Id; } set { Model.PRI_PPT_Id = value; } }
    public int PRI_PCC_Id { get { return Model.PRI_PCC_Id; } set { Model.PRI_PCC_Id = value; } }
    public int PRI_TAX_Id { get { return Model.PRI_TAX_Id; } set { Model.PRI_TAX_Id = value; } }
    public int PRI_CUR_Id_Pricelist { get { return Model.PRI_CUR_Id_Pricelist; } set { Model.PRI_CUR_Id_Pricelist = value; } }
    public decimal PRI_TaxRate { get { return Model.PRI_TaxRate; } set { Model.PRI_TaxRate = value; } }
    public decimal PRI_FuelExtraRate { get { return Model.PRI_FuelExtraRate; } set { Model.PRI_FuelExtraRate = value; } }
    public decimal PRI_CurrencyExtraRate { get { return Model.PRI_CurrencyExtraRate; } set { Model.PRI_CurrencyExtraRate = value; } }
    public decimal PRI_Price_Standard { get { return Model.PRI_Price_Standard; } set { Model.PRI_Price_Standard = value; } }
    public decimal PRI_Price_Customer { get { return Model.PRI_Price_Customer; } set { Model.PRI_Price_Customer = value; } }
    public decimal PRI_Price_Pricelist { get { return Model.PRI_Price_Pricelist; } set { Model.PRI_Price_Pricelist = value; } }
    public decimal PRI_Tax_Standard { get { return Model.PRI_Tax_Standard; } set { Model.PRI_Tax_Standard = value; } }
    public decimal PRI_Tax_Customer { get { return Model.PRI_Tax_Customer; } set { Model.PRI_Tax_Customer = value; } }
    public decimal PRI_Discount_Standard { get { return Model.PRI_Discount_Standard; } set { Model.PRI_Discount_Standard = value; } }
    public decimal PRI_Discount_Customer { get { return Model.PRI_Discount_Customer; } set { Model.PRI_Discount_Customer = value; } }
    public string PRI_UnitName { get { return Model.PRI_UnitName; } set { Model.PRI_UnitName = value; } }
    public decimal PRI_UnitQuantity { get { return Model.PRI_UnitQuantity; } set { Model.PRI_UnitQuantity = value; } }
    public decimal PRI_UnitPrice_Standard { get { return Model.PRI_UnitPrice_Standard; } set { Model.PRI_UnitPrice_Standard = value; } }
    public decimal PRI_UnitPrice_Customer { get { return Model.PRI_UnitPrice_Customer; } set { Model.PRI_UnitPrice_Customer = value; } }

    /// <summary>
    /// Kept on this wrapper rather than on Model, and false until other code sets it.
    /// </summary>
    public bool IsDeliveryOptionPrice;

    /// <summary>
    /// Each of these properties does a new cache lookup on every read, keyed by OFF_Id plus an id.
    /// The TAX_ properties use PRI_TAX_Id, and the CUR_ properties use PRI_CUR_Id_Pricelist.
    /// </summary>
    public string? TAX_Code { get { return _cache.TaxRates.GetSingle(OFF_Id, PRI_TAX_Id, true).TAX_Code; } }
    public string? TAX_Name { get { return _cache.TaxRates.GetSingle(OFF_Id, PRI_TAX_Id, true).TAX_Name; } }
    public string? TAX_Descr { get { return _cache.TaxRates.GetSingle(OFF_Id, PRI_TAX_Id, true).TAX_Descr; } }
    public string? CUR_Code { get { return _cache.Currencies.GetSingle(OFF_Id, PRI_CUR_Id_Pricelist, true).CUR_Code; } }
    public string? CUR_Name { get { return _cache.Currencies.GetSingle(OFF_Id, PRI_CUR_Id_Pricelist, true).CUR_Name; } }
    public string? CUR_Symbol { get { return _cache.Currencies.GetSingle(OFF_Id, PRI_CUR_Id_Pricelist, true).CUR_Symbol; } }
    /// <summary>
    /// An id of 0 returns an empty string without asking the cache. The TAX_ and CUR_ properties
    /// above have no such check and always call GetSingle.
    /// </summary>
    public string? PCC_Code { get { return PRI_PCC_Id == 0 ? string.Empty : _cache.PriceCollectionCalculations.GetSingle(OFF_Id, PRI_PCC_Id, true).PCC_Code; } }
    public string? PCC_Name { get { return PRI_PCC_Id == 0 ? string.Empty : _cache.PriceCollectionCalculations.GetSingle(OFF_Id, PRI_PCC_Id, true).PCC_Name; } }
    /// <summary>
    /// Same zero check, with the enum cast to int for the comparison and again as the lookup id.
    /// </summary>
    public string? PPT_Name { get { return PRI_PPT_Id == (PPT_PricePriceType)0 ? string.Empty : _cache.PricePriceTypes.GetSingle(OFF_Id, (int)PRI_PPT_Id, true).PPT_Name; } }

    /// <summary>
    /// All three arguments are stored as given. The cache is not used until one of the text
    /// properties is read.
    /// </summary>
    public PriceObject(ICache cache, Cyritia.Main.Model.ReportData.Invoices.PriceObject model, Header header)
    {
        _cache = cache;
        Header = header;
        Model = model;
    }
}

/// <summary>
/// Lets callers build PriceObject instances from a model and header without passing the cache each
/// time.
/// </summary>
public class PriceObjectFactory : IPriceObjectFactory
{
    private readonly ICache _cache;

    public PriceObjectFactory(ICache cache)
    {
        _cache = cache;
    }

    public PriceObject Create(Cyritia.Main.Model.ReportData.Invoices.PriceObject model, Header header)
    {
        return new PriceObject(_cache, model, header);
    }
}

/*
 * Wraps a supplier-bill price model and exposes its plain fields as read-only pass-throughs. It
 * also adds tax and price-type names that are looked up in an ICache on every read. Nothing is
 * copied or memoized: each pass-through reads the model at call time, and each name property makes
 * a fresh GetSingle call keyed by PRI_SBR_OFF_Id and the matching ID.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Model.ReportData.SupplierBills;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Order.ReportData.SupplierBills;

/// <summary>
/// ICache-dependent accessors for an expanded PriceObject.
/// Plain-data price fields (values, IDs, etc.) live on the Model and are exposed as pass-through properties.
/// </summary>
public class PriceObject
{
	/// <summary>
	/// Protected so that derived classes can reach the same cache and model that the pass-throughs
	/// read.
	/// </summary>
	protected readonly ICache _cache;
	protected readonly Model.ReportData.SupplierBills.PriceObject _model;

	public int PRI_SBR_OFF_Id => _model.PRI_SBR_OFF_Id;
	public int PRI_SBR_Id => _model.PRI_SBR_Id;

	public int PRI_PIT_Id => _model.PRI_PIT_Id;
	public int PRI_DPR_Id => _model.PRI_DPR_Id;
	public PPT_PricePriceType PRI_PPT_Id => _model.PRI_PPT_Id;
	public int PRI_TAX_Id => _model.PRI_TAX_Id;
	public decimal PRI_TaxRate => _model.PRI_TaxRate;
	public decimal PRI_FuelExtraRate => _model.PRI_FuelExtraRate;
	public decimal PRI_CurrencyExtraRate => _model.PRI_CurrencyExtraRate;
	public decimal PRI_Price_Standard => _model.PRI_Price_Standard;
	public decimal PRI_Price_Customer => _model.PRI_Price_Customer;
	public decimal? PRI_UnitPrice_Standard => _model.PRI_UnitPrice_Standard;
	public decimal? PRI_UnitPrice_Customer => _model.PRI_UnitPrice_Customer;
	public decimal PRI_Tax_Standard => _model.PRI_Tax_Standard;
	public decimal PRI_ResourceValue_Standard => _model.PRI_ResourceValue_Standard;
	public decimal PRI_ResourceValue_Customer => _model.PRI_ResourceValue_Customer;
	public decimal PRI_Tax_Customer => _model.PRI_Tax_Customer;
	public string PRI_UnitName => _model.PRI_UnitName;
	public decimal? PRI_UnitQuantity => _model.PRI_UnitQuantity;

	/// <summary>
	/// TAX_Code, TAX_Name and TAX_Descr each repeat the same lookup, so reading all three issues
	/// three GetSingle calls with identical keys.
	/// </summary>
	public string TAX_Code => _cache.TaxRates.GetSingle(PRI_SBR_OFF_Id, PRI_TAX_Id, true).TAX_Code;
	public string TAX_Name => _cache.TaxRates.GetSingle(PRI_SBR_OFF_Id, PRI_TAX_Id, true).TAX_Name;
	public string TAX_Descr => _cache.TaxRates.GetSingle(PRI_SBR_OFF_Id, PRI_TAX_Id, true).TAX_Descr;
	/// <summary>
	/// The enum value 0 short-circuits to an empty string without touching the cache; any other
	/// value is cast to int to serve as the lookup key.
	/// </summary>
	public string PPT_Name => PRI_PPT_Id != 0 ? _cache.PricePriceTypes.GetSingle(PRI_SBR_OFF_Id, (int)PRI_PPT_Id, true).PPT_Name : string.Empty;

	/// <summary>
	/// Both arguments are stored as given, so a null model only surfaces when a property is first
	/// read.
	/// </summary>
	public PriceObject(ICache cache, Model.ReportData.SupplierBills.PriceObject model)
	{
		_cache = cache;
		_model = model;
	}
}

/*
 * Wraps one supplier-bill correction record and derives its report values. Identifiers and the
 * description come straight from the model. The comment-type name and description are looked up in
 * the cache through the header's office. Every fuel-extra price figure is computed by passing the
 * single Row to PriceHelper.GetPrice. Header and Row are empty after construction, so the report
 * code must assign them before reading any total, price or ShipmentKey. Each price measure comes
 * in three fuel-extra modes: with the extra, without it, or the extra alone. Most measures have a
 * Standard and a Customer form, and the unsuffixed name returns the Customer one.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Order.ReportData.SupplierBills.Lists;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.ReportData.SupplierBills;

public class Correction(ICache cache, Model.ReportData.SupplierBills.Correction model) : Lists.BillItem
{
    protected readonly ICache _cache = cache;
    protected readonly Model.ReportData.SupplierBills.Correction _model = model;

    /// <summary>
    /// Assigned after construction. CCT_Name and CCT_Descr tolerate a null header, but ShipmentKey
    /// dereferences it directly.
    /// </summary>
    public override Header Header { get; set; } = null!;
    /// <summary>
    /// The line whose figures feed every Total property and, through GetPrice, every fuel-extra
    /// property. Reading any of those before it is set throws NullReferenceException.
    /// </summary>
    public Row Row { get; set; } = null!;
    public Row RowTake { get; set; } = null!;
    public Row RowGive { get; set; } = null!;

    public int CCO_Id => _model.CCO_Id;
    /// <summary>
    /// Reads and writes go straight to the model, so a value set through the protected setter is
    /// stored in the model object itself.
    /// </summary>
    public override int OFF_Id { get => _model.OFF_Id; protected set => _model.OFF_Id = value; }
    /// <summary>
    /// For a correction, the item id that the base class works with is its CCO_Id.
    /// </summary>
    internal override int ItemId => CCO_Id;
    public int SBR_RCU_Id => _model.SBR_RCU_Id;
    public int CCO_CCT_Id => _model.CCO_CCT_Id;
    public int CCO_SHI_Id => _model.CCO_SHI_Id;
    public int CCO_RCU_Id_Take => _model.CCO_RCU_Id_Take;
    public int CCO_RCU_Id_Give => _model.CCO_RCU_Id_Give;
    public decimal CCO_Amount_Take => _model.CCO_Amount_Take;
    public decimal CCO_Amount_Give => _model.CCO_Amount_Give;
    public string CCO_Descr => _model.CCO_Descr;
    public string Comment => CCO_Descr;
    /// <summary>
    /// Returns an empty string when no header is attached, when the header's office id is 0, or
    /// when no comment type is set. Otherwise the name is looked up by the header's office id, not
    /// by this correction's own OFF_Id. For example, Header.OFF_Id 4 with CCO_CCT_Id 0 gives ""
    /// without touching the cache.
    /// </summary>
    public string CCT_Name { get => Header == null || Header.OFF_Id == 0 || CCO_CCT_Id == 0 ? "" : ((ICacheItemList)_cache.CorrectionCommentTypes).GetName(Header.OFF_Id, CCO_CCT_Id); }
    /// <summary>
    /// Uses the same guards as CCT_Name, then reads CCT_Descr from the single cached comment-type
    /// entry for that office and type.
    /// </summary>
    public string CCT_Descr { get => Header == null || Header.OFF_Id == 0 || CCO_CCT_Id == 0 ? "" : _cache.CorrectionCommentTypes.GetSingle(Header.OFF_Id, CCO_CCT_Id, true).CCT_Descr; }

    /// <summary>
    /// The unsuffixed totals return the Customer figure. The Standard and Customer forms read Row's
    /// fields directly, without going through PriceHelper.
    /// </summary>
    public decimal TotalResourceValue => TotalResourceValueCustomer;
    public decimal TotalResourceValueStandard => Row.ResourceValue_Standard;
    public decimal TotalResourceValueCustomer => Row.ResourceValue_Customer;
    public decimal TotalPrice => TotalPriceCustomer;
    public decimal TotalPriceStandard => Row.Price_Standard;
    public decimal TotalPriceCustomer => Row.Price_Customer;

    /// <summary>
    /// Built anew on every read from this correction's office and shipment ids, Row's office id,
    /// Row's employee, vehicle and SCO resource ids, and the value the header returns for Row's
    /// resource office. Both Header and Row must be assigned.
    /// </summary>
    public ShipmentKey ShipmentKey => new(OFF_Id, CCO_SHI_Id, Row.OFF_Id, Row.RCU_EMP_Id, Row.RCU_VHC_Id, Row.RCU_SCO_Id, Header.GetResourceOfficeMRT(Row.SBR_RCU_OFF_Id));

    #region WithFuelExtra
    /// <summary>
    /// As in every region below, the unsuffixed property forwards to its Customer form, which calls
    /// GetPrice with customerPrice true. The Standard form passes false.
    /// </summary>
    public decimal Price_WithFuelExtra => Price_WithFuelExtra_Customer;
    public decimal Price_WithFuelExtra_Standard => GetPrice(PriceHelper.PriceTypes.Price, PriceHelper.FuelExtraOptions.WithFuelExtra, false);
    public decimal Price_WithFuelExtra_Customer => GetPrice(PriceHelper.PriceTypes.Price, PriceHelper.FuelExtraOptions.WithFuelExtra, true);

    public decimal ResourceValue_WithFuelExtra => ResourceValue_WithFuelExtra_Customer;
    public decimal ResourceValue_WithFuelExtra_Standard => GetPrice(PriceHelper.PriceTypes.ResourceValue, PriceHelper.FuelExtraOptions.WithFuelExtra, false);
    public decimal ResourceValue_WithFuelExtra_Customer => GetPrice(PriceHelper.PriceTypes.ResourceValue, PriceHelper.FuelExtraOptions.WithFuelExtra, true);

    public decimal Diff_WithFuelExtra => Diff_WithFuelExtra_Customer;
    public decimal Diff_WithFuelExtra_Standard => GetPrice(PriceHelper.PriceTypes.Diff, PriceHelper.FuelExtraOptions.WithFuelExtra, false);
    public decimal Diff_WithFuelExtra_Customer => GetPrice(PriceHelper.PriceTypes.Diff, PriceHelper.FuelExtraOptions.WithFuelExtra, true);
    public decimal InvoicedPrice_WithFuelExtra => InvoicedPrice_WithFuelExtra_Customer;
    public decimal InvoicedPrice_WithFuelExtra_Standard => GetPrice(PriceHelper.PriceTypes.InvoicedPrice, PriceHelper.FuelExtraOptions.WithFuelExtra, false);
    public decimal InvoicedPrice_WithFuelExtra_Customer => GetPrice(PriceHelper.PriceTypes.InvoicedPrice, PriceHelper.FuelExtraOptions.WithFuelExtra, true);

    public decimal Commission_WithFuelExtra => Commission_WithFuelExtra_Customer;
    public decimal Commission_WithFuelExtra_Standard => GetPrice(PriceHelper.PriceTypes.Commission, PriceHelper.FuelExtraOptions.WithFuelExtra, false);
    public decimal Commission_WithFuelExtra_Customer => GetPrice(PriceHelper.PriceTypes.Commission, PriceHelper.FuelExtraOptions.WithFuelExtra, true);

    /// <summary>
    /// The share figures have no Customer form and pass customerPrice false.
    /// </summary>
    public decimal SharePriceInvoicedPrice_WithFuelExtra => GetPrice(PriceHelper.PriceTypes.SharePriceInvoicedPrice, PriceHelper.FuelExtraOptions.WithFuelExtra, false);
    public decimal SharePriceResourceValue_WithFuelExtra => GetPrice(PriceHelper.PriceTypes.SharePriceResourceValue, PriceHelper.FuelExtraOptions.WithFuelExtra, false);
    public decimal ShareCommissionResourceValue_WithFuelExtra => GetPrice(PriceHelper.PriceTypes.ShareCommissionResourceValue, PriceHelper.FuelExtraOptions.WithFuelExtra, false);


    #endregion WithFuelExtra

    #region WithoutFuelExtra
    /// <summary>
    /// Mirrors the WithFuelExtra region, using FuelExtraOptions.WithoutFuelExtra.
    /// </summary>
    public decimal Price_WithoutFuelExtra => Price_WithoutFuelExtra_Customer;
    public decimal Price_WithoutFuelExtra_Standard => GetPrice(PriceHelper.PriceTypes.Price, PriceHelper.FuelExtraOptions.WithoutFuelExtra, false);
    public decimal Price_WithoutFuelExtra_Customer => GetPrice(PriceHelper.PriceTypes.Price, PriceHelper.FuelExtraOptions.WithoutFuelExtra, true);

    public decimal ResourceValue_WithoutFuelExtra => ResourceValue_WithoutFuelExtra_Customer;
    public decimal ResourceValue_WithoutFuelExtra_Standard => GetPrice(PriceHelper.PriceTypes.ResourceValue, PriceHelper.FuelExtraOptions.WithoutFuelExtra, false);
    public decimal ResourceValue_WithoutFuelExtra_Customer => GetPrice(PriceHelper.PriceTypes.ResourceValue, PriceHelper.FuelExtraOptions.WithoutFuelExtra, true);

    public decimal Diff_WithoutFuelExtra => Diff_WithoutFuelExtra_Customer;
    public decimal Diff_WithoutFuelExtra_Standard => GetPrice(PriceHelper.PriceTypes.Diff, PriceHelper.FuelExtraOptions.WithoutFuelExtra, false);
    public decimal Diff_WithoutFuelExtra_Customer => GetPrice(PriceHelper.PriceTypes.Diff, PriceHelper.FuelExtraOptions.WithoutFuelExtra, true);

    public decimal InvoicedPrice_WithoutFuelExtra => InvoicedPrice_WithoutFuelExtra_Customer;
    public decimal InvoicedPrice_WithoutFuelExtra_Standard => GetPrice(PriceHelper.PriceTypes.InvoicedPrice, PriceHelper.FuelExtraOptions.WithoutFuelExtra, false);
    public decimal InvoicedPrice_WithoutFuelExtra_Customer => GetPrice(PriceHelper.PriceTypes.InvoicedPrice, PriceHelper.FuelExtraOptions.WithoutFuelExtra, true);

    public decimal Commission_WithoutFuelExtra => Commission_WithoutFuelExtra_Customer;
    public decimal Commission_WithoutFuelExtra_Standard => GetPrice(PriceHelper.PriceTypes.Commission, PriceHelper.FuelExtraOptions.WithoutFuelExtra, false);
    public decimal Commission_WithoutFuelExtra_Customer => GetPrice(PriceHelper.PriceTypes.Commission, PriceHelper.FuelExtraOptions.WithoutFuelExtra, true);

    public decimal SharePriceInvoicedPrice_WithoutFuelExtra => GetPrice(PriceHelper.PriceTypes.SharePriceInvoicedPrice, PriceHelper.FuelExtraOptions.WithoutFuelExtra, false);
    public decimal SharePriceResourceValue_WithoutFuelExtra => GetPrice(PriceHelper.PriceTypes.SharePriceResourceValue, PriceHelper.FuelExtraOptions.WithoutFuelExtra, false);
    public decimal ShareCommissionResourceValue_WithoutFuelExtra => GetPrice(PriceHelper.PriceTypes.ShareCommissionResourceValue, PriceHelper.FuelExtraOptions.WithoutFuelExtra, false);
    #endregion WithoutFuelExtra

    #region FuelExtraOnly
    /// <summary>
    /// Mirrors the earlier regions, using FuelExtraOptions.FuelExtraOnly.
    /// </summary>
    public decimal Price_FuelExtraOnly => Price_FuelExtraOnly_Customer;
    public decimal Price_FuelExtraOnly_Standard => GetPrice(PriceHelper.PriceTypes.Price, PriceHelper.FuelExtraOptions.FuelExtraOnly, false);
    public decimal Price_FuelExtraOnly_Customer => GetPrice(PriceHelper.PriceTypes.Price, PriceHelper.FuelExtraOptions.FuelExtraOnly, true);

    public decimal ResourceValue_FuelExtraOnly => ResourceValue_FuelExtraOnly_Customer;
    public decimal ResourceValue_FuelExtraOnly_Standard => GetPrice(PriceHelper.PriceTypes.ResourceValue, PriceHelper.FuelExtraOptions.FuelExtraOnly, false);
    public decimal ResourceValue_FuelExtraOnly_Customer => GetPrice(PriceHelper.PriceTypes.ResourceValue, PriceHelper.FuelExtraOptions.FuelExtraOnly, true);

    public decimal Diff_FuelExtraOnly => Diff_FuelExtraOnly_Customer;
    public decimal Diff_FuelExtraOnly_Standard => GetPrice(PriceHelper.PriceTypes.Diff, PriceHelper.FuelExtraOptions.FuelExtraOnly, false);
    public decimal Diff_FuelExtraOnly_Customer => GetPrice(PriceHelper.PriceTypes.Diff, PriceHelper.FuelExtraOptions.FuelExtraOnly, true);

    /// <summary>
    /// Unlike Price, ResourceValue, Diff and Commission in this region, the fuel-extra-only
    /// invoiced price has a single form, which passes customerPrice false.
    /// </summary>
    public decimal InvoicedPrice_FuelExtraOnly => GetPrice(PriceHelper.PriceTypes.InvoicedPrice, PriceHelper.FuelExtraOptions.FuelExtraOnly, false);

    public decimal Commission_FuelExtraOnly => Commission_FuelExtraOnly_Customer;
    public decimal Commission_FuelExtraOnly_Standard => GetPrice(PriceHelper.PriceTypes.Commission, PriceHelper.FuelExtraOptions.FuelExtraOnly, false);
    public decimal Commission_FuelExtraOnly_Customer => GetPrice(PriceHelper.PriceTypes.Commission, PriceHelper.FuelExtraOptions.FuelExtraOnly, true);

    public decimal SharePriceInvoicedPrice_FuelExtraOnly => GetPrice(PriceHelper.PriceTypes.SharePriceInvoicedPrice, PriceHelper.FuelExtraOptions.FuelExtraOnly, false);
    public decimal SharePriceResourceValue_FuelExtraOnly => GetPrice(PriceHelper.PriceTypes.SharePriceResourceValue, PriceHelper.FuelExtraOptions.FuelExtraOnly, false);
    public decimal ShareCommissionResourceValue_FuelExtraOnly => GetPrice(PriceHelper.PriceTypes.ShareCommissionResourceValue, PriceHelper.FuelExtraOptions.FuelExtraOnly, false);
    #endregion FuelExtraOnly

    /// <summary>
    /// Wraps the single Row in a new one-item list so that the list-based PriceHelper.GetPrice
    /// computes the figure for this one correction. Every fuel-extra property above calls this, and
    /// each call allocates a fresh list.
    /// </summary>
    public decimal GetPrice(PriceHelper.PriceTypes priceType, PriceHelper.FuelExtraOptions fuelExtra, bool customerPrice)
    {
        var lstRows = new List<Row> { Row };
        return PriceHelper.GetPrice(lstRows, priceType, fuelExtra, customerPrice);
    }

}


/*
 * Holds the shipments that belong to one header, in the order they were added, and lets callers
 * fetch a shipment by its key. It also exposes report figures, each adding up one per-shipment
 * value across the whole list. Add is the entry point: it writes the list's header onto each
 * shipment and uses the private dictionary to keep one shipment per key, so the list and the
 * dictionary stay in step only while items come in through it. Every figure is worked out with
 * LINQ Sum at the moment it is read, so it reflects the current contents, makes one pass over all
 * items and yields zero on an empty list. Figures without a Standard or Customer suffix return the
 * Customer figure.
 */
namespace Cyritia.Main.Order.ReportData.SupplierBills.Lists;

/// <summary>
/// Add here hides List&lt;Shipment&gt;.Add rather than overriding it. So calls made through a
/// List&lt;Shipment&gt; reference, and calls to AddRange, Insert or Remove, change the list without
/// touching the lookup or setting the header; a removed shipment can still be found by its key.
/// </summary>
public class ShipmentList : List<Shipment>
{
    /// <summary>
    /// The header given to every shipment added; it is assigned once in the constructor and written
    /// onto each shipment in Add.
    /// </summary>
    private readonly Header _header;
    /// <summary>
    /// Key index over the list; the first shipment added with a given key is the one stored here
    /// and the one the indexer returns.
    /// </summary>
    private readonly Dictionary<ShipmentKey, Shipment> _lookup = [];

    /// <summary>
    /// The header is stored as given, without a null check, and each shipment added later receives
    /// exactly this object.
    /// </summary>
    public ShipmentList(Header hdr)
    { _header = hdr; }

    /// <summary>
    /// This is a plain dictionary lookup, so an unknown key throws KeyNotFoundException instead of
    /// returning null; it finds only shipments that went through this class's Add.
    /// </summary>
    public Shipment this[ShipmentKey key]
    { get { return _lookup[key]; } }

    /// <summary>
    /// A shipment is kept only if its key is new, so callers can feed in repeated rows without
    /// checking for duplicates first.
    /// </summary>
    public void Add(Shipment shi)
    {
        // The header is assigned before the duplicate check, so a shipment whose key is already
        // present still gets its Header set even though it is not added.
        shi.Header = _header;

        // TryAdd returns false for a key already present, and the shipment is then dropped without
        // an error. Example: adding A with key K and then B with key K leaves Count at 1, and
        // this[K] returns A.
        if (_lookup.TryAdd(shi.Key, shi))
        {
            // The shipment is appended only after its key was accepted, which keeps duplicate keys
            // out of the list so that every sum below counts each shipment once.
            base.Add(shi);
        }
    }

    #region Shipment - value...

    // Med brännstofftillägg
    public decimal Shipment_Price_WithFuelExtra => Shipment_Price_WithFuelExtra_Customer;
    /// <summary>
    /// Each Standard or Customer figure adds the member of the same name from every shipment.
    /// Example: two shipments holding 100 and 250 give 350, and an empty list gives 0; decimal Sum
    /// throws OverflowException if the total leaves the decimal range.
    /// </summary>
    public decimal Shipment_Price_WithFuelExtra_Standard
        => this.Sum(c => c.Shipment_Price_WithFuelExtra_Standard);
    /// <summary>
    /// This customer total is also what the unsuffixed Shipment_Price_WithFuelExtra returns, so
    /// changing that forwarding changes the value every reader of the plain name sees.
    /// </summary>
    public decimal Shipment_Price_WithFuelExtra_Customer
        => this.Sum(c => c.Shipment_Price_WithFuelExtra_Customer);

    /// <summary>
    /// Same pattern as the price figures: a Standard sum, a Customer sum, and a plain name that
    /// forwards to the Customer sum.
    /// </summary>
    public decimal Shipment_ResourceValue_WithFuelExtra => Shipment_ResourceValue_WithFuelExtra_Customer;
    public decimal Shipment_ResourceValue_WithFuelExtra_Standard
        => this.Sum(c => c.Shipment_ResourceValue_WithFuelExtra_Standard);
    public decimal Shipment_ResourceValue_WithFuelExtra_Customer
        => this.Sum(c => c.Shipment_ResourceValue_WithFuelExtra_Customer);

    public decimal Shipment_Diff_WithFuelExtra => Shipment_Diff_WithFuelExtra_Customer;
    public decimal Shipment_Diff_WithFuelExtra_Standard
        => this.Sum(c => c.Shipment_Diff_WithFuelExtra_Standard);
    public decimal Shipment_Diff_WithFuelExtra_Customer
        => this.Sum(c => c.Shipment_Diff_WithFuelExtra_Customer);

    /// <summary>
    /// Each read walks the full list again; a caller that needs several of these figures in a loop
    /// pays one pass per figure per read.
    /// </summary>
    public decimal Shipment_InvoicedPrice_WithFuelExtra => Shipment_InvoicedPrice_WithFuelExtra_Customer;
    public decimal Shipment_InvoicedPrice_WithFuelExtra_Standard
        => this.Sum(c => c.Shipment_InvoicedPrice_WithFuelExtra_Standard);
    public decimal Shipment_InvoicedPrice_WithFuelExtra_Customer
        => this.Sum(c => c.Shipment_InvoicedPrice_WithFuelExtra_Customer);

    public decimal Shipment_Commission_WithFuelExtra => Shipment_Commission_WithFuelExtra_Customer;
    public decimal Shipment_Commission_WithFuelExtra_Standard
        => this.Sum(c => c.Shipment_Commission_WithFuelExtra_Standard);
    public decimal Shipment_Commission_WithFuelExtra_Customer
        => this.Sum(c => c.Shipment_Commission_WithFuelExtra_Customer);

    /// <summary>
    /// The share figures have no Standard or Customer split. The per-shipment values are simply
    /// added together, with no averaging or weighting here. Example: two shipments at 0.4 each give
    /// 0.8.
    /// </summary>
    public decimal Shipment_SharePriceInvoicedPrice_WithFuelExtra
        => this.Sum(c => c.Shipment_SharePriceInvoicedPrice_WithFuelExtra);
    public decimal Shipment_SharePriceResourceValue_WithFuelExtra
        => this.Sum(c => c.Shipment_SharePriceResourceValue_WithFuelExtra);
    /// <summary>
    /// The last share figure of the fuel-extra group; its two siblings above follow the same
    /// single-sum rule.
    /// </summary>
    public decimal Shipment_ShareCommissionResourceValue_WithFuelExtra
        => this.Sum(c => c.Shipment_ShareCommissionResourceValue_WithFuelExtra);

    // Utan brännstofftillägg
    public decimal Shipment_Price_WithoutFuelExtra => Shipment_Price_WithoutFuelExtra_Customer;
    /// <summary>
    /// This group repeats the fuel-extra group member for member, reading each shipment's
    /// WithoutFuelExtra values instead.
    /// </summary>
    public decimal Shipment_Price_WithoutFuelExtra_Standard
        => this.Sum(c => c.Shipment_Price_WithoutFuelExtra_Standard);
    public decimal Shipment_Price_WithoutFuelExtra_Customer
        => this.Sum(c => c.Shipment_Price_WithoutFuelExtra_Customer);

    public decimal Shipment_ResourceValue_WithoutFuelExtra => Shipment_ResourceValue_WithoutFuelExtra_Customer;
    public decimal Shipment_ResourceValue_WithoutFuelExtra_Standard
        => this.Sum(c => c.Shipment_ResourceValue_WithoutFuelExtra_Standard);
    public decimal Shipment_ResourceValue_WithoutFuelExtra_Customer
        => this.Sum(c => c.Shipment_ResourceValue_WithoutFuelExtra_Customer);

    public decimal Shipment_Diff_WithoutFuelExtra => Shipment_Diff_WithoutFuelExtra_Customer;
    public decimal Shipment_Diff_WithoutFuelExtra_Standard
        => this.Sum(c => c.Shipment_Diff_WithoutFuelExtra_Standard);
    public decimal Shipment_Diff_WithoutFuelExtra_Customer
        => this.Sum(c => c.Shipment_Diff_WithoutFuelExtra_Customer);

    /// <summary>
    /// As elsewhere, the unsuffixed invoiced price above forwards to this figure's Customer
    /// sibling, not to the Standard one.
    /// </summary>
    public decimal Shipment_InvoicedPrice_WithoutFuelExtra => Shipment_InvoicedPrice_WithoutFuelExtra_Customer;
    public decimal Shipment_InvoicedPrice_WithoutFuelExtra_Standard
        => this.Sum(c => c.Shipment_InvoicedPrice_WithoutFuelExtra_Standard);
    public decimal Shipment_InvoicedPrice_WithoutFuelExtra_Customer
        => this.Sum(c => c.Shipment_InvoicedPrice_WithoutFuelExtra_Customer);

    public decimal Shipment_Commission_WithoutFuelExtra => Shipment_Commission_WithoutFuelExtra_Customer;
    public decimal Shipment_Commission_WithoutFuelExtra_Standard
        => this.Sum(c => c.Shipment_Commission_WithoutFuelExtra_Standard);
    public decimal Shipment_Commission_WithoutFuelExtra_Customer
        => this.Sum(c => c.Shipment_Commission_WithoutFuelExtra_Customer);

    /// <summary>
    /// These share sums also add the raw per-shipment values, so they grow with the number of
    /// shipments in the list.
    /// </summary>
    public decimal Shipment_SharePriceInvoicedPrice_WithoutFuelExtra
        => this.Sum(c => c.Shipment_SharePriceInvoicedPrice_WithoutFuelExtra);
    public decimal Shipment_SharePriceResourceValue_WithoutFuelExtra
        => this.Sum(c => c.Shipment_SharePriceResourceValue_WithoutFuelExtra);
    public decimal Shipment_ShareCommissionResourceValue_WithoutFuelExtra
        => this.Sum(c => c.Shipment_ShareCommissionResourceValue_WithoutFuelExtra);

    // Brännstofftillägg only
    public decimal Shipment_Price_FuelExtraOnly => Shipment_Price_FuelExtraOnly_Customer;
    /// <summary>
    /// The FuelExtraOnly group sums each shipment's own FuelExtraOnly members; nothing here
    /// subtracts the without-fuel-extra figures from the with-fuel-extra ones.
    /// </summary>
    public decimal Shipment_Price_FuelExtraOnly_Standard
        => this.Sum(c => c.Shipment_Price_FuelExtraOnly_Standard);
    public decimal Shipment_Price_FuelExtraOnly_Customer
        => this.Sum(c => c.Shipment_Price_FuelExtraOnly_Customer);

    public decimal Shipment_ResourceValue_FuelExtraOnly => Shipment_ResourceValue_FuelExtraOnly_Customer;
    public decimal Shipment_ResourceValue_FuelExtraOnly_Standard
        => this.Sum(c => c.Shipment_ResourceValue_FuelExtraOnly_Standard);
    public decimal Shipment_ResourceValue_FuelExtraOnly_Customer
        => this.Sum(c => c.Shipment_ResourceValue_FuelExtraOnly_Customer);

    /// <summary>
    /// The difference is read from each shipment and added up; this class does not compute it from
    /// price and resource value.
    /// </summary>
    public decimal Shipment_Diff_FuelExtraOnly => Shipment_Diff_FuelExtraOnly_Customer;
    public decimal Shipment_Diff_FuelExtraOnly_Standard
        => this.Sum(c => c.Shipment_Diff_FuelExtraOnly_Standard);
    public decimal Shipment_Diff_FuelExtraOnly_Customer
        => this.Sum(c => c.Shipment_Diff_FuelExtraOnly_Customer);

    /// <summary>
    /// Unlike its neighbours, this figure has no Standard or Customer variant and no forwarding
    /// plain name; it adds the single per-shipment value directly.
    /// </summary>
    public decimal Shipment_InvoicedPrice_FuelExtraOnly
        => this.Sum(c => c.Shipment_InvoicedPrice_FuelExtraOnly);

    public decimal Shipment_Commission_FuelExtraOnly => Shipment_Commission_FuelExtraOnly_Customer;
    public decimal Shipment_Commission_FuelExtraOnly_Standard
        => this.Sum(c => c.Shipment_Commission_FuelExtraOnly_Standard);
    public decimal Shipment_Commission_FuelExtraOnly_Customer
        => this.Sum(c => c.Shipment_Commission_FuelExtraOnly_Customer);

    /// <summary>
    /// The share figures here follow the same rule as in the groups above: a direct sum with no
    /// split.
    /// </summary>
    public decimal Shipment_SharePriceInvoicedPrice_FuelExtraOnly
        => this.Sum(c => c.Shipment_SharePriceInvoicedPrice_FuelExtraOnly);
    public decimal Shipment_SharePriceResourceValue_FuelExtraOnly
        => this.Sum(c => c.Shipment_SharePriceResourceValue_FuelExtraOnly);
    public decimal Shipment_ShareCommissionResourceValue_FuelExtraOnly
        => this.Sum(c => c.Shipment_ShareCommissionResourceValue_FuelExtraOnly);

    #endregion

    #region Total - value...

    // TotalRecords - with fuelExtra
    public decimal Total_Price_WithFuelExtra => Total_Price_WithFuelExtra_Customer;
    /// <summary>
    /// The Total group mirrors the Shipment group one for one but reads each shipment's Total
    /// members; how those differ from the Shipment members is decided in Shipment, and this class
    /// only adds them up.
    /// </summary>
    public decimal Total_Price_WithFuelExtra_Standard
        => this.Sum(c => c.Total_Price_WithFuelExtra_Standard);
    public decimal Total_Price_WithFuelExtra_Customer
        => this.Sum(c => c.Total_Price_WithFuelExtra_Customer);

    /// <summary>
    /// The plain Total_ResourceValue_WithFuelExtra above returns this Customer sum.
    /// </summary>
    public decimal Total_ResourceValue_WithFuelExtra => Total_ResourceValue_WithFuelExtra_Customer;
    public decimal Total_ResourceValue_WithFuelExtra_Standard
        => this.Sum(c => c.Total_ResourceValue_WithFuelExtra_Standard);
    public decimal Total_ResourceValue_WithFuelExtra_Customer
        => this.Sum(c => c.Total_ResourceValue_WithFuelExtra_Customer);

    public decimal Total_Diff_WithFuelExtra => Total_Diff_WithFuelExtra_Customer;
    public decimal Total_Diff_WithFuelExtra_Standard
        => this.Sum(c => c.Total_Diff_WithFuelExtra_Standard);
    public decimal Total_Diff_WithFuelExtra_Customer
        => this.Sum(c => c.Total_Diff_WithFuelExtra_Customer);

    /// <summary>
    /// An empty list gives 0 here as in every other figure, so a zero total does not show whether
    /// any shipments exist.
    /// </summary>
    public decimal Total_InvoicedPrice_WithFuelExtra => Total_InvoicedPrice_WithFuelExtra_Customer;
    public decimal Total_InvoicedPrice_WithFuelExtra_Standard
        => this.Sum(c => c.Total_InvoicedPrice_WithFuelExtra_Standard);
    public decimal Total_InvoicedPrice_WithFuelExtra_Customer
        => this.Sum(c => c.Total_InvoicedPrice_WithFuelExtra_Customer);

    public decimal Total_Commission_WithFuelExtra => Total_Commission_WithFuelExtra_Customer;
    public decimal Total_Commission_WithFuelExtra_Standard
        => this.Sum(c => c.Total_Commission_WithFuelExtra_Standard);
    public decimal Total_Commission_WithFuelExtra_Customer
        => this.Sum(c => c.Total_Commission_WithFuelExtra_Customer);

    /// <summary>
    /// Like the Shipment share figures, this adds the raw per-shipment values.
    /// </summary>
    public decimal Total_SharePriceInvoicedPrice_WithFuelExtra
        => this.Sum(c => c.Total_SharePriceInvoicedPrice_WithFuelExtra);
    public decimal Total_SharePriceResourceValue_WithFuelExtra
        => this.Sum(c => c.Total_SharePriceResourceValue_WithFuelExtra);
    public decimal Total_ShareCommissionResourceValue_WithFuelExtra
        => this.Sum(c => c.Total_ShareCommissionResourceValue_WithFuelExtra);

    // TotalRecords - without fuelExtra
    public decimal Total_Price_WithoutFuelExtra => Total_Price_WithoutFuelExtra_Customer;
    /// <summary>
    /// This group follows the same layout as the with-fuel-extra totals, reading each shipment's
    /// WithoutFuelExtra totals.
    /// </summary>
    public decimal Total_Price_WithoutFuelExtra_Standard
        => this.Sum(c => c.Total_Price_WithoutFuelExtra_Standard);
    public decimal Total_Price_WithoutFuelExtra_Customer
        => this.Sum(c => c.Total_Price_WithoutFuelExtra_Customer);

    public decimal Total_ResourceValue_WithoutFuelExtra => Total_ResourceValue_WithoutFuelExtra_Customer;
    public decimal Total_ResourceValue_WithoutFuelExtra_Standard
        => this.Sum(c => c.Total_ResourceValue_WithoutFuelExtra_Standard);
    public decimal Total_ResourceValue_WithoutFuelExtra_Customer
        => this.Sum(c => c.Total_ResourceValue_WithoutFuelExtra_Customer);

    public decimal Total_Diff_WithoutFuelExtra => Total_Diff_WithoutFuelExtra_Customer;
    public decimal Total_Diff_WithoutFuelExtra_Standard
        => this.Sum(c => c.Total_Diff_WithoutFuelExtra_Standard);
    public decimal Total_Diff_WithoutFuelExtra_Customer
        => this.Sum(c => c.Total_Diff_WithoutFuelExtra_Customer);

    /// <summary>
    /// The unsuffixed total invoiced price without fuel extra forwards to this Customer sum.
    /// </summary>
    public decimal Total_InvoicedPrice_WithoutFuelExtra => Total_InvoicedPrice_WithoutFuelExtra_Customer;
    public decimal Total_InvoicedPrice_WithoutFuelExtra_Standard
        => this.Sum(c => c.Total_InvoicedPrice_WithoutFuelExtra_Standard);
    public decimal Total_InvoicedPrice_WithoutFuelExtra_Customer
        => this.Sum(c => c.Total_InvoicedPrice_WithoutFuelExtra_Customer);

    public decimal Total_Commission_WithoutFuelExtra => Total_Commission_WithoutFuelExtra_Customer;
    public decimal Total_Commission_WithoutFuelExtra_Standard
        => this.Sum(c => c.Total_Commission_WithoutFuelExtra_Standard);
    public decimal Total_Commission_WithoutFuelExtra_Customer
        => this.Sum(c => c.Total_Commission_WithoutFuelExtra_Customer);

    /// <summary>
    /// These are direct sums of the per-shipment totals, with no division by count.
    /// </summary>
    public decimal Total_SharePriceInvoicedPrice_WithoutFuelExtra
        => this.Sum(c => c.Total_SharePriceInvoicedPrice_WithoutFuelExtra);
    public decimal Total_SharePriceResourceValue_WithoutFuelExtra
        => this.Sum(c => c.Total_SharePriceResourceValue_WithoutFuelExtra);
    public decimal Total_ShareCommissionResourceValue_WithoutFuelExtra
        => this.Sum(c => c.Total_ShareCommissionResourceValue_WithoutFuelExtra);

    // TotalRecords - fuelExtra only
    public decimal Total_Price_FuelExtraOnly => Total_Price_FuelExtraOnly_Customer;
    /// <summary>
    /// This group holds the fuel-extra-only totals, laid out like the shipment-level
    /// fuel-extra-only group.
    /// </summary>
    public decimal Total_Price_FuelExtraOnly_Standard
        => this.Sum(c => c.Total_Price_FuelExtraOnly_Standard);
    public decimal Total_Price_FuelExtraOnly_Customer
        => this.Sum(c => c.Total_Price_FuelExtraOnly_Customer);

    public decimal Total_ResourceValue_FuelExtraOnly => Total_ResourceValue_FuelExtraOnly_Customer;
    public decimal Total_ResourceValue_FuelExtraOnly_Standard
        => this.Sum(c => c.Total_ResourceValue_FuelExtraOnly_Standard);
    public decimal Total_ResourceValue_FuelExtraOnly_Customer
        => this.Sum(c => c.Total_ResourceValue_FuelExtraOnly_Customer);

    /// <summary>
    /// Each shipment's own difference total is added here; nothing is derived from the price and
    /// resource value totals.
    /// </summary>
    public decimal Total_Diff_FuelExtraOnly => Total_Diff_FuelExtraOnly_Customer;
    public decimal Total_Diff_FuelExtraOnly_Standard
        => this.Sum(c => c.Total_Diff_FuelExtraOnly_Standard);
    public decimal Total_Diff_FuelExtraOnly_Customer
        => this.Sum(c => c.Total_Diff_FuelExtraOnly_Customer);

    /// <summary>
    /// Matching its Shipment counterpart, this figure has a single sum and no Standard, Customer or
    /// forwarding variant.
    /// </summary>
    public decimal Total_InvoicedPrice_FuelExtraOnly
        => this.Sum(c => c.Total_InvoicedPrice_FuelExtraOnly);

    public decimal Total_Commission_FuelExtraOnly => Total_Commission_FuelExtraOnly_Customer;
    public decimal Total_Commission_FuelExtraOnly_Standard
        => this.Sum(c => c.Total_Commission_FuelExtraOnly_Standard);
    public decimal Total_Commission_FuelExtraOnly_Customer
        => this.Sum(c => c.Total_Commission_FuelExtraOnly_Customer);

    /// <summary>
    /// The share totals keep the same direct-sum rule as every other share figure in the class.
    /// </summary>
    public decimal Total_SharePriceInvoicedPrice_FuelExtraOnly
        => this.Sum(c => c.Total_SharePriceInvoicedPrice_FuelExtraOnly);
    public decimal Total_SharePriceResourceValue_FuelExtraOnly
        => this.Sum(c => c.Total_SharePriceResourceValue_FuelExtraOnly);
    /// <summary>
    /// The final aggregate of the class; like all the others, it is recomputed over the current
    /// list on each read and holds no cached state.
    /// </summary>
    public decimal Total_ShareCommissionResourceValue_FuelExtraOnly
        => this.Sum(c => c.Total_ShareCommissionResourceValue_FuelExtraOnly);

    #endregion
}

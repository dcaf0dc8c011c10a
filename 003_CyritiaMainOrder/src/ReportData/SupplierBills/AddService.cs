/*
 * Wraps one added-service record of a supplier bill. Most identifiers and texts are read straight
 * through from the model. The service type is looked up in the cache on each access. All money
 * figures are computed over the Rows list, which the constructor leaves empty for the caller to
 * fill. Plain Total* properties sum a single field across the rows, while the fuel-extra variants
 * hand the rows to PriceHelper.GetPrice through GetPrice. Header has to be assigned before
 * InitCorrectionlist is called and before ShipmentKey is read on a non-empty Rows list, because
 * both of them use it.
 */
using Cyritia.Main.Common;
using System.Collections.Generic;

namespace Cyritia.Main.Order.ReportData.SupplierBills;

public class AddService : Cyritia.Main.Order.ReportData.SupplierBills.Lists.BillItem
{
	/// <summary>
	/// Used only by AddServiceType, to resolve the price add-service type for this office and type
	/// id.
	/// </summary>
	protected readonly ICache _cache;
	private readonly Cyritia.Main.Model.ReportData.SupplierBills.AddService _model;
	/// <summary>
	/// Remains null until InitCorrectionlist runs, which creates the list from the current Header.
	/// </summary>
	public Cyritia.Main.Order.ReportData.SupplierBills.Lists.BillItemList<Correction> Corrections;

	public override Header Header { get; set; }

	public override Delivery Delivery { get; set; }

	public override Shipment Shipment { get; set; }

	/// <summary>
	/// Starts as an empty list in the constructor. The setter is public, so a caller can swap in
	/// another list, and every total and price below then reads that list. A null list makes them
	/// throw.
	/// </summary>
	public List<Row> Rows { get; set; }

	public int SBI_Id => _model.SBI_Id;

	public int PAS_Id => _model.PAS_Id;
	
	/// <summary>
	/// The setter writes through to the backing model, so changing OFF_Id here also changes the
	/// value that AddServiceType and ShipmentKey read.
	/// </summary>
	public override int OFF_Id { get { return _model.OFF_Id; } protected set { _model.OFF_Id = value; } }
	
	/// <summary>
	/// Identifies this item to the BillItem base by its PAS_Id.
	/// </summary>
	internal override int ItemId => PAS_Id;

	public int PAS_DEL_Id => _model.PAS_DEL_Id;

	public int PAS_SHI_Id => _model.PAS_SHI_Id;

	public int PAS_PAT_Id => _model.PAS_PAT_Id;

	public string PAS_Descr => _model.PAS_Descr;

	public decimal PAS_Quantity => _model.PAS_Quantity;

	public decimal PAS_PFactorOffTime => _model.PAS_PFactorOffTime;

	public System.DateTime PAS_CreateDate => _model.PAS_CreateDate;

	/// <summary>
	/// This is not stored; every read makes a fresh cache call using OFF_Id and PAS_PAT_Id.
	/// PAT_Name and PAT_Descr each read it, so reading both makes two lookups.
	/// </summary>
	public Cyritia.Main.Common.CacheItems.SelectableItems.PriceAddServiceType AddServiceType => _cache.PriceAddServiceTypes.GetSingle(OFF_Id, PAS_PAT_Id, true);

	public int PAT_Id => PAS_PAT_Id;

	public string PAT_Name => AddServiceType.PAT_Name;

    public string PAT_Descr => AddServiceType.PAT_Descr;

	/// <summary>
	/// Each unsuffixed total in this class returns its Customer variant. Use the *Standard property
	/// when the standard figure is needed.
	/// </summary>
	public decimal TotalResourceValue => TotalResourceValueCustomer;

	public decimal TotalResourceValueStandard
	{
		get
		{
			decimal result = default(decimal);
			// Adds up the standard resource value of every row. An empty list gives 0.
			foreach (Row row in Rows)
			{
				result += row.ResourceValue_Standard;
			}

			return result;
		}
	}

	public decimal TotalResourceValueCustomer
	{
		get
		{
			decimal result = default(decimal);
			// Adds up the customer resource value of every row, for example 10 and 5 give 15.
			foreach (Row row in Rows)
			{
				result += row.ResourceValue_Customer;
			}

			return result;
		}
	}

	public decimal TotalPrice => TotalPriceCustomer;

	public decimal TotalPriceStandard
	{
		get
		{
			decimal result = default(decimal);
			// Sums Price_Standard over all rows; with no rows the result is 0.
			foreach (Row row in Rows)
			{
				result += row.Price_Standard;
			}

			return result;
		}
	}

	public decimal TotalPriceCustomer
	{
		get
		{
			decimal result = default(decimal);
			// Sums Price_Customer over all rows. For rows priced 12.50 and 7.50 the result is
			// 20.00.
			foreach (Row row in Rows)
			{
				result += row.Price_Customer;
			}

			return result;
		}
	}

	/// <summary>
	/// The share is not summed. The first row's Share is returned as is, so with rows holding 0.4
	/// and 0.6 the result is 0.4.
	/// </summary>
	public decimal? TotalShare
	{
		get
		{
			// Returning null here lets callers tell an empty service apart from a real share of 0.
			// Without this check, Rows[0] would throw.
			if (Rows.Count == 0)
			{
				return null;
			}

            return Rows[0].Share;
        }
	}

    public decimal TotalResourceValueExcludingFuelExtra => TotalResourceValueExcludingFuelExtraCustomer;

    public decimal TotalResourceValueExcludingFuelExtraStandard
    {
        get
        {
            decimal result = default(decimal);
            // Sums the standard resource value without the fuel extra; empty gives 0.
            foreach(Row row in Rows)
            {
                result += row.ResourceValueExcludingFuelExtra_Standard;
            }
            return result;
        }
    }

	public decimal TotalResourceValueExcludingFuelExtraCustomer
	{
		get
		{
			decimal result = default(decimal);
			foreach (Row row in Rows)
			{
				result += row.ResourceValueExcludingFuelExtra_Customer;
			}

			return result;
		}
	}

	public decimal TotalPriceExcludingFuelExtra => TotalPriceExcludingFuelExtraCustomer;

    public decimal TotalPriceExcludingFuelExtraStandard
    {
        get
        {
            decimal result = default(decimal);
            foreach (Row row in Rows)
            {
                // Sums the standard price without the fuel extra across all rows.
                result += row.PriceExcludingFuelExtra_Standard;
            }
            return result;
        }
    }

	public decimal TotalPriceExcludingFuelExtraCustomer
	{
		get
		{
			decimal result = default(decimal);
			foreach (Row row in Rows)
			{
				result += row.PriceExcludingFuelExtra_Customer;
			}

			return result;
		}
	}

	public decimal? TotalShareExcludingFuelExtra
	{
		get
		{
			// Works like TotalShare: null when there are no rows, otherwise the first row's
			// ShareExcludingFuelExtra.
			if (Rows.Count == 0)
			{
				return null;
			}

			return Rows[0].ShareExcludingFuelExtra;
		}
	}

	/// <summary>
	/// Builds the key that groups this service by shipment. The office and shipment ids come from
	/// this service. The row office, employee, vehicle and the fourth resource id come from the
	/// first row only. The last part comes from Header, resolved for that row's SBR_RCU_OFF_Id.
	/// </summary>
	public Cyritia.Main.Order.ReportData.SupplierBills.Lists.ShipmentKey ShipmentKey
	{
		get
		{
			// With no rows, a key made by the parameterless constructor is returned, and Header is
			// not touched.
			if (Rows.Count == 0)
			{
				return new Cyritia.Main.Order.ReportData.SupplierBills.Lists.ShipmentKey();
			}
			// Header must be non-null here, or this line throws. Any later rows have no effect on
			// the key.
			return new Cyritia.Main.Order.ReportData.SupplierBills.Lists.ShipmentKey(OFF_Id, PAS_SHI_Id, Rows[0].OFF_Id, Rows[0].RCU_EMP_Id, Rows[0].RCU_VHC_Id, Rows[0].RCU_SCO_Id, this.Header.GetResourceOfficeMRT(Rows[0].SBR_RCU_OFF_Id));
		}
	}

    #region FuelExtra included!

    /// <summary>
    /// Each price kind in this region comes as an unsuffixed alias plus Standard and Customer
    /// variants. The alias returns the Customer figure.
    /// </summary>
    public decimal Price_WithFuelExtra => Price_WithFuelExtra_Customer;

    public decimal Price_WithFuelExtra_Standard
    {
        get
        {
            // Passing false makes PriceHelper compute the standard figure, not the customer
            // figure.
            return GetPrice(PriceHelper.PriceTypes.Price, PriceHelper.FuelExtraOptions.WithFuelExtra, false);
        }
    }

    public decimal Price_WithFuelExtra_Customer
    {
        get
        {
            return GetPrice(PriceHelper.PriceTypes.Price, PriceHelper.FuelExtraOptions.WithFuelExtra);
        }
    }

    public decimal ResourceValue_WithFuelExtra => ResourceValue_WithFuelExtra_customer;

    public decimal ResourceValue_WithFuelExtra_Standard
    {
        get
        {
            return GetPrice(PriceHelper.PriceTypes.ResourceValue, PriceHelper.FuelExtraOptions.WithFuelExtra, false);
        }
    }

    public decimal ResourceValue_WithFuelExtra_customer
    {
        get
        {
            return GetPrice(PriceHelper.PriceTypes.ResourceValue, PriceHelper.FuelExtraOptions.WithFuelExtra);
        }
    }

    public decimal Diff_WithFuelExtra => Diff_WithFuelExtra_customer;

    public decimal Diff_WithFuelExtra_Standard
    {
        get
        {
            return GetPrice(PriceHelper.PriceTypes.Diff, PriceHelper.FuelExtraOptions.WithFuelExtra, false);
        }
    }

    public decimal Diff_WithFuelExtra_customer
    {
        get
        {
            return GetPrice(PriceHelper.PriceTypes.Diff, PriceHelper.FuelExtraOptions.WithFuelExtra);
        }
    }

    public decimal InvoicedPrice_WithFuelExtra => InvoicedPrice_WithFuelExtra_Customer;

    public decimal InvoicedPrice_WithFuelExtra_Standard
    {
        get
        {
            return GetPrice(PriceHelper.PriceTypes.InvoicedPrice, PriceHelper.FuelExtraOptions.WithFuelExtra, false);
        }
    }

    public decimal InvoicedPrice_WithFuelExtra_Customer
    {
        get
        {
            return GetPrice(PriceHelper.PriceTypes.InvoicedPrice, PriceHelper.FuelExtraOptions.WithFuelExtra);
        }
    }

    public decimal Commission_WithFuelExtra => Commission_WithFuelExtra_Customer;

    public decimal Commission_WithFuelExtra_Standard
    {
        get
        {
            return GetPrice(PriceHelper.PriceTypes.Commission, PriceHelper.FuelExtraOptions.WithFuelExtra, false);
        }
    }

    public decimal Commission_WithFuelExtra_Customer
    {
        get
        {
            return GetPrice(PriceHelper.PriceTypes.Commission, PriceHelper.FuelExtraOptions.WithFuelExtra);
        }
    }

    /// <summary>
    /// The three Share* properties in each region pass false and have no Customer variant, so they
    /// always use the standard setting.
    /// </summary>
    public decimal SharePriceInvoicedPrice_WithFuelExtra
    {
        get
        {
            return GetPrice(PriceHelper.PriceTypes.SharePriceInvoicedPrice, PriceHelper.FuelExtraOptions.WithFuelExtra, false);
        }
    }

    public decimal SharePriceResourceValue_WithFuelExtra
    {
        get
        {
            return GetPrice(PriceHelper.PriceTypes.SharePriceResourceValue, PriceHelper.FuelExtraOptions.WithFuelExtra, false);
        }
    }

    public decimal ShareCommissionResourceValue_WithFuelExtra
    {
        get
        {
            return GetPrice(PriceHelper.PriceTypes.ShareCommissionResourceValue, PriceHelper.FuelExtraOptions.WithFuelExtra, false);
        }
    }

    #endregion FuelExtra included!

    #region FuelExtra not included!

    public decimal Price_WithoutFuelExtra => Price_WithoutFuelExtra_Customer;

    public decimal Price_WithoutFuelExtra_Standard
    {
        get
        {
            // Same price kind as the fuel-extra region; only the FuelExtraOptions argument changes
            // to exclude the fuel extra.
            return GetPrice(PriceHelper.PriceTypes.Price, PriceHelper.FuelExtraOptions.WithoutFuelExtra, false);
        }
    }

    public decimal Price_WithoutFuelExtra_Customer
    {
        get
        {
            return GetPrice(PriceHelper.PriceTypes.Price, PriceHelper.FuelExtraOptions.WithoutFuelExtra);
        }
    }

    public decimal ResourceValue_WithoutFuelExtra => ResourceValue_WithoutFuelExtra_Customer;

    public decimal ResourceValue_WithoutFuelExtra_Standard
    {
        get
        {
            return GetPrice(PriceHelper.PriceTypes.ResourceValue, PriceHelper.FuelExtraOptions.WithoutFuelExtra, false);
        }
    }

    public decimal ResourceValue_WithoutFuelExtra_Customer
    {
        get
        {
            return GetPrice(PriceHelper.PriceTypes.ResourceValue, PriceHelper.FuelExtraOptions.WithoutFuelExtra);
        }
    }

    public decimal Diff_WithoutFuelExtra => Diff_WithoutFuelExtra_Customer;

    public decimal Diff_WithoutFuelExtra_Standard
    {
        get
        {
            return GetPrice(PriceHelper.PriceTypes.Diff, PriceHelper.FuelExtraOptions.WithoutFuelExtra, false);
        }
    }

    public decimal Diff_WithoutFuelExtra_Customer
    {
        get
        {
            return GetPrice(PriceHelper.PriceTypes.Diff, PriceHelper.FuelExtraOptions.WithoutFuelExtra);
        }
    }

    public decimal InvoicedPrice_WithoutFuelExtra => InvoicedPrice_WithoutFuelExtra_Customer;

    public decimal InvoicedPrice_WithoutFuelExtra_Standard
    {
        get
        {
            return GetPrice(PriceHelper.PriceTypes.InvoicedPrice, PriceHelper.FuelExtraOptions.WithoutFuelExtra, false);
        }
    }

    public decimal InvoicedPrice_WithoutFuelExtra_Customer
    {
        get
        {
            return GetPrice(PriceHelper.PriceTypes.InvoicedPrice, PriceHelper.FuelExtraOptions.WithoutFuelExtra);
        }
    }

    public decimal Commission_WithoutFuelExtra => Commission_WithoutFuelExtra_Customer;

    public decimal Commission_WithoutFuelExtra_Standard
    {
        get
        {
            return GetPrice(PriceHelper.PriceTypes.Commission, PriceHelper.FuelExtraOptions.WithoutFuelExtra, false);
        }
    }

    public decimal Commission_WithoutFuelExtra_Customer
    {
        get
        {
            return GetPrice(PriceHelper.PriceTypes.Commission, PriceHelper.FuelExtraOptions.WithoutFuelExtra);
        }
    }

    public decimal SharePriceInvoicedPrice_WithoutFuelExtra
    {
        get
        {
            return GetPrice(PriceHelper.PriceTypes.SharePriceInvoicedPrice, PriceHelper.FuelExtraOptions.WithoutFuelExtra, false);
        }
    }

    public decimal SharePriceResourceValue_WithoutFuelExtra
    {
        get
        {
            return GetPrice(PriceHelper.PriceTypes.SharePriceResourceValue, PriceHelper.FuelExtraOptions.WithoutFuelExtra, false);
        }
    }

    public decimal ShareCommissionResourceValue_WithoutFuelExtra
    {
        get
        {
            return GetPrice(PriceHelper.PriceTypes.ShareCommissionResourceValue, PriceHelper.FuelExtraOptions.WithoutFuelExtra, false);
        }
    }

    #endregion FuelExtra not included!

    #region FuelExtra only!

    public decimal Price_FuelExtraOnly => Price_FuelExtraOnly_Customer;

    public decimal Price_FuelExtraOnly_Standard
    {
        get
        {
            // This region passes FuelExtraOnly, so the result covers just the fuel extra portion
            // of the rows.
            return GetPrice(PriceHelper.PriceTypes.Price, PriceHelper.FuelExtraOptions.FuelExtraOnly, false);
        }
    }

    public decimal Price_FuelExtraOnly_Customer
    {
        get
        {
            return GetPrice(PriceHelper.PriceTypes.Price, PriceHelper.FuelExtraOptions.FuelExtraOnly);
        }
    }

    public decimal ResourceValue_FuelExtraOnly => ResourceValue_FuelExtraOnly_Customer;

    public decimal ResourceValue_FuelExtraOnly_Standard
    {
        get
        {
            return GetPrice(PriceHelper.PriceTypes.ResourceValue, PriceHelper.FuelExtraOptions.FuelExtraOnly, false);
        }
    }

    public decimal ResourceValue_FuelExtraOnly_Customer
    {
        get
        {
            return GetPrice(PriceHelper.PriceTypes.ResourceValue, PriceHelper.FuelExtraOptions.FuelExtraOnly);
        }
    }

    public decimal Diff_FuelExtraOnly => Diff_FuelExtraOnly_Customer;

    public decimal Diff_FuelExtraOnly_Standard
    {
        get
        {
            return GetPrice(PriceHelper.PriceTypes.Diff, PriceHelper.FuelExtraOptions.FuelExtraOnly, false);
        }
    }

    public decimal Diff_FuelExtraOnly_Customer
    {
        get
        {
            return GetPrice(PriceHelper.PriceTypes.Diff, PriceHelper.FuelExtraOptions.FuelExtraOnly);
        }
    }

    /// <summary>
    /// Unlike the other price kinds here, this one has no Customer variant or alias. It passes
    /// false, so it returns the standard invoiced price of the fuel extra.
    /// </summary>
    public decimal InvoicedPrice_FuelExtraOnly
    {
        get
        {
            return GetPrice(PriceHelper.PriceTypes.InvoicedPrice, PriceHelper.FuelExtraOptions.FuelExtraOnly, false);
        }
    }

    public decimal Commission_FuelExtraOnly => Commission_FuelExtraOnly_Customer;

    public decimal Commission_FuelExtraOnly_Standard
    {
        get
        {
            return GetPrice(PriceHelper.PriceTypes.Commission, PriceHelper.FuelExtraOptions.FuelExtraOnly, false);
        }
    }

    public decimal Commission_FuelExtraOnly_Customer
    {
        get
        {
            return GetPrice(PriceHelper.PriceTypes.Commission, PriceHelper.FuelExtraOptions.FuelExtraOnly);
        }
    }

    public decimal SharePriceInvoicedPrice_FuelExtraOnly
    {
        get
        {
            return GetPrice(PriceHelper.PriceTypes.SharePriceInvoicedPrice, PriceHelper.FuelExtraOptions.FuelExtraOnly, false);
        }
    }

    public decimal SharePriceResourceValue_FuelExtraOnly
    {
        get
        {
            return GetPrice(PriceHelper.PriceTypes.SharePriceResourceValue, PriceHelper.FuelExtraOptions.FuelExtraOnly, false);
        }
    }

    public decimal ShareCommissionResourceValue_FuelExtraOnly
    {
        get
        {
            return GetPrice(PriceHelper.PriceTypes.ShareCommissionResourceValue, PriceHelper.FuelExtraOptions.FuelExtraOnly, false);
        }
    }

    #endregion FuelExtar only!

    /// <summary>
    /// Hands the full current Rows list to PriceHelper.GetPrice. With customerPrice left at its
    /// default of true it gives the customer figure, and with false the standard one.
    /// </summary>
    public decimal GetPrice(PriceHelper.PriceTypes priceType, PriceHelper.FuelExtraOptions fuelExtra, bool customerPrice = true)
    {
        return PriceHelper.GetPrice(Rows, priceType, fuelExtra, customerPrice);
    }

    /// <summary>
    /// The model is required: OFF_Id and every model-backed property dereference it.
    /// </summary>
    public AddService(ICache cache, Cyritia.Main.Model.ReportData.SupplierBills.AddService model)
	{
		this._cache = cache;
		// Rows is created before anything else can read it, so the totals return 0 and not an
		// exception until rows are added.
		Rows = new List<Row>();
		this._model = model;
		// This has to come after _model is assigned, because the OFF_Id setter writes into _model.
		// It stores model.OFF_Id back into the same model object.
		OFF_Id = model.OFF_Id;
	}

    /// <summary>
    /// Call this only after Header is set; the new list is built from the Header current at the
    /// time of the call. Calling it again replaces the list with a fresh one.
    /// </summary>
    public void InitCorrectionlist()
    {
        Corrections = new Lists.BillItemList<Correction>(Header);
    }
}

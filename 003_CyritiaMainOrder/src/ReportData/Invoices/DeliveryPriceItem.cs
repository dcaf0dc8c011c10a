/*
 * Wraps a price-item model record for invoice reports: most members pass its columns straight
 * through, and the rest compute totals from an invoice row and the parent delivery. The caller
 * sets the Delivery field after construction and then calls Associate, which looks up InvoiceRow.
 * Every price, tax and extra member reads that InvoiceRow. Sub-items point to their main item
 * through PIT_PIT_Id, and main-item totals and flags scan Delivery.PriceItems on every read.
 * Cache-backed members look up related records by OFF_Id plus an id each time they are read.
 */
using System.Collections.Generic;

namespace Cyritia.Main.Order.ReportData.Invoices;

public class DeliveryPriceItem : IKeyProvider
{
	/// <summary>
	/// Built in the constructor from OFF_Id and PIT_Id.
	/// </summary>
	public Key Key { get; init; }

	/// <summary>
	/// Filled by Associate. Until then, members that read invoice prices have no row to work from.
	/// </summary>
	public Row InvoiceRow;
	/// <summary>
	/// Must be set before Associate or any member that walks Delivery.PriceItems or Delivery.Header
	/// is used.
	/// </summary>
	public Delivery Delivery;

	protected readonly IAccountingRowHelperFactory _invoicesAccountingRowHelperFactory;
	protected readonly Common.ICache _cache;
	protected readonly Model.ReportData.Invoices.DeliveryPriceItem _model;

	public int OFF_Id => _model.OFF_Id;
	public int PIT_Id => _model.PIT_Id;
	public int INR_Id => _model.INR_Id;
	public int PIT_PIT_Id => _model.PIT_PIT_Id;
	public int PIT_PIY_Id => _model.PIT_PIY_Id;
	public int PIT_DEL_Id => _model.PIT_DEL_Id;
	public int PIT_PCC_Id => _model.PIT_PCC_Id;
	public int PIT_PCC_Id_MainItem => _model.PIT_PCC_Id_MainItem;
	public int? PIT_TAX_Id => _model.PIT_TAX_Id;
	public int? PIT_CUR_Id => _model.PIT_CUR_Id;
	public Model.Tables.RPC_ResourcePriceCopyMode? PIT_RPC_Id => _model.PIT_RPC_Id;
	public int? PIT_PAG_Id => _model.PIT_PAG_Id;
	public int PIT_USR_Id => _model.PIT_USR_Id;
	public int? PIT_RPS_Id => _model.PIT_RPS_Id;
	public int? PIT_MAS_Id => _model.PIT_MAS_Id;
	public int? PIT_PRG_Id => _model.PIT_PRG_Id;
	public int? PIT_PCU_Id_Unit1 => _model.PIT_PCU_Id_Unit1;
	public int? PIT_PCU_Id_Unit2 => _model.PIT_PCU_Id_Unit2;
	public int? PIT_DEO_Id => _model.PIT_DEO_Id;
	public string PIT_UnitName1 => _model.PIT_UnitName1;
	public string PIT_UnitName2 => _model.PIT_UnitName2;
	public string PIT_Descr => _model.PIT_Descr;
	public string PIT_ExtraId1 => _model.PIT_ExtraId1;
	public string PIT_ExtraId2 => _model.PIT_ExtraId2;
	public string PIT_ExtraId3 => _model.PIT_ExtraId3;
	public string PIT_ExtraId4 => _model.PIT_ExtraId4;
	public string PIT_ExtraId5 => _model.PIT_ExtraId5;
	public string PIT_ExtraId6 => _model.PIT_ExtraId6;
	public string PIT_ExtraId7 => _model.PIT_ExtraId7;
	public string PIT_ExtraId8 => _model.PIT_ExtraId8;
	public decimal? PIT_Quantity => _model.PIT_Quantity;
	public decimal? PIT_Unit1Quantity => _model.PIT_Unit1Quantity;
	public decimal? PIT_Unit2Quantity => _model.PIT_Unit2Quantity;
	public decimal? PIT_UnitPrice => _model.PIT_UnitPrice;
	public decimal? PIT_UnitPriceResource => _model.PIT_UnitPriceResource;
	public decimal? PIT_FixedPrice => _model.PIT_FixedPrice;
	public decimal? PIT_FixedPriceResource => _model.PIT_FixedPriceResource;
	public decimal PIT_DiscountFactor => _model.PIT_DiscountFactor;
	public decimal PIT_DiscountAmount => _model.PIT_DiscountAmount;
	public decimal PIT_KickBackFactor => _model.PIT_KickBackFactor;
	public decimal PIT_KickBackAmount => _model.PIT_KickBackAmount;
	public bool PIT_NoFuelExtra => _model.PIT_NoFuelExtra;
	public bool PIT_NoCurrencyExtra => _model.PIT_NoCurrencyExtra;
	public bool PIT_Automatic => _model.PIT_Automatic;
	public string PCC_Code => _model.PCC_Code;
	public string PCC_Name => _model.PCC_Name;
	public string PRG_Name => _model.PRG_Name;
	public string PRG_Code => _model.PRG_Code;
	public string Resource => _model.Resource;
	public string VHC_Number => _model.VHC_Number;
	public string EMP_CallNo => _model.EMP_CallNo;
	public string VHT_Name => _model.VHT_Name;
	public string VHC_RegNo => _model.VHC_RegNo;


	public decimal TotalPrice => TotalPrice_Customer;
	public decimal TotalPrice_Customer => InvoiceRow.Price_Customer;
	public decimal TotalPrice_Standard => InvoiceRow.Price_Standard;
	public decimal TotalPrice_Pricelist => InvoiceRow.Price_Pricelist;
	public decimal Tax_Customer => InvoiceRow.Tax_Customer;
	/// <summary>
	/// This item's customer price plus the customer prices of its sub-items. For example, 100 with
	/// sub-items of 20 and 5 gives 125.
	/// </summary>
	public decimal TotalPrice_MainItem => TotalPrice_Customer + TotalPrice_SubItems;

	/// <summary>
	/// Adds InvoiceRow.Price_Customer for every item in Delivery.PriceItems whose PIT_PIT_Id equals
	/// this PIT_Id, and returns 0 when there are none. Each such sub-item must already have been
	/// associated.
	/// </summary>
	public decimal TotalPrice_SubItems
	{
		get
		{
			decimal total = 0m;

			foreach (var item in Delivery.PriceItems)
			{
				if (item.PIT_PIT_Id == PIT_Id)
				{
					total += item.InvoiceRow.Price_Customer;
				}
			}

			return total;
		}
	}

	public decimal FuelExtra => InvoiceRow.FuelExtra_Customer;
	public decimal FuelExtraRate => InvoiceRow.FuelExtraRate;
	public decimal CurrencyExtra => InvoiceRow.CurrencyExtra_Customer;
	public decimal CurrencyExtraRate => InvoiceRow.CurrencyExtraRate;
	/// <summary>
	/// Takes the first value that is present: Unit1 quantity, then Unit2 quantity, then the plain
	/// quantity. The result can still be null.
	/// </summary>
	public decimal? Quantity
	{
		get
		{
			decimal? qty = null;

			if (PIT_Unit1Quantity.HasValue)
			{
				qty = PIT_Unit1Quantity;
			}
			else if (PIT_Unit2Quantity.HasValue)
			{
				qty = PIT_Unit2Quantity;
			}
			else
			{
				qty = PIT_Quantity;
			}

			return qty;
		}
	}

	/// <summary>
	/// The variable named qty ends up holding a price. A total of 125 over a quantity of 5 gives
	/// 25. When the quantity is null or 0, the division is skipped and TotalPrice is returned
	/// instead, which is this item's own price without sub-items.
	/// </summary>
	public decimal? UnitPrice_MainItem
	{
		get
		{
			decimal? qty = Quantity;

			if (qty != null && qty != 0)
			{
				qty = TotalPrice_MainItem / qty;
			}
			else
			{
				qty = TotalPrice;
			}

			return qty;
		}
	}

	/// <summary>
	/// True when any item in the delivery names this item as its parent. This flag and IsSubItem
	/// are computed separately, so both can be true for the same item.
	/// </summary>
	public bool IsMainItem
	{
		get
		{
			foreach (var item in Delivery.PriceItems)
			{
				if (item.PIT_PIT_Id == PIT_Id)
				{
					return true;
				}
			}

			return false;
		}
	}

	/// <summary>
	/// A PIT_PIT_Id of 0 means the item has no parent item.
	/// </summary>
	public bool IsSubItem => PIT_PIT_Id != 0;	

	/// <summary>
	/// Calls the cache only when both ids are positive, and otherwise returns null.
	/// </summary>
	public Common.CacheItems.SelectableItems.MaterialSite MaterialSite =>
		PIT_MAS_Id > 0 && OFF_Id > 0 ? _cache.MaterialSites.GetSingle(OFF_Id, PIT_MAS_Id.Value, true) : null;

	public Common.CacheItems.SelectableItems.PriceCollectionCalculation PriceCollectionCalculation =>
		_cache.PriceCollectionCalculations.GetSingle(OFF_Id, PIT_PCC_Id, true);

	public Common.CacheItems.SelectableItems.PriceCollectionCalculation PriceCollectionCalculationMainItem =>
		_cache.PriceCollectionCalculations.GetSingle(OFF_Id, PIT_PCC_Id_MainItem, true);

	/// <summary>
	/// A null id is turned into 0 before the lookup. What id 0 returns is up to the cache.
	/// </summary>
	public Common.CacheItems.SelectableItems.TaxRate TaxRate =>
		_cache.TaxRates.GetSingle(OFF_Id, PIT_TAX_Id ?? 0, true);

	public Common.CacheItems.SelectableItems.Currency Currency =>
		_cache.Currencies.GetSingle(OFF_Id, PIT_CUR_Id ?? 0, true);

	public Common.CacheItems.SelectableItems.ProductGroup ProductGroup =>
		_cache.ProductGroups.GetSingle(OFF_Id, PIT_PRG_Id ?? 0, true);

	/// <summary>
	/// Creates a new helper on each read and summarizes the header's sales-ledger items whose
	/// SLI_PIT_Id matches this item.
	/// </summary>
	public List<AccountingRow> Accounting
	{
		get
		{
			var accountingRowHelper = _invoicesAccountingRowHelperFactory.Create();
			return accountingRowHelper.GetSummarizedAccountingRows(Delivery.Header.SalesLedgerTransactionItems, a => a.SLI_PIT_Id == PIT_Id);
		}
	}

	public DeliveryPriceItem(IAccountingRowHelperFactory invoicesAccountingRowHelperFactory,
		Common.ICache cache, Model.ReportData.Invoices.DeliveryPriceItem model)
	{
		_invoicesAccountingRowHelperFactory = invoicesAccountingRowHelperFactory;
		_cache = cache;
		_model = model;
		// Runs after _model is assigned, because OFF_Id and PIT_Id are read from it.
		Key = new Key(OFF_Id, PIT_Id);
	}

	public void Associate()
	{
		// Looks the row up in the header's Rows by office and invoice-row id, so Delivery and
		// Delivery.Header must already be set.
		InvoiceRow = Delivery.Header.Rows[OFF_Id, INR_Id];
	}
}

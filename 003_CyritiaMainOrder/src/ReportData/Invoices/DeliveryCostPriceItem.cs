/*
 * Wraps one price item of a delivery for invoice reports as a read-only view over its model. It
 * adds a resolved quantity, parent and child checks, cache lookups for related records, and
 * accounting rows. The aliases make Currency, MaterialSite, PriceCollectionCalculation,
 * ProductGroup and TaxRate refer to the cache's selectable-item types. Lookups go through the
 * shared cache on each read rather than being stored, and IsMainItem and Accounting read the
 * Delivery field, which the caller must assign first. The factory builds items with the accounting
 * helper factory resolved from its Lazy wrapper on first use.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model.ReportData.Invoices;
using Cyritia.Main.Model.Tables;
using System;
using System.Collections.Generic;
using Cyritia.Main.Model;
using Currency = Cyritia.Main.Common.CacheItems.SelectableItems.Currency;
using MaterialSite = Cyritia.Main.Common.CacheItems.SelectableItems.MaterialSite;
using PriceCollectionCalculation = Cyritia.Main.Common.CacheItems.SelectableItems.PriceCollectionCalculation;
using ProductGroup = Cyritia.Main.Common.CacheItems.SelectableItems.ProductGroup;
using TaxRate = Cyritia.Main.Common.CacheItems.SelectableItems.TaxRate;

namespace Cyritia.Main.Order.ReportData.Invoices;

public class DeliveryCostPriceItem : IKeyProvider
{
    protected readonly IAccountingRowHelperFactory _invoicesAccountingRowHelperFactory;
    protected readonly ICache _cache;
    protected readonly Cyritia.Main.Model.ReportData.Invoices.DeliveryCostPriceItem _model;

    public Row InvoiceRow;
    /// <summary>
    /// Must be set before IsMainItem or Accounting is read.
    /// </summary>
    public Delivery Delivery;

    public DeliveryCostPriceItem(
        IAccountingRowHelperFactory invoicesAccountingRowHelperFactory,
        ICache cache,
        Cyritia.Main.Model.ReportData.Invoices.DeliveryCostPriceItem model)
    {
        _invoicesAccountingRowHelperFactory = invoicesAccountingRowHelperFactory;
        _cache = cache;
        _model = model;

        // Key is taken from office and price item id once, at construction.
        Key = new Key(OFF_Id, PIT_Id);
    }

    public int OFF_Id => _model.OFF_Id;
    public int PIT_Id => _model.PIT_Id;
    /// <summary>
    /// Parent item id; zero marks an item without a parent, as IsSubItem shows.
    /// </summary>
    public int PIT_PIT_Id => _model.PIT_PIT_Id;
    public int PIT_PIY_Id => _model.PIT_PIY_Id;
    public int PIT_DEL_Id => _model.PIT_DEL_Id;
    public int PIT_PCC_Id => _model.PIT_PCC_Id;
    public int PIT_PCC_Id_MainItem => _model.PIT_PCC_Id_MainItem;
    public int? PIT_TAX_Id => _model.PIT_TAX_Id;
    public int? PIT_CUR_Id => _model.PIT_CUR_Id;
    public RPC_ResourcePriceCopyMode? PIT_RPC_Id => _model.PIT_RPC_Id;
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
    public decimal? PIT_ContractorExpectedCost => _model.PIT_ContractorExpectedCost;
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
    public string SCO_LedgerNumber => _model.SCO_LedgerNumber;

    /// <summary>
    /// Picks the first non-null of Unit1, Unit2 and the plain quantity: with Unit1 null, Unit2 4
    /// and PIT_Quantity 10 the result is 4. A Unit1 value of 0 still wins, and the result is null
    /// only when all three are null.
    /// </summary>
    public decimal? Quantity
    {
        get
        {
            decimal? result;
            result = null;
            if (PIT_Unit1Quantity != null)
            {
                result = PIT_Unit1Quantity;
            }
            else if (PIT_Unit2Quantity != null)
            {
                result = PIT_Unit2Quantity;
            }
            else
            {
                result = PIT_Quantity;
            }
            return result;
        }
    }

    /// <summary>
    /// Scans every price item of the delivery on each read and is true when any of them names this
    /// item as its parent through PIT_PIT_Id; an item that has a parent can also be a main item.
    /// </summary>
    public bool IsMainItem
    {
        get
        {
            foreach (var pitem in Delivery.PriceItems)
            {
                if (pitem.PIT_PIT_Id == PIT_Id)
                {
                    return true;
                }
            }
            return false;
        }
    }

    public bool IsSubItem { get => PIT_PIT_Id != 0; }

    public MaterialSite MaterialSite
    {
        get
        {
            // Returns null unless both ids are positive; a null PIT_MAS_Id fails the lifted
            // comparison, so the cast only runs on a value.
            if (PIT_MAS_Id > 0 && OFF_Id > 0)
                return _cache.MaterialSites.GetSingle(OFF_Id, (int)PIT_MAS_Id);
            return null;
        }
    }

    /// <summary>
    /// Both calculations are looked up by office, one with the item's own calculation id and one
    /// with its main item's.
    /// </summary>
    public PriceCollectionCalculation PriceCollectionCalculation => _cache.PriceCollectionCalculations.GetSingle(OFF_Id, PIT_PCC_Id);
    public PriceCollectionCalculation PriceCollectionCalculationMainItem => _cache.PriceCollectionCalculations.GetSingle(OFF_Id, PIT_PCC_Id_MainItem);
    /// <summary>
    /// Null ids are passed to the cache as 0 rather than skipped.
    /// </summary>
    public TaxRate TaxRate => _cache.TaxRates.GetSingle(OFF_Id, PIT_TAX_Id ?? 0);
    public Currency Currency => _cache.Currencies.GetSingle(OFF_Id, PIT_CUR_Id ?? 0);
    public ProductGroup ProductGroup => _cache.ProductGroups.GetSingle(OFF_Id, (PIT_PRG_Id ?? 0));

    /// <summary>
    /// Creates a new helper on each read and summarizes only the header's ledger items whose
    /// SLI_PIT_Id matches this item.
    /// </summary>
    public List<AccountingRow> Accounting => _invoicesAccountingRowHelperFactory.Create()
        .GetSummarizedAccountingRows(Delivery.Header.SalesLedgerTransactionItems, 
            a => a.SLI_PIT_Id == PIT_Id);

    public Key Key { get; init; }
}

public class DeliveryCostPriceItemFactory : IDeliveryCostPriceItemFactory
{
    readonly Lazy<IAccountingRowHelperFactory> _invoicesAccountingRowHelperFactory;
    readonly ICache _cache;

    public DeliveryCostPriceItemFactory(
        Lazy<IAccountingRowHelperFactory> invoicesAccountingRowHelperFactory,
        ICache cache)
    {
        _invoicesAccountingRowHelperFactory = invoicesAccountingRowHelperFactory;
        _cache = cache;
    }

    public DeliveryCostPriceItem Create(Cyritia.Main.Model.ReportData.Invoices.DeliveryCostPriceItem model)
    {
        // Value resolves the helper factory on the first Create and reuses it afterwards, as Lazy
        // does.
        return new DeliveryCostPriceItem(_invoicesAccountingRowHelperFactory.Value, _cache, model);
    }
}

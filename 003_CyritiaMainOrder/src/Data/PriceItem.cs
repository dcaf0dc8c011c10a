/*
 * Holds one price line of a delivery as a Model.Order.PriceItem. Each setter writes the model only
 * when the value differs, sets DataChanged and raises the change; setters of price-relevant fields
 * also set PriceDataChanged unless IgnorePriceDataChanged is on. Article data is read from the
 * cache through PIT_PCC_Id, and UpdatePccIdChanged copies the article's defaults onto the line.
 * Invoice and receipt information is loaded once through the parent Delivery and decides
 * InvoiceClosed and IsLockedForEdit. Save passes the model's stored fields to IOrderDataStructure,
 * and Copy clones the model, clearing its ids and links unless the mode is Exact.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using NodaTime;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Order.Lists;
using Cyritia.Main.Order.Price;
using Cyritia.Main.Order.Price.PriceContainers;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Data;

/// <summary>
/// One price line (article) of an order.
/// </summary>
public class PriceItem : OrderDataItem<Cyritia.Main.Model.Order.PriceItem>
{
    /// <summary>
    /// Price and CorrectionResourceCreditingUnits are created here for every instance, so neither
    /// is ever null. A fresh tmpGuid is written into the current model; when a model is passed,
    /// Load replaces that model, and the line then carries the passed model's tmpGuid. USR_Id is
    /// only applied when no model is given; a loaded model keeps its own PIT_USR_Id.
    /// </summary>
    public PriceItem(IListCollectionViewExFactory implementationListCollectionViewExFactory, IResourceCreditingUnitListFactory resourceCreditingUnitListFactory, IPriceItemFactory priceItemFactory, IResourceCreditingUnitFactory resourceCreditingUnitFactory, IPriceItemPriceContainerFactory priceItemPriceContainerFactory,
        IOrderDataStructure orderDataStructureDataSource, ICyritiaLogger cyritiaLogger, IPriceUtilHelper priceUtilHelper, ICache cache, Delivery parent, int? USR_Id = null, Cyritia.Main.Model.Order.PriceItem model = null)
        : base(cyritiaLogger, parent)
    {
        _priceItemFactory = priceItemFactory;
        _resourceCreditingUnitFactory = resourceCreditingUnitFactory;
        _orderDataStructureDataSource = orderDataStructureDataSource;
        _priceUtilHelper = priceUtilHelper;
        _cache = cache;
        Price = priceItemPriceContainerFactory.Create();
        // The unit list is created with this line as its owner.
        CorrectionResourceCreditingUnits = resourceCreditingUnitListFactory.Create(this);
        _model.tmpGuid = Guid.NewGuid();
        if (model != null)
        {
            Load(model);
        }
        else if (USR_Id.HasValue)
        {
            _model.PIT_USR_Id = USR_Id.Value;
        }
    }

    protected readonly IPriceItemFactory _priceItemFactory;
    protected readonly IResourceCreditingUnitFactory _resourceCreditingUnitFactory;
    protected readonly IOrderDataStructure _orderDataStructureDataSource;
    protected readonly IPriceUtilHelper _priceUtilHelper;
    protected readonly ICache _cache;

    /// <summary>
    /// The calculated price rows of this line.
    /// </summary>
    public PriceItemPriceContainer Price { get; }

    /// <summary>
    /// Replaces the whole model without raising changes or touching DataChanged or
    /// PriceDataChanged. It records PIT_Id as XXX_Id_Database.
    /// </summary>
    internal override void Load(Cyritia.Main.Model.Order.PriceItem model)
    {
        _model = model;
        XXX_Id_Database = XXX_Id;
    }

    public override int OFF_Id
    {
        get { return _model.OFF_Id; }
        set { if (_model.OFF_Id != value) { _model.OFF_Id = value; DataChanged = true; OnPropertyChanged(nameof(OFF_Id)); } }
    }

    /// <summary>
    /// Maps the base id onto PIT_Id, so assigning XXX_Id goes through PIT_Id's change tracking.
    /// </summary>
    public override int XXX_Id { get => PIT_Id; set => PIT_Id = value; }

    /// <summary>
    /// While set, changing a price field does not mark the order for a new price calculation
    /// (used while the calculation itself writes the fields).
    /// </summary>
    public bool IgnorePriceDataChanged { get; set; }

    /// <summary>
    /// Null when the parent is not a Delivery. Shipment, BelongsToSubOrder, SetCreditStatus and the
    /// invoice and receipt lookups all depend on it.
    /// </summary>
    public Delivery Delivery { get => Parent as Delivery; set => Parent = value; }

    /// <summary>
    /// Identifies the line before it has an id; price rows point at it through targetGUID.
    /// </summary>
    public Guid tmpGuid { get => _model.tmpGuid; set => _model.tmpGuid = value; }

    /// <summary>
    /// The line this automatic sub line was made for, if any.
    /// </summary>
    public Guid? MainPriceItemGuid { get => _model.MainPriceItemGuid; set => _model.MainPriceItemGuid = value; }

    /// <summary>
    /// The resource crediting unit that credits this line's resource value.
    /// </summary>
    public ResourceCreditingUnit ResourceCreditingUnit { get; set; }

    /// <summary>
    /// The shipment the line belongs to (PIT_SHI_Id), or null.
    /// </summary>
    public Shipment Shipment
    {
        // An assigned shipment wins. Otherwise each read searches Delivery.Shipments for
        // PIT_SHI_Id, e.g. PIT_SHI_Id 7 gives the first shipment with SHI_Id 7. A PIT_SHI_Id of 0,
        // a missing delivery or no match all give null. Assigning null brings the lookup back.
        get => _shipment ?? (PIT_SHI_Id == 0 ? null : Delivery?.Shipments.FirstOrDefault(s => s.SHI_Id == PIT_SHI_Id));
        set => _shipment = value;
    }
    /// <summary>
    /// Set only through the Shipment setter. It is not in the model, so Copy does not carry it.
    /// </summary>
    private Shipment _shipment;

    /// <summary>
    /// The price collection calculation (article) of the line, or null.
    /// </summary>
    public Common.CacheItems.SelectableItems.PriceCollectionCalculation PriceCollectionCalculation => PIT_PCC_Id == 0 ? null : _cache.PriceCollectionCalculations.GetSingle(OFF_Id, PIT_PCC_Id, true);

    /// <summary>
    /// A toll fee line, made from the route's tolls.
    /// </summary>
    public bool TollArticle => PriceCollectionCalculation?.PCC_TollFee ?? false;

    /// <summary>
    /// A cost line the calculation adds by itself (the article's automatic cost).
    /// </summary>
    public bool AutomaticCost => PriceCollectionCalculation?.PCC_AutomaticCost ?? false;

    /// <summary>
    /// A line of a sub order of a consolidated or collection freight order.
    /// </summary>
    public bool BelongsToSubOrder => Delivery != null && PIT_DEL_Id != 0 && PIT_DEL_Id != Delivery.DEL_Id;

    /// <summary>
    /// While set, a new article id keeps the line's other fields.
    /// </summary>
    public bool IgnoreUpdatePccData { get; set; }

    /// <summary>
    /// The line keeps its saved prices instead of being calculated again.
    /// </summary>
    public bool UseSavedPrice { get; set; }

    /// <summary>
    /// The order discount the calculation put on the line, and the line's resource value before
    /// discounts.
    /// </summary>
    public decimal AutomaticOrderDiscount { get; set; }
    /// <summary>
    /// Like AutomaticOrderDiscount, this value lives on the object rather than in the model: Save
    /// does not pass it on, Copy does not carry it, and setting it raises no change.
    /// </summary>
    public decimal AutomaticResourceValueBeforeDiscount { get; set; }

    /// <summary>
    /// The delivery product the line was calculated for (0 for none).
    /// </summary>
    public int tmpDPR_Id { get; set; }

    /// <summary>
    /// Crediting units of corrections made to this line.
    /// </summary>
    public ResourceCreditingUnitList CorrectionResourceCreditingUnits { get; }

    /// <summary>
    /// These read the cached article on each access: null names and false for PCC_ResourceMandatory
    /// when PIT_PCC_Id is 0 or the article is not found.
    /// </summary>
    public string PCC_Name => PriceCollectionCalculation?.PCC_Name;
    public string PCC_Code => PriceCollectionCalculation?.PCC_Code;
    public bool PCC_ResourceMandatory => PriceCollectionCalculation?.PCC_ResourceMandatory ?? false;

    /// <summary>
    /// Setters without a PriceDataChanged step, such as this one, only mark DataChanged, so
    /// changing them does not ask for a new price calculation.
    /// </summary>
    public int PIT_Id
    {
        get { return _model.PIT_Id; }
        set { if (_model.PIT_Id != value) { _model.PIT_Id = value; DataChanged = true; OnPropertyChanged(nameof(PIT_Id)); } }
    }

    public int PIT_PIT_Id
    {
        get { return _model.PIT_PIT_Id; }
        set { if (_model.PIT_PIT_Id != value) { _model.PIT_PIT_Id = value; DataChanged = true; OnPropertyChanged(nameof(PIT_PIT_Id)); } }
    }

    public int PIT_PIT_Id_Combination
    {
        get { return _model.PIT_PIT_Id_Combination; }
        set { if (_model.PIT_PIT_Id_Combination != value) { _model.PIT_PIT_Id_Combination = value; DataChanged = true; OnPropertyChanged(nameof(PIT_PIT_Id_Combination)); } }
    }

    public int PIT_DEL_Id
    {
        get { return _model.PIT_DEL_Id; }
        set { if (_model.PIT_DEL_Id != value) { _model.PIT_DEL_Id = value; DataChanged = true; OnPropertyChanged(nameof(PIT_DEL_Id)); } }
    }

    public int PIT_SHI_Id
    {
        get { return _model.PIT_SHI_Id; }
        set { if (_model.PIT_SHI_Id != value) { _model.PIT_SHI_Id = value; DataChanged = true; OnPropertyChanged(nameof(PIT_SHI_Id)); } }
    }

    /// <summary>
    /// Also sets PriceDataChanged unless IgnorePriceDataChanged is on. A new id alone copies
    /// nothing from the article; UpdatePccIdChanged does that. PriceCollectionCalculation and the
    /// article-based properties follow the new id on their next read, because they look it up in
    /// the cache each time.
    /// </summary>
    public int PIT_PCC_Id
    {
        get { return _model.PIT_PCC_Id; }
        set { if (_model.PIT_PCC_Id != value) { _model.PIT_PCC_Id = value; DataChanged = true; if (!IgnorePriceDataChanged) { PriceDataChanged = true; } OnPropertyChanged(nameof(PIT_PCC_Id)); } }
    }

    public int PIT_PCC_Id_MainItem
    {
        get { return _model.PIT_PCC_Id_MainItem; }
        set { if (_model.PIT_PCC_Id_MainItem != value) { _model.PIT_PCC_Id_MainItem = value; DataChanged = true; if (!IgnorePriceDataChanged) { PriceDataChanged = true; } OnPropertyChanged(nameof(PIT_PCC_Id_MainItem)); } }
    }

    /// <summary>
    /// The model holds an int, and the enum is compared and stored as that int. Any stored number
    /// is cast as it stands.
    /// </summary>
    public PIY_PriceItemType PIT_PIY_Id
    {
        get { return (PIY_PriceItemType)_model.PIT_PIY_Id; }
        set { if (_model.PIT_PIY_Id != (int)value) { _model.PIT_PIY_Id = (int)value; DataChanged = true; if (!IgnorePriceDataChanged) { PriceDataChanged = true; } OnPropertyChanged(nameof(PIT_PIY_Id)); } }
    }

    public int PIT_TAX_Id
    {
        get { return _model.PIT_TAX_Id; }
        set { if (_model.PIT_TAX_Id != value) { _model.PIT_TAX_Id = value; DataChanged = true; if (!IgnorePriceDataChanged) { PriceDataChanged = true; } OnPropertyChanged(nameof(PIT_TAX_Id)); } }
    }

    /// <summary>
    /// Stored as an int like PIT_PIY_Id, but not price-relevant: changing it marks only
    /// DataChanged.
    /// </summary>
    public RPC_ResourcePriceCopyMode PIT_RPC_Id
    {
        get { return (RPC_ResourcePriceCopyMode)_model.PIT_RPC_Id; }
        set { if (_model.PIT_RPC_Id != (int)value) { _model.PIT_RPC_Id = (int)value; DataChanged = true; OnPropertyChanged(nameof(PIT_RPC_Id)); } }
    }

    public int PIT_ACR_Id
    {
        get { return _model.PIT_ACR_Id; }
        set { if (_model.PIT_ACR_Id != value) { _model.PIT_ACR_Id = value; DataChanged = true; OnPropertyChanged(nameof(PIT_ACR_Id)); } }
    }

    public int PIT_USR_Id
    {
        get { return _model.PIT_USR_Id; }
        set { if (_model.PIT_USR_Id != value) { _model.PIT_USR_Id = value; DataChanged = true; OnPropertyChanged(nameof(PIT_USR_Id)); } }
    }

    public int PIT_RPS_Id
    {
        get { return _model.PIT_RPS_Id; }
        set { if (_model.PIT_RPS_Id != value) { _model.PIT_RPS_Id = value; DataChanged = true; OnPropertyChanged(nameof(PIT_RPS_Id)); } }
    }

    public int PIT_MAS_Id
    {
        get { return _model.PIT_MAS_Id; }
        set { if (_model.PIT_MAS_Id != value) { _model.PIT_MAS_Id = value; DataChanged = true; OnPropertyChanged(nameof(PIT_MAS_Id)); } }
    }

    public int PIT_PCU_Id_Unit1
    {
        get { return _model.PIT_PCU_Id_Unit1; }
        set { if (_model.PIT_PCU_Id_Unit1 != value) { _model.PIT_PCU_Id_Unit1 = value; DataChanged = true; if (!IgnorePriceDataChanged) { PriceDataChanged = true; } OnPropertyChanged(nameof(PIT_PCU_Id_Unit1)); } }
    }

    public int PIT_PCU_Id_Unit2
    {
        get { return _model.PIT_PCU_Id_Unit2; }
        set { if (_model.PIT_PCU_Id_Unit2 != value) { _model.PIT_PCU_Id_Unit2 = value; DataChanged = true; if (!IgnorePriceDataChanged) { PriceDataChanged = true; } OnPropertyChanged(nameof(PIT_PCU_Id_Unit2)); } }
    }

    public int PIT_PRG_Id
    {
        get { return _model.PIT_PRG_Id; }
        set { if (_model.PIT_PRG_Id != value) { _model.PIT_PRG_Id = value; DataChanged = true; OnPropertyChanged(nameof(PIT_PRG_Id)); } }
    }

    public int PIT_RCU_Id
    {
        get { return _model.PIT_RCU_Id; }
        set { if (_model.PIT_RCU_Id != value) { _model.PIT_RCU_Id = value; DataChanged = true; OnPropertyChanged(nameof(PIT_RCU_Id)); } }
    }

    /// <summary>
    /// Direct_Payment_Done makes InvoiceClosed true without any lookup. Copy sets this back to None
    /// outside Exact mode.
    /// </summary>
    public DIS_DeliveryInvoiceStatus PIT_DIS_Id
    {
        get { return (DIS_DeliveryInvoiceStatus)_model.PIT_DIS_Id; }
        set { if (_model.PIT_DIS_Id != (int)value) { _model.PIT_DIS_Id = (int)value; DataChanged = true; OnPropertyChanged(nameof(PIT_DIS_Id)); } }
    }

    public int PIT_DEO_Id
    {
        get { return _model.PIT_DEO_Id; }
        set { if (_model.PIT_DEO_Id != value) { _model.PIT_DEO_Id = value; DataChanged = true; if (!IgnorePriceDataChanged) { PriceDataChanged = true; } OnPropertyChanged(nameof(PIT_DEO_Id)); } }
    }

    public int PIT_DCO_Id
    {
        get { return _model.PIT_DCO_Id; }
        set { if (_model.PIT_DCO_Id != value) { _model.PIT_DCO_Id = value; DataChanged = true; OnPropertyChanged(nameof(PIT_DCO_Id)); } }
    }

    public int PIT_TCG_Id
    {
        get { return _model.PIT_TCG_Id; }
        set { if (_model.PIT_TCG_Id != value) { _model.PIT_TCG_Id = value; DataChanged = true; OnPropertyChanged(nameof(PIT_TCG_Id)); } }
    }

    public int PIT_CUR_Id
    {
        get { return _model.PIT_CUR_Id; }
        set { if (_model.PIT_CUR_Id != value) { _model.PIT_CUR_Id = value; DataChanged = true; if (!IgnorePriceDataChanged) { PriceDataChanged = true; } OnPropertyChanged(nameof(PIT_CUR_Id)); } }
    }

    public int PIT_PRO_Id
    {
        get { return _model.PIT_PRO_Id; }
        set { if (_model.PIT_PRO_Id != value) { _model.PIT_PRO_Id = value; DataChanged = true; OnPropertyChanged(nameof(PIT_PRO_Id)); } }
    }

    public string PIT_ExternalId
    {
        get { return _model.PIT_ExternalId; }
        set { if (_model.PIT_ExternalId != value) { _model.PIT_ExternalId = value; DataChanged = true; OnPropertyChanged(nameof(PIT_ExternalId)); } }
    }

    public string PIT_ExternalGuid
    {
        get { return _model.PIT_ExternalGuid; }
        set { if (_model.PIT_ExternalGuid != value) { _model.PIT_ExternalGuid = value; DataChanged = true; OnPropertyChanged(nameof(PIT_ExternalGuid)); } }
    }

    public string PIT_Descr
    {
        get { return _model.PIT_Descr; }
        set { if (_model.PIT_Descr != value) { _model.PIT_Descr = value; DataChanged = true; OnPropertyChanged(nameof(PIT_Descr)); } }
    }

    public string PIT_ExtraId1
    {
        get { return _model.PIT_ExtraId1; }
        set { if (_model.PIT_ExtraId1 != value) { _model.PIT_ExtraId1 = value; DataChanged = true; OnPropertyChanged(nameof(PIT_ExtraId1)); } }
    }

    public string PIT_ExtraId2
    {
        get { return _model.PIT_ExtraId2; }
        set { if (_model.PIT_ExtraId2 != value) { _model.PIT_ExtraId2 = value; DataChanged = true; OnPropertyChanged(nameof(PIT_ExtraId2)); } }
    }

    public string PIT_ExtraId3
    {
        get { return _model.PIT_ExtraId3; }
        set { if (_model.PIT_ExtraId3 != value) { _model.PIT_ExtraId3 = value; DataChanged = true; OnPropertyChanged(nameof(PIT_ExtraId3)); } }
    }

    public string PIT_ExtraId4
    {
        get { return _model.PIT_ExtraId4; }
        set { if (_model.PIT_ExtraId4 != value) { _model.PIT_ExtraId4 = value; DataChanged = true; OnPropertyChanged(nameof(PIT_ExtraId4)); } }
    }

    public string PIT_ExtraId5
    {
        get { return _model.PIT_ExtraId5; }
        set { if (_model.PIT_ExtraId5 != value) { _model.PIT_ExtraId5 = value; DataChanged = true; OnPropertyChanged(nameof(PIT_ExtraId5)); } }
    }

    public string PIT_ExtraId6
    {
        get { return _model.PIT_ExtraId6; }
        set { if (_model.PIT_ExtraId6 != value) { _model.PIT_ExtraId6 = value; DataChanged = true; OnPropertyChanged(nameof(PIT_ExtraId6)); } }
    }

    public string PIT_ExtraId7
    {
        get { return _model.PIT_ExtraId7; }
        set { if (_model.PIT_ExtraId7 != value) { _model.PIT_ExtraId7 = value; DataChanged = true; OnPropertyChanged(nameof(PIT_ExtraId7)); } }
    }

    public string PIT_ExtraId8
    {
        get { return _model.PIT_ExtraId8; }
        set { if (_model.PIT_ExtraId8 != value) { _model.PIT_ExtraId8 = value; DataChanged = true; OnPropertyChanged(nameof(PIT_ExtraId8)); } }
    }

    public string PIT_ContractorInvoiceNo
    {
        get { return _model.PIT_ContractorInvoiceNo; }
        set { if (_model.PIT_ContractorInvoiceNo != value) { _model.PIT_ContractorInvoiceNo = value; DataChanged = true; if (!IgnorePriceDataChanged) { PriceDataChanged = true; } OnPropertyChanged(nameof(PIT_ContractorInvoiceNo)); } }
    }

    public decimal? PIT_Quantity
    {
        get { return _model.PIT_Quantity; }
        set { if (_model.PIT_Quantity != value) { _model.PIT_Quantity = value; DataChanged = true; if (!IgnorePriceDataChanged) { PriceDataChanged = true; } OnPropertyChanged(nameof(PIT_Quantity)); } }
    }

    public decimal? PIT_Unit1Quantity
    {
        get { return _model.PIT_Unit1Quantity; }
        set { if (_model.PIT_Unit1Quantity != value) { _model.PIT_Unit1Quantity = value; DataChanged = true; if (!IgnorePriceDataChanged) { PriceDataChanged = true; } OnPropertyChanged(nameof(PIT_Unit1Quantity)); } }
    }

    public decimal? PIT_Unit2Quantity
    {
        get { return _model.PIT_Unit2Quantity; }
        set { if (_model.PIT_Unit2Quantity != value) { _model.PIT_Unit2Quantity = value; DataChanged = true; if (!IgnorePriceDataChanged) { PriceDataChanged = true; } OnPropertyChanged(nameof(PIT_Unit2Quantity)); } }
    }

    public decimal? PIT_UnitPrice
    {
        get { return _model.PIT_UnitPrice; }
        set { if (_model.PIT_UnitPrice != value) { _model.PIT_UnitPrice = value; DataChanged = true; if (!IgnorePriceDataChanged) { PriceDataChanged = true; } OnPropertyChanged(nameof(PIT_UnitPrice)); } }
    }

    public decimal? PIT_UnitPriceResource
    {
        get { return _model.PIT_UnitPriceResource; }
        set { if (_model.PIT_UnitPriceResource != value) { _model.PIT_UnitPriceResource = value; DataChanged = true; if (!IgnorePriceDataChanged) { PriceDataChanged = true; } OnPropertyChanged(nameof(PIT_UnitPriceResource)); } }
    }

    public decimal? PIT_FixedPrice
    {
        get { return _model.PIT_FixedPrice; }
        set { if (_model.PIT_FixedPrice != value) { _model.PIT_FixedPrice = value; DataChanged = true; if (!IgnorePriceDataChanged) { PriceDataChanged = true; } OnPropertyChanged(nameof(PIT_FixedPrice)); } }
    }

    public decimal? PIT_FixedPriceResource
    {
        get { return _model.PIT_FixedPriceResource; }
        set { if (_model.PIT_FixedPriceResource != value) { _model.PIT_FixedPriceResource = value; DataChanged = true; if (!IgnorePriceDataChanged) { PriceDataChanged = true; } OnPropertyChanged(nameof(PIT_FixedPriceResource)); } }
    }

    public decimal? PIT_DiscountFactor
    {
        get { return _model.PIT_DiscountFactor; }
        set { if (_model.PIT_DiscountFactor != value) { _model.PIT_DiscountFactor = value; DataChanged = true; if (!IgnorePriceDataChanged) { PriceDataChanged = true; } OnPropertyChanged(nameof(PIT_DiscountFactor)); } }
    }

    public decimal? PIT_DiscountAmount
    {
        get { return _model.PIT_DiscountAmount; }
        set { if (_model.PIT_DiscountAmount != value) { _model.PIT_DiscountAmount = value; DataChanged = true; if (!IgnorePriceDataChanged) { PriceDataChanged = true; } OnPropertyChanged(nameof(PIT_DiscountAmount)); } }
    }

    public decimal? PIT_KickBackFactor
    {
        get { return _model.PIT_KickBackFactor; }
        set { if (_model.PIT_KickBackFactor != value) { _model.PIT_KickBackFactor = value; DataChanged = true; if (!IgnorePriceDataChanged) { PriceDataChanged = true; } OnPropertyChanged(nameof(PIT_KickBackFactor)); } }
    }

    public decimal? PIT_KickBackAmount
    {
        get { return _model.PIT_KickBackAmount; }
        set { if (_model.PIT_KickBackAmount != value) { _model.PIT_KickBackAmount = value; DataChanged = true; if (!IgnorePriceDataChanged) { PriceDataChanged = true; } OnPropertyChanged(nameof(PIT_KickBackAmount)); } }
    }

    public decimal? PIT_ContractorExpectedCost
    {
        get { return _model.PIT_ContractorExpectedCost; }
        set { if (_model.PIT_ContractorExpectedCost != value) { _model.PIT_ContractorExpectedCost = value; DataChanged = true; if (!IgnorePriceDataChanged) { PriceDataChanged = true; } OnPropertyChanged(nameof(PIT_ContractorExpectedCost)); } }
    }

    /// <summary>
    /// Nullable comparison: null to null counts as equal and changes nothing, while null to a date
    /// or back counts as a change.
    /// </summary>
    public LocalDate? PIT_ContractorInvoiceDate
    {
        get { return _model.PIT_ContractorInvoiceDate; }
        set { if (_model.PIT_ContractorInvoiceDate != value) { _model.PIT_ContractorInvoiceDate = value; DataChanged = true; if (!IgnorePriceDataChanged) { PriceDataChanged = true; } OnPropertyChanged(nameof(PIT_ContractorInvoiceDate)); } }
    }

    public bool PIT_NoFuelExtra
    {
        get { return _model.PIT_NoFuelExtra; }
        set { if (_model.PIT_NoFuelExtra != value) { _model.PIT_NoFuelExtra = value; DataChanged = true; if (!IgnorePriceDataChanged) { PriceDataChanged = true; } OnPropertyChanged(nameof(PIT_NoFuelExtra)); } }
    }

    public bool PIT_NoFuelExtraResource
    {
        get { return _model.PIT_NoFuelExtraResource; }
        set { if (_model.PIT_NoFuelExtraResource != value) { _model.PIT_NoFuelExtraResource = value; DataChanged = true; if (!IgnorePriceDataChanged) { PriceDataChanged = true; } OnPropertyChanged(nameof(PIT_NoFuelExtraResource)); } }
    }

    public bool PIT_NoCurrencyExtra
    {
        get { return _model.PIT_NoCurrencyExtra; }
        set { if (_model.PIT_NoCurrencyExtra != value) { _model.PIT_NoCurrencyExtra = value; DataChanged = true; if (!IgnorePriceDataChanged) { PriceDataChanged = true; } OnPropertyChanged(nameof(PIT_NoCurrencyExtra)); } }
    }

    public bool PIT_ConstructionService
    {
        get { return _model.PIT_ConstructionService; }
        set { if (_model.PIT_ConstructionService != value) { _model.PIT_ConstructionService = value; DataChanged = true; OnPropertyChanged(nameof(PIT_ConstructionService)); } }
    }

    public bool PIT_NotResourceConstructionService
    {
        get { return _model.PIT_NotResourceConstructionService; }
        set { if (_model.PIT_NotResourceConstructionService != value) { _model.PIT_NotResourceConstructionService = value; DataChanged = true; OnPropertyChanged(nameof(PIT_NotResourceConstructionService)); } }
    }

    public bool PIT_Credit
    {
        get { return _model.PIT_Credit; }
        set { if (_model.PIT_Credit != value) { _model.PIT_Credit = value; DataChanged = true; if (!IgnorePriceDataChanged) { PriceDataChanged = true; } OnPropertyChanged(nameof(PIT_Credit)); } }
    }

    public bool PIT_Invoice
    {
        get { return _model.PIT_Invoice; }
        set { if (_model.PIT_Invoice != value) { _model.PIT_Invoice = value; DataChanged = true; if (!IgnorePriceDataChanged) { PriceDataChanged = true; } OnPropertyChanged(nameof(PIT_Invoice)); } }
    }

    public bool PIT_ManualEditUnitPrice
    {
        get { return _model.PIT_ManualEditUnitPrice; }
        set { if (_model.PIT_ManualEditUnitPrice != value) { _model.PIT_ManualEditUnitPrice = value; DataChanged = true; OnPropertyChanged(nameof(PIT_ManualEditUnitPrice)); } }
    }

    public bool PIT_ManualEditUnitPriceResource
    {
        get { return _model.PIT_ManualEditUnitPriceResource; }
        set { if (_model.PIT_ManualEditUnitPriceResource != value) { _model.PIT_ManualEditUnitPriceResource = value; DataChanged = true; OnPropertyChanged(nameof(PIT_ManualEditUnitPriceResource)); } }
    }

    public bool PIT_ManualEditFixedPrice
    {
        get { return _model.PIT_ManualEditFixedPrice; }
        set { if (_model.PIT_ManualEditFixedPrice != value) { _model.PIT_ManualEditFixedPrice = value; DataChanged = true; OnPropertyChanged(nameof(PIT_ManualEditFixedPrice)); } }
    }

    public bool PIT_ManualEditFixedPriceResource
    {
        get { return _model.PIT_ManualEditFixedPriceResource; }
        set { if (_model.PIT_ManualEditFixedPriceResource != value) { _model.PIT_ManualEditFixedPriceResource = value; DataChanged = true; OnPropertyChanged(nameof(PIT_ManualEditFixedPriceResource)); } }
    }

    public bool PIT_ManualEditQuantity
    {
        get { return _model.PIT_ManualEditQuantity; }
        set { if (_model.PIT_ManualEditQuantity != value) { _model.PIT_ManualEditQuantity = value; DataChanged = true; OnPropertyChanged(nameof(PIT_ManualEditQuantity)); } }
    }

    public bool PIT_ManualEditUnit1Quantity
    {
        get { return _model.PIT_ManualEditUnit1Quantity; }
        set { if (_model.PIT_ManualEditUnit1Quantity != value) { _model.PIT_ManualEditUnit1Quantity = value; DataChanged = true; OnPropertyChanged(nameof(PIT_ManualEditUnit1Quantity)); } }
    }

    public bool PIT_ManualEditUnit2Quantity
    {
        get { return _model.PIT_ManualEditUnit2Quantity; }
        set { if (_model.PIT_ManualEditUnit2Quantity != value) { _model.PIT_ManualEditUnit2Quantity = value; DataChanged = true; OnPropertyChanged(nameof(PIT_ManualEditUnit2Quantity)); } }
    }

    public bool PIT_ManualEditDiscountFactor
    {
        get { return _model.PIT_ManualEditDiscountFactor; }
        set { if (_model.PIT_ManualEditDiscountFactor != value) { _model.PIT_ManualEditDiscountFactor = value; DataChanged = true; OnPropertyChanged(nameof(PIT_ManualEditDiscountFactor)); } }
    }

    public bool PIT_ManualEditDiscountAmount
    {
        get { return _model.PIT_ManualEditDiscountAmount; }
        set { if (_model.PIT_ManualEditDiscountAmount != value) { _model.PIT_ManualEditDiscountAmount = value; DataChanged = true; OnPropertyChanged(nameof(PIT_ManualEditDiscountAmount)); } }
    }

    public bool PIT_ManualEditKickBackFactor
    {
        get { return _model.PIT_ManualEditKickBackFactor; }
        set { if (_model.PIT_ManualEditKickBackFactor != value) { _model.PIT_ManualEditKickBackFactor = value; DataChanged = true; OnPropertyChanged(nameof(PIT_ManualEditKickBackFactor)); } }
    }

    public bool PIT_ManualEditKickBackAmount
    {
        get { return _model.PIT_ManualEditKickBackAmount; }
        set { if (_model.PIT_ManualEditKickBackAmount != value) { _model.PIT_ManualEditKickBackAmount = value; DataChanged = true; OnPropertyChanged(nameof(PIT_ManualEditKickBackAmount)); } }
    }

    public bool PIT_ManualEditContractorExpectedCost
    {
        get { return _model.PIT_ManualEditContractorExpectedCost; }
        set { if (_model.PIT_ManualEditContractorExpectedCost != value) { _model.PIT_ManualEditContractorExpectedCost = value; DataChanged = true; OnPropertyChanged(nameof(PIT_ManualEditContractorExpectedCost)); } }
    }

    public bool PIT_ManualEditCurrency
    {
        get { return _model.PIT_ManualEditCurrency; }
        set { if (_model.PIT_ManualEditCurrency != value) { _model.PIT_ManualEditCurrency = value; DataChanged = true; OnPropertyChanged(nameof(PIT_ManualEditCurrency)); } }
    }

    public bool PIT_ManualEdit
    {
        get { return _model.PIT_ManualEdit; }
        set { if (_model.PIT_ManualEdit != value) { _model.PIT_ManualEdit = value; DataChanged = true; OnPropertyChanged(nameof(PIT_ManualEdit)); } }
    }

    public bool PIT_ContractorInvoiceDone
    {
        get { return _model.PIT_ContractorInvoiceDone; }
        set { if (_model.PIT_ContractorInvoiceDone != value) { _model.PIT_ContractorInvoiceDone = value; DataChanged = true; if (!IgnorePriceDataChanged) { PriceDataChanged = true; } OnPropertyChanged(nameof(PIT_ContractorInvoiceDone)); } }
    }

    public bool PIT_Automatic
    {
        get { return _model.PIT_Automatic; }
        set { if (_model.PIT_Automatic != value) { _model.PIT_Automatic = value; DataChanged = true; OnPropertyChanged(nameof(PIT_Automatic)); } }
    }

    public int PIT_RCS_Id
    {
        get { return _model.PIT_RCS_Id; }
        set { if (_model.PIT_RCS_Id != value) { _model.PIT_RCS_Id = value; DataChanged = true; OnPropertyChanged(nameof(PIT_RCS_Id)); } }
    }

    /// <summary>
    /// Not price-relevant. PIT_Price_Standard, PIT_RCS_Id and PIT_ContractorInvoiceManualEdit are
    /// not among the values Save passes to the data source.
    /// </summary>
    public decimal? PIT_Price_Standard
    {
        get { return _model.PIT_Price_Standard; }
        set { if (_model.PIT_Price_Standard != value) { _model.PIT_Price_Standard = value; DataChanged = true; OnPropertyChanged(nameof(PIT_Price_Standard)); } }
    }

    public bool PIT_ContractorInvoiceManualEdit
    {
        get { return _model.PIT_ContractorInvoiceManualEdit; }
        set { if (_model.PIT_ContractorInvoiceManualEdit != value) { _model.PIT_ContractorInvoiceManualEdit = value; DataChanged = true; OnPropertyChanged(nameof(PIT_ContractorInvoiceManualEdit)); } }
    }

    /// <summary>
    /// A quantity given by hand (from dispatch): sets the quantity and marks it as manually edited.
    /// </summary>
    public decimal? PIT_QuantityManualEditValue
    {
        get { return PIT_Quantity; }
        // The flag is set on every assignment, even with an equal value. Assigning 5 to a quantity
        // that is already 5 leaves the quantity and PriceDataChanged alone, but turns
        // PIT_ManualEditQuantity on, which sets DataChanged if it was off.
        set { PIT_Quantity = value; PIT_ManualEditQuantity = true; }
    }

    public decimal? PIT_Unit1QuantityManualEditValue
    {
        get { return PIT_Unit1Quantity; }
        // Same as PIT_QuantityManualEditValue, for unit 1 and its flag.
        set { PIT_Unit1Quantity = value; PIT_ManualEditUnit1Quantity = true; }
    }

    public decimal? PIT_Unit2QuantityManualEditValue
    {
        get { return PIT_Unit2Quantity; }
        // Same as PIT_QuantityManualEditValue, for unit 2 and its flag.
        set { PIT_Unit2Quantity = value; PIT_ManualEditUnit2Quantity = true; }
    }

    /// <summary>
    /// The article's code and name, e.g. "A1-Freight" (see PCC_CodeAndName of the article).
    /// </summary>
    public string PCC_CodeAndName => PriceCollectionCalculation?.PCC_CodeAndName;

    /// <summary>
    /// The line has calculated price rows.
    /// </summary>
    public bool HasDeliveryPrice => Price.PriceObjectCount > 0;

    /// <summary>
    /// The line is credited through the shipments' supplier bill (set when loading a credited line
    /// of an order that has a bill number or a closed invoice).
    /// </summary>
    public bool CreditedByShipment { get; set; }

    /// <summary>
    /// Takes over the article's data after PIT_PCC_Id changed (callers set the id with
    /// IgnoreUpdatePccData and then call this once): type, description, tax, units, copy mode and
    /// the invoice, credit and extra flags. With setDefaultQuantities the article's default
    /// quantities replace the line's quantities.
    /// </summary>
    public void UpdatePccIdChanged(bool setDefaultQuantities)
    {
        // Without a resolvable article nothing changes. The article is read once into pcc, so
        // every field below comes from the same cache entry.
        var pcc = PriceCollectionCalculation;
        if (pcc == null)
            return;
        // Every value goes through its setter. Only fields that differ mark DataChanged, and the
        // price-relevant ones (type, tax, units, invoice, credit, extras) also set
        // PriceDataChanged unless IgnorePriceDataChanged is on.
        PIT_PIY_Id = pcc.PCC_PIY_Id;
        PIT_Descr = pcc.PCC_Descr;
        PIT_TAX_Id = pcc.PCC_TAX_Id;
        PIT_PRG_Id = pcc.PCC_PRG_Id;
        PIT_RPC_Id = pcc.PCC_RPC_Id;
        PIT_PCU_Id_Unit1 = pcc.PCU_Id_Unit1;
        PIT_PCU_Id_Unit2 = pcc.PCU_Id_Unit2;
        PIT_Invoice = pcc.PCC_Invoice;
        PIT_Credit = pcc.PCC_Credit;
        PIT_NoFuelExtra = pcc.PCC_NoFuelExtra;
        PIT_NoFuelExtraResource = pcc.PCC_NoFuelExtraResource;
        PIT_NoCurrencyExtra = pcc.PCC_NoCurrencyExtra;
        PIT_ConstructionService = pcc.PCC_ConstructionServiceItem;
        PIT_NotResourceConstructionService = pcc.PCC_NotResourceConstructionService;
        if (setDefaultQuantities)
        {
            PIT_Quantity = pcc.PCC_DefaultQuantity;
            // A unit quantity is only taken when the article has that unit. For example,
            // PCU_Id_Unit1 3 gives DefaultQuantity_Unit1, and PCU_Id_Unit1 0 gives null.
            PIT_Unit1Quantity = pcc.PCU_Id_Unit1 != 0 ? pcc.DefaultQuantity_Unit1 : null;
            PIT_Unit2Quantity = pcc.PCU_Id_Unit2 != 0 ? pcc.DefaultQuantity_Unit2 : null;
        }
    }

    /// <summary>
    /// Whether a value that UpdatePccIdChanged takes from the article differs on the line.
    /// </summary>
    public bool DefaultValuesChanged()
    {
        // Checks the same fields UpdatePccIdChanged copies, quantities excluded, and returns false
        // when there is no article. Right after SetUpdatedDefaultValues it returns false until the
        // article or a line field changes.
        var pcc = PriceCollectionCalculation;
        if (pcc == null)
            return false;
        return PIT_PIY_Id != pcc.PCC_PIY_Id || PIT_Descr != pcc.PCC_Descr || PIT_TAX_Id != pcc.PCC_TAX_Id
            || PIT_PRG_Id != pcc.PCC_PRG_Id || PIT_RPC_Id != pcc.PCC_RPC_Id
            || PIT_PCU_Id_Unit1 != pcc.PCU_Id_Unit1 || PIT_PCU_Id_Unit2 != pcc.PCU_Id_Unit2
            || PIT_Invoice != pcc.PCC_Invoice || PIT_Credit != pcc.PCC_Credit
            || PIT_NoFuelExtra != pcc.PCC_NoFuelExtra || PIT_NoFuelExtraResource != pcc.PCC_NoFuelExtraResource
            || PIT_NoCurrencyExtra != pcc.PCC_NoCurrencyExtra || PIT_ConstructionService != pcc.PCC_ConstructionServiceItem
            || PIT_NotResourceConstructionService != pcc.PCC_NotResourceConstructionService;
    }

    /// <summary>
    /// Applies the (possibly new) article's values to the line, keeping its quantities.
    /// </summary>
    public void SetUpdatedDefaultValues()
    {
        // Passing false keeps quantities already on the line, whether entered by hand or set
        // earlier.
        UpdatePccIdChanged(false);
    }

    /// <summary>
    /// Sets the crediting status of the line's crediting unit: not credited when the order or
    /// the line's shipment is not to be credited, waiting while the shipment lies in a
    /// consignment that credits, otherwise to be credited. Manually set and finished statuses
    /// are kept.
    /// </summary>
    public void SetCreditStatus()
    {
        // A line without a crediting unit keeps no status and the method does nothing.
        var rcu = ResourceCreditingUnit;
        if (rcu == null)
            return;
        // These statuses are final or set by hand, so the method leaves them as they are.
        switch ((RCS_ResourceCreditingStatus)rcu.RCU_RCS_Id)
        {
            case RCS_ResourceCreditingStatus.Credited:
            case RCS_ResourceCreditingStatus.Exported:
            case RCS_ResourceCreditingStatus.ManualByUser:
            case RCS_ResourceCreditingStatus.ManualByUserFixedResource:
            case RCS_ResourceCreditingStatus.ManualByUserFixedResourceAndPartner:
                return;
        }
        // The rules are checked in order and the first match wins. For example, PIT_Credit false
        // gives DoNotCredit even when the shipment lies in a crediting consignment. A consignment
        // id missing from ConsignmentInformations, or one whose DEL_CreditConsignment is false,
        // falls through to ToBeCredited.
        if ((Delivery?.DEL_NotToBeCredited ?? false) || (Shipment?.SHI_NotToBeCredited ?? false) || !PIT_Credit)
            rcu.RCU_RCS_Id = (int)RCS_ResourceCreditingStatus.DoNotCredit;
        else if (Shipment != null && Shipment.SHI_DEL_Id_Consignment != 0
            && Delivery.ConsignmentInformations.TryGetValue(Shipment.SHI_DEL_Id_Consignment, out var consignment) && consignment.DEL_CreditConsignment)
            rcu.RCU_RCS_Id = (int)RCS_ResourceCreditingStatus.ResourceCreditingWaitingForConsignment;
        else
            rcu.RCU_RCS_Id = (int)RCS_ResourceCreditingStatus.ToBeCredited;
    }

    /// <summary>
    /// Sends the line's price fields to the web client once the delivery stops holding web
    /// changes back.
    /// </summary>
    public void FlushDeferredWebPropertyChanged()
    {
        // Outside web mode, or with no delivery, nothing is sent. Otherwise the four price-related
        // names are raised through OnPropertyChangedWeb; other fields are not included.
        if (!(Delivery?.WebMode ?? false))
            return;
        OnPropertyChangedWeb(nameof(PIT_Quantity));
        OnPropertyChangedWeb(nameof(PIT_UnitPrice));
        OnPropertyChangedWeb(nameof(PIT_FixedPrice));
        OnPropertyChangedWeb(nameof(PIT_Price_Standard));
    }

    /// <summary>
    /// A service line the calculation added by itself.
    /// </summary>
    public bool AutomaticService => PIT_Automatic && PIT_PIY_Id == PIY_PriceItemType.Service;

    /// <summary>
    /// The line's crediting unit has no resource (or there is no unit).
    /// </summary>
    public bool NoResource => !(ResourceCreditingUnit?.HasResource ?? false);

    /// <summary>
    /// The supplier bill number of the line's crediting unit, "" for none.
    /// </summary>
    public string SBI_BillNo => ResourceCreditingUnit?.SBI_BillNo?.ToString() ?? "";

    /// <summary>
    /// A crediting value was edited by hand.
    /// </summary>
    public void SetManualEdit()
    {
        // Only turns the flag on; nothing in this class turns it back off.
        PIT_ManualEdit = true;
    }

    /// <summary>
    /// Called by a crediting unit of this line when it changed, so views of the units refresh.
    /// </summary>
    public void RefreshResourceCreditingUnits()
    {
        // Raises the change for both properties so views read them again; neither value is changed
        // here.
        OnPropertyChanged(nameof(ResourceCreditingUnit));
        OnPropertyChanged(nameof(CorrectionResourceCreditingUnits));
    }

    [MethodAccessAttribute(ACL_AccessLevel.Delete)]
    internal void DeleteFromDB()
    {
        // A false result from the data source throws ErrorSavingException. The in-memory line
        // stays as it is.
        if (!_orderDataStructureDataSource.DeleteDeliveryPriceItem(OFF_Id, PIT_Id))
            throw new ErrorSavingException(true, nameof(_orderDataStructureDataSource.DeleteDeliveryPriceItem));
    }

    /// <summary>
    /// These read through the crediting unit and are null when the line has none.
    /// </summary>
    public Common.CacheItems.ImplementationV2.ICacheItemInterface Resource => ResourceCreditingUnit?.Resource;
    public Common.CacheItems.SelectableItems.Employee Employee => ResourceCreditingUnit?.Employee;
    public Common.CacheItems.SelectableItems.Vehicle Vehicle => ResourceCreditingUnit?.Vehicle;
    public Common.CacheItems.SelectableItems.Subcontractor Subcontractor => ResourceCreditingUnit?.Subcontractor;

    /// <summary>
    /// Stores the line and gives back its id (0 throws ErrorSavingException).
    /// </summary>
    [MethodAccessAttribute(ACL_AccessLevel.Create)]
    internal int Save(int EDT_Id = 0)
    {
        // Sends the raw model fields, not the property getters, plus EDT_Id as given (0 by
        // default). The id that comes back is returned but not written into PIT_Id, so the caller
        // has to assign it.
        int id = _orderDataStructureDataSource.SavePriceItem(
            _model.OFF_Id, _model.PIT_Id, _model.PIT_PIT_Id, _model.PIT_PIT_Id_Combination, _model.PIT_DEL_Id, _model.PIT_SHI_Id, _model.PIT_PCC_Id,
            _model.PIT_PCC_Id_MainItem, _model.PIT_PIY_Id, _model.PIT_PRG_Id, _model.PIT_TAX_Id, _model.PIT_RPC_Id, _model.PIT_ACR_Id,
            _model.PIT_USR_Id, _model.PIT_RPS_Id, _model.PIT_MAS_Id, _model.PIT_PCU_Id_Unit1, _model.PIT_PCU_Id_Unit2, _model.PIT_RCU_Id,
            _model.PIT_DIS_Id, _model.PIT_DEO_Id, _model.PIT_DCO_Id, _model.PIT_TCG_Id, _model.PIT_CUR_Id, _model.PIT_PRO_Id, _model.PIT_Descr,
            _model.PIT_ExtraId1, _model.PIT_ExtraId2, _model.PIT_ExtraId3, _model.PIT_ExtraId4, _model.PIT_ExtraId5, _model.PIT_ExtraId6,
            _model.PIT_ExtraId7, _model.PIT_ExtraId8, _model.PIT_ContractorInvoiceNo, _model.PIT_ExternalId, _model.PIT_ExternalGuid,
            _model.PIT_Quantity, _model.PIT_Unit1Quantity, _model.PIT_Unit2Quantity, _model.PIT_UnitPrice, _model.PIT_UnitPriceResource,
            _model.PIT_FixedPrice, _model.PIT_FixedPriceResource, _model.PIT_DiscountFactor, _model.PIT_DiscountAmount, _model.PIT_KickBackFactor,
            _model.PIT_KickBackAmount, _model.PIT_ContractorExpectedCost, _model.PIT_ContractorInvoiceDate, _model.PIT_NoFuelExtra,
            _model.PIT_NoFuelExtraResource, _model.PIT_NoCurrencyExtra, _model.PIT_ConstructionService, _model.PIT_NotResourceConstructionService,
            _model.PIT_Invoice, _model.PIT_Credit, _model.PIT_ManualEditUnitPrice, _model.PIT_ManualEditUnitPriceResource,
            _model.PIT_ManualEditFixedPrice, _model.PIT_ManualEditFixedPriceResource, _model.PIT_ManualEditQuantity,
            _model.PIT_ManualEditUnit1Quantity, _model.PIT_ManualEditDiscountFactor, _model.PIT_ManualEditDiscountAmount,
            _model.PIT_ManualEditKickBackFactor, _model.PIT_ManualEditKickBackAmount, _model.PIT_ManualEditUnit2Quantity,
            _model.PIT_ManualEditContractorExpectedCost, _model.PIT_ManualEditCurrency, _model.PIT_ManualEdit, _model.PIT_ContractorInvoiceDone,
            _model.PIT_Automatic, EDT_Id);
        if (id == 0)
            throw new ErrorSavingException(false, nameof(_orderDataStructureDataSource.SavePriceItem));
        return id;
    }

    /// <summary>
    /// The separate loaded flag caches a null result too, so a line without an invoice asks the
    /// delivery only once. The flag is never reset, so an invoice added later is not seen by this
    /// instance.
    /// </summary>
    private DeliveryInvoiceInformation _firstInvoice;
    private bool _firstInvoiceLoaded = false;
    /// <summary>
    /// The line's first invoice, loaded once through the delivery.
    /// </summary>
    public DeliveryInvoiceInformation InvoiceInformation
    {
        get
        {
            if (!_firstInvoiceLoaded)
            {
                // Only the line id filters the lookup; every other filter is passed as null.
                _firstInvoice = Delivery.GetFirstInvoiceInformation(null, null, null, null, PIT_Id);
                _firstInvoiceLoaded = true;
            }
            return _firstInvoice;
        }
    }

    /// <summary>
    /// Cached the same way as the invoice: one lookup per instance, with a null result kept as
    /// well.
    /// </summary>
    private DeliveryReceiptInformation _firstReceipt;
    private bool _firstReceiptLoaded = false;
    public DeliveryReceiptInformation ReceiptInformation
    {
        get
        {
            if (!_firstReceiptLoaded)
            {
                _firstReceipt = Delivery.GetFirstReceiptInformation(null, null, null, PIT_Id);
                _firstReceiptLoaded = true;
            }
            return _firstReceipt;
        }
    }

    /// <summary>
    /// "" when there is no invoice.
    /// </summary>
    public string INH_InvoiceNo => InvoiceInformation?.INH_InvoiceNo.ToString() ?? "";
    /// <summary>
    /// 0 when the line has no receipt. InvoiceClosed treats any nonzero value as closed.
    /// </summary>
    public int REC_Id => ReceiptInformation?.REC_Id ?? 0;

    /// <summary>
    /// A line on a closed invoice or keeping its saved prices is not changed by the calculation.
    /// </summary>
    public bool IsLockedForEdit => InvoiceClosed || UseSavedPrice;

    public bool InvoiceClosed
    {
        get
        {
            // Checks run from cheapest to most expensive. A direct payment closes the line without
            // any lookup, then a receipt closes it (loading the receipt). With neither, the line
            // is open when there is no invoice, and otherwise closed only when the invoice's
            // INP_Complete is true.
            if (PIT_DIS_Id == DIS_DeliveryInvoiceStatus.Direct_Payment_Done)
                return true;
            if (REC_Id != 0)
                return true;
            if (InvoiceInformation == null)
                return false;
            return InvoiceInformation.INP_Complete;
        }
    }

    /// <summary>
    /// Copies the line into target. Exact keeps ids and invoice status; any other mode gives a new
    /// unsaved line with no parent line, shipment or crediting unit, not yet invoiced.
    /// </summary>
    public PriceItem Copy(Delivery target, CopyMode mode)
    {
        // The copy is built from a clone of the model, so in Exact mode it keeps every stored
        // field, ids and invoice status included.
        var copy = _priceItemFactory.Create(target, null, _model.Clone<Cyritia.Main.Model.Order.PriceItem>());
        // The cloned model carries the source's tmpGuid; a new one keeps the copy and the source
        // from sharing that identifier.
        copy.tmpGuid = Guid.NewGuid();
        if (mode != CopyMode.Exact)
        {
            // The id resets below run between NoActions true and false.
            copy.NoActions = true;
            copy.PIT_Id = 0;
            // Resetting the database id too leaves the copy with no loaded row behind it.
            copy.XXX_Id_Database = 0;
            copy.PIT_PIT_Id = 0;
            copy.PIT_DEL_Id = 0;
            copy.PIT_SHI_Id = 0;
            copy.PIT_RCU_Id = 0;
            copy.PIT_DIS_Id = DIS_DeliveryInvoiceStatus.None;
            // Shipment and crediting unit are cleared directly in the model, because these links
            // are not reached through setters.
            copy._model.Shipment = null;
            copy._model.ResourceCreditingUnit = null;
            copy.NoActions = false;
        }
        return copy;
    }
}

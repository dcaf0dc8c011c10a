/*
 * Computes the prices credited to a resource for shipments, addresses, add services, price items
 * and delivery corrections, and collects them as PriceObject entries in one list held by the
 * instance. The resource is built from an office id and the EMP, VHC and SCO ids. Each public
 * Calculate method picks a ResourcePricingSetting and then uses a manual price, a resource price
 * list, or a copy of the customer's prices scaled by fee and sharing factors. Every new object
 * then gets its currencies, a tax chosen by SetSpecialTax and its tax amounts. Fuel and currency
 * extras are derived from the objects already in the list, so they must come last.
 * CalculateShipmentPrice and CalculateAddressPrice clear the list first while the other methods
 * append, so callers read GetPrices or SumPrice afterwards and clear between unrelated runs.
 */
using Cyritia.Main.Order.Price.ResourceValueCache;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Server.Interfaces.Prices;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using NodaTime;
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Utility;
using Delivery = Cyritia.Main.Order.Data.Delivery;

namespace Cyritia.Main.Order.Price {
  /// <summary>
  /// Holds mutable per-run state, namely the result list and USR_Id, so one instance serves one
  /// calculation at a time. Results accumulate across calls until ClearPrices runs or a shipment or
  /// address calculation resets them.
  /// </summary>
  public class ResourcePrice
  {

    /// <summary>
    /// Injected collaborators. The factories hand out a new helper on each Create call, so helpers
    /// such as the price-type calculators are not shared between calculations.
    /// </summary>
    protected readonly PricePriceType.IAddressFactory _pricePriceTypeAddressFactory;
    protected readonly PricePriceType.IPriceItemFactory _pricePriceTypePriceItemFactory;
    protected readonly Data.IPriceItemFactory _dataPriceItemFactory;
    protected readonly Price.PricePriceType.IShipmentFactory _pricePriceTypeShipmentFactory;
    protected readonly PricePriceType.IAddServiceFactory _pricePriceTypeAddServiceFactory;
    protected readonly IPriceObjectFactory _pricePriceObjectFactory;
    protected readonly ICustomerPriceHelperFactory _customerPriceHelperFactory;
    protected readonly IResourceFactory _resourceFactory;
    protected readonly Price.ResourceValueCache.IResourceCacheFactory _resourceCacheFactory;
    protected readonly IPriceUtilFactory _priceUtilFactory;
    protected readonly Utility.ICyritiaLogger _cyritiaLogger;
    protected readonly IPriceUtilHelper _priceUtilHelper;
    protected readonly IPriceListHelperTools _priceListHelperTools;
    /// <summary>
    /// Cached lookups for offices, currencies, tax rates, price lists, price collections, suppliers
    /// and subcontractors. Most steps read from it, passing the office id along with the key.
    /// </summary>
    protected readonly Common.ICache _cache;
    /// <summary>
    /// Data-set queries for add-service base prices, delivery option prices and the missed-delivery
    /// factor.
    /// </summary>
    protected readonly IPrice _priceDataSource; 

    public ResourcePrice(
      PricePriceType.IAddressFactory pricePriceTypeAddressFactory,
      PricePriceType.IPriceItemFactory pricePriceTypePriceItemFactory,
      Data.IPriceItemFactory dataPriceItemFactory,
      Price.PricePriceType.IShipmentFactory pricePriceTypeShipmentFactory,



      PricePriceType.IAddServiceFactory pricePriceTypeAddServiceFactory,
      IPriceObjectFactory pricePriceObjectFactory,
      ICustomerPriceHelperFactory customerPriceHelperFactory,
      IResourceFactory resourceFactory,
      Price.ResourceValueCache.IResourceCacheFactory resourceCacheFactory,
      IPriceUtilFactory priceUtilFactory,

      IPrice priceDataSource,
      Utility.ICyritiaLogger cyritiaLogger,
      IPriceUtilHelper priceUtilHelper,
      IPriceListHelperTools priceListHelperTools,
      Common.ICache cache
    ) {
      _pricePriceTypeAddressFactory = pricePriceTypeAddressFactory;
      _pricePriceTypePriceItemFactory = pricePriceTypePriceItemFactory;
      _dataPriceItemFactory = dataPriceItemFactory;
      _pricePriceTypeShipmentFactory = pricePriceTypeShipmentFactory;
      _pricePriceTypeAddServiceFactory = pricePriceTypeAddServiceFactory;
      _pricePriceObjectFactory = pricePriceObjectFactory;
      _customerPriceHelperFactory = customerPriceHelperFactory;
      _resourceFactory = resourceFactory;
      _resourceCacheFactory = resourceCacheFactory;
      _priceUtilFactory = priceUtilFactory;
      _priceDataSource = priceDataSource;
      _cyritiaLogger = cyritiaLogger;
      _priceUtilHelper = priceUtilHelper;
      _priceListHelperTools = priceListHelperTools;
      _cache = cache;

      // Both helpers are created once here and live as long as the instance. The value periods
      // read by GetRunningTotal are therefore shared by every calculation made through this
      // object.
      mPriceUtil = _priceUtilFactory.Create();
      _resourceValueCache = _resourceCacheFactory.Create();
    }

    /// <summary>
    /// Lets other code in the assembly reach the same resource value cache instead of building its
    /// own.
    /// </summary>
    internal ResourceCache ResourceValueCache => _resourceValueCache;

    /// <summary>
    /// Stamped as PRI_USR_Id on every object this class creates or copies. Set it before
    /// calculating, otherwise the objects carry 0.
    /// </summary>
    private int mUSR_Id;
    public int USR_Id {
      get { return mUSR_Id; }
      set { mUSR_Id = value; }
    }
    /// <summary>
    /// The result list. Only Clear, Add and AddRange change it, and the extra-price methods read it
    /// as their base, so its contents when those methods are called matter.
    /// </summary>
    private readonly List<PriceObject> _priceObjects = new List<PriceObject>();
    private readonly PriceUtil mPriceUtil;
    private readonly ResourceCache _resourceValueCache;

    /// <summary>
    /// Returns a new array, so later changes to the list don't alter it. The PriceObject instances
    /// in the array are the same ones the list holds.
    /// </summary>
    public PriceObject[] GetPrices() {
      return _priceObjects.ToArray();
    }


    public void ClearPrices() {
      _priceObjects.Clear();
    }

    /// <summary>
    /// Adds PRI_Price_Standard of every object, including extras and negative entries; pricelist
    /// and customer amounts are ignored. Example: 200, a fuel extra of 20 and a deduction of -50
    /// give 170.
    /// </summary>
    public decimal SumPrice {
      get {
        decimal sum = 0;
        foreach (var priceObject in _priceObjects) {
          sum += priceObject.PRI_Price_Standard;
        }

        return sum;
      }
    }


    /// <summary>
    /// Builds a Resource from the four ids and returns its pricing setting. The result can be null,
    /// and every caller in this class treats null as failure.
    /// </summary>
    public ResourcePricingSetting GetPricingSettings(int OFF_Id, int EMP_Id, int VHC_Id, int SCO_Id) {
      return _resourceFactory.Create(OFF_Id, EMP_Id, VHC_Id, SCO_Id).ResourcePricingSetting;
    }

    /// <summary>
    /// Same lookup, keyed by the resource ids stored on a crediting unit.
    /// </summary>
    public ResourcePricingSetting GetPricingSettings(ResourceCreditingUnit rcu) {
      return GetPricingSettings(rcu.RCU_OFF_Id_Resource, rcu.RCU_EMP_Id, rcu.RCU_VHC_Id, rcu.RCU_SCO_Id);
    }

    /// <summary>
    /// Reads the setting from a resource that is already built, avoiding a second factory call.
    /// </summary>
    private static ResourcePricingSetting GetPricingSettings(Resource res) {
      return res.ResourcePricingSetting;
    }

    /// <summary>
    /// Chooses the tax id in a fixed order and stops at the first match. The order is: the price
    /// item's own tax, the shipment tax, the office's reverse-construction tax when constructionTax
    /// is set, then the hub tax and the country tax when the setting says to consider country and
    /// terminal VAT, then the setting's tax id, and last the tax of the price collection
    /// calculation. If nothing matches, PRI_TAX_Id keeps the value it had on entry.
    /// </summary>
    private void SetSpecialTax(PriceObject pobj, PriceItem pit, ResourcePricingSetting rps, int SHI_TAX_Id, Address addressFrom, Address addressTo, bool constructionTax) {
      Common.CacheItems.SelectableItems.PriceCollectionCalculation pcc = null;

      // Hub and country tax ids come from the start address and fall back to the end address
      // separately for each value. Example: start hub 0 and country 5, with end hub 7 and country
      // 9, give hub 7 and country 5.
      int hub = 0;
      int cou = 0;

      if (addressFrom != null) {
        hub = addressFrom.HUB_TAX_Id;
        cou = addressFrom.COU_TAX_Id;
      }

      if (addressTo != null) {
        if (hub == 0) {
          hub = addressTo.HUB_TAX_Id;
        }
        if (cou == 0) {
          cou = addressTo.COU_TAX_Id;
        }
      }

      // The price collection calculation comes from the price item if one is given, else from
      // tmp_PCC_Id, else from PRI_PCC_Id. It is used only as the last fallback below.
      if (pit != null) {
        pcc = _cache.PriceCollectionCalculations.GetSingle(pit.OFF_Id, pit.PIT_PCC_Id, true);
      } else if (pobj.tmp_PCC_Id != 0) {
        pcc = _cache.PriceCollectionCalculations.GetSingle(pobj.OFF_Id, pobj.tmp_PCC_Id, true);
      } else if (pobj.PRI_PCC_Id != 0) {
        pcc = _cache.PriceCollectionCalculations.GetSingle(pobj.OFF_Id, pobj.PRI_PCC_Id, true);
      }

      if (pit != null && pit.PIT_TAX_Id != 0) {
        pobj.PRI_TAX_Id = pit.PIT_TAX_Id;
      } else if (SHI_TAX_Id != 0) {
        pobj.PRI_TAX_Id = SHI_TAX_Id;
      } else if (constructionTax) {
        pobj.PRI_TAX_Id = _cache.Offices.GetSingle(pobj.OFF_Id).OFF_TAX_Id_ReverseConstruction;
      } else if (rps.GetConsiderCountryAndTerminalVAT(pobj.OFF_Id) && hub != 0) {
        pobj.PRI_TAX_Id = hub;
      } else if (rps.GetConsiderCountryAndTerminalVAT(pobj.OFF_Id) && cou != 0) {
        pobj.PRI_TAX_Id = cou;
      } else if (rps.GetTaxId(pobj.OFF_Id) != 0) {
        pobj.PRI_TAX_Id = rps.GetTaxId(pobj.OFF_Id);
      } else if (pcc != null && pcc.PCC_TAX_Id != 0) {
        pobj.PRI_TAX_Id = pcc.PCC_TAX_Id;
      }

      // The rate is loaded only for a non-zero tax id. With id 0 the object keeps whatever rate it
      // already had.
      if (pobj.PRI_TAX_Id != 0) {
        pobj.PRI_TaxRate = _cache.TaxRates.GetSingle(pobj.OFF_Id, pobj.PRI_TAX_Id, true).TAX_TaxRate;
      }
    }

    /// <summary>
    /// With AlwaysUseCustomerVAT set, the customer helper applies the delivery's tax to this one
    /// object and no resource tax is chosen. Otherwise the service type comes from the shipment's
    /// resource-pricing type, falling back to the delivery's.
    /// </summary>
    private void SetSpecialTax(PriceObject pobj, Shipment shi, ResourcePricingSetting rps) {
      if (rps.GetAlwaysUseCustomerVAT(shi.OFF_Id)) {
        var customerPriceHelper = _customerPriceHelperFactory.Create();
        customerPriceHelper.ApplyTax(shi.Delivery, new[] { pobj });
        return;
      }

      int pst_id_for_special_tax_calculation;
      if (shi.SHI_PST_Id_ResourcePricing != 0) {
        pst_id_for_special_tax_calculation = shi.SHI_PST_Id_ResourcePricing;
      } else {
        pst_id_for_special_tax_calculation = shi.Delivery.DEL_PST_Id;
      }


      // The linked price item is found by PRI_PIT_Id first, then by target GUID. It only decides
      // construction tax and is passed on as null, so its own tax id is not considered on this
      // path.
      PriceItem pit = null;
      if (pobj.PRI_PIT_Id != 0) {
        pit = shi.Delivery.PriceItems[shi.OFF_Id, pobj.PRI_PIT_Id];
      } else if (!string.IsNullOrWhiteSpace(pobj.targetGUID)) {
        pit = shi.Delivery.PriceItems.GetByGuid(pobj.targetGUID);
      }

      // Construction tax applies when the linked item is a construction service that is not
      // excluded for resources. Otherwise it needs both a construction-company office and a
      // construction service type.
      bool constructionTax;
      if (pit != null && pit.PIT_ConstructionService && !pit.PIT_NotResourceConstructionService) {
        constructionTax = true;
      } else {
        constructionTax = _cache.Offices.GetSingle(shi.OFF_Id).OFF_ConstructionCompany && _cache.ServiceTypes.GetSingle(shi.OFF_Id, pst_id_for_special_tax_calculation, true).PST_ConstructionService;
      }

      SetSpecialTax(pobj, null, rps, shi.SHI_TAX_Id, shi.AddressFrom, shi.AddressTo, constructionTax);
    }

    /// <summary>
    /// An add service is taxed through its shipment: the attached Shipment object if present, else
    /// the delivery's shipment with PAS_SHI_Id.
    /// </summary>
    private void SetSpecialTax(PriceObject pobj, AddService pas, ResourcePricingSetting rps) {
      Shipment tmpShi;
      if (pas.Shipment != null) {
        tmpShi = pas.Shipment;
      } else {
        tmpShi = pas.Delivery.Shipments[pas.OFF_Id, pas.PAS_SHI_Id];
      }
      SetSpecialTax(pobj, tmpShi, rps);
    }

    /// <summary>
    /// Address variant. No shipment tax id is passed, the address acts as the start address, and
    /// the service type always comes from the delivery.
    /// </summary>
    private void SetSpecialTax(PriceObject pobj, Address adr, ResourcePricingSetting rps) {
      if (rps.GetAlwaysUseCustomerVAT(adr.OFF_Id)) {
        var customerPriceHelper = _customerPriceHelperFactory.Create();
        customerPriceHelper.ApplyTax(adr.Delivery, new[] { pobj });
        return;
      }

      int pst_id_for_special_tax_calculation;
      pst_id_for_special_tax_calculation = adr.Delivery.DEL_PST_Id;
    
      var constructionTax = _cache.Offices.GetSingle(adr.OFF_Id).OFF_ConstructionCompany && _cache.ServiceTypes.GetSingle(adr.OFF_Id, pst_id_for_special_tax_calculation, true).PST_ConstructionService;

      SetSpecialTax(pobj, null, rps, 0, adr, null, constructionTax);
    }

    /// <summary>
    /// Price item variant. Construction tax needs the item's construction flag, no resource
    /// exclusion and a construction-company office. The item is passed on, so its tax id and its
    /// price collection calculation take part in the choice.
    /// </summary>
    private void SetSpecialTax(PriceObject pobj, PriceItem pit, ResourcePricingSetting rps) {
      if (rps.GetAlwaysUseCustomerVAT(pit.OFF_Id)) {
        var customerPriceHelper = _customerPriceHelperFactory.Create();
        customerPriceHelper.ApplyTax(pit.Delivery, new[] { pobj });
        return;
      }

      var constructionTax = pit.PIT_ConstructionService && !pit.PIT_NotResourceConstructionService && _cache.Offices.GetSingle(pit.OFF_Id).OFF_ConstructionCompany;

      SetSpecialTax(pobj, pit, rps, 0, null, null, constructionTax);
    }

    /// <summary>
    /// Rebuilds the price amounts of a copied object from its resource values, which the copy mode
    /// keeps. Example with resource value 200 and feeFactor 0.8: Adapt gives price 160 while the
    /// resource value stays 200, Null zeroes all four amounts, and None keeps price 200. A copy
    /// mode not listed leaves the amounts as set at the top.
    /// </summary>
    private void ApplyReusageAdjustments(PriceObject pobj, decimal feeFactor) {
      pobj.PRI_Price_Standard = pobj.PRI_ResourceValue_Standard;
      pobj.PRI_ResourceValue_Pricelist = pobj.PRI_ResourceValue_Pricelist;
      pobj.PRI_Price_Pricelist = pobj.PRI_ResourceValue_Pricelist;

      switch (pobj.PRI_RPC_Id) {
        case RPC_ResourcePriceCopyMode.Adapt:
          pobj.PRI_Price_Standard *= feeFactor;
          pobj.PRI_Price_Pricelist *= feeFactor;
          break;
        case RPC_ResourcePriceCopyMode.Null:
          pobj.PRI_ResourceValue_Pricelist = 0;
          pobj.PRI_ResourceValue_Standard = 0;
          pobj.PRI_Price_Standard = 0;
          pobj.PRI_Price_Pricelist = 0;
          break;
        case RPC_ResourcePriceCopyMode.None:
          break;
      }
      // Clears the copied tax id so that SetSpecialTax chooses again for the resource.
      pobj.PRI_TAX_Id = 0;

      // The price collection calculation can mark copied prices as excluded from fuel and currency
      // extras. This method only sets these flags and never clears them.
      if (pobj.PRI_PCC_Id != 0 && _cache.PriceCollectionCalculations.GetSingle(pobj.OFF_Id, pobj.PRI_PCC_Id, true).PCC_NoFuelExtraOnResourceCopy) {
        pobj.PRI_NoFuelExtra = true;
      }

      if (pobj.PRI_PCC_Id != 0 && _cache.PriceCollectionCalculations.GetSingle(pobj.OFF_Id, pobj.PRI_PCC_Id, true).PCC_NoCurrencyExtraOnResourceCopy) {
        pobj.PRI_NoCurrencyExtra = true;
      }
    }

    /// <summary>
    /// Returns true without adding anything for deleted or non-credited items. The setting comes
    /// from the item, then from its price collection calculation, then from the resource, and a
    /// missing setting fails. Consignment types that use the customer price force a fee factor of
    /// 1.0. noExtras suppresses fuel and currency extras, as ReuseCustomerOptionPrice does inside a
    /// shipment calculation. Appends to the list without clearing it.
    /// </summary>
    public bool CalculatePriceItemPrice(PriceItem pit, Shipment shi, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id, decimal CreditPart, bool noExtras = false) {
      var res = _resourceFactory.Create(OFF_Id_Resource, EMP_Id, VHC_Id, SCO_Id);
      ResourcePricingSetting rps;

      if (pit.Delete || !pit.PIT_Credit) {
        return true;
      }

      if (pit.PIT_RPS_Id != 0) {
        rps = _cache.ResourcePricingSettings.GetSingle(pit.OFF_Id, pit.PIT_RPS_Id, true);
      } else if (pit.PriceCollectionCalculation.PCC_RPS_Id != 0) {
        rps = _cache.ResourcePricingSettings.GetSingle(pit.OFF_Id, pit.PriceCollectionCalculation.PCC_RPS_Id, true);
      } else {
        rps = GetPricingSettings(res);
      }
      if (rps == null) {
        return false;
      }




      if (GetUseCustomerPriceForConsignment(pit)) {
        return ReuseCustomerPriceItemPrice(pit, shi, res, rps, CreditPart, 1.0m, noExtras);
      } else {
        return ReuseCustomerPriceItemPrice(pit, shi, res, rps, CreditPart, null, noExtras);
      }
    }

    /// <summary>
    /// Address counterpart of the method above. It has no noExtras switch, so extras are always
    /// added.
    /// </summary>
    public bool CalculatePriceItemPrice(PriceItem pit, Address adr, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id, decimal CreditPart) {
      var res = _resourceFactory.Create(OFF_Id_Resource, EMP_Id, VHC_Id, SCO_Id);
      ResourcePricingSetting rps;

      if (pit.Delete || !pit.PIT_Credit) {
        return true;
      }

      if (pit.PIT_RPS_Id != 0) {
        rps = _cache.ResourcePricingSettings.GetSingle(pit.OFF_Id, pit.PIT_RPS_Id, true);
      } else if (pit.PriceCollectionCalculation.PCC_RPS_Id != 0) {
        rps = _cache.ResourcePricingSettings.GetSingle(pit.OFF_Id, pit.PriceCollectionCalculation.PCC_RPS_Id, true);
      } else {
        rps = GetPricingSettings(res);
      }
      if (rps == null) {
        return false;
      }




      if (GetUseCustomerPriceForConsignment(pit)) {
        return ReuseCustomerPriceItemPrice(pit, adr, res, rps, CreditPart, 1.0m);
      } else {
        return ReuseCustomerPriceItemPrice(pit, adr, res, rps, CreditPart);
      }
    }

    /// <summary>
    /// Copies the item's customer price objects for the resource, and an item with no customer
    /// prices fails. The fee factor is either forced or computed once for the whole item, using the
    /// item's crediting unit.
    /// </summary>
    private bool ReuseCustomerPriceItemPrice(PriceItem pit, Shipment shi, Resource res, ResourcePricingSetting rps, decimal creditPart, decimal? forceFeeFactor, bool noextras) {
      PriceObject[] priceObjects = null;
      PriceObject pobj = null;

      priceObjects = pit.Price.GetPrices();




      if (priceObjects.Length == 0) {
        return false;
      }

      int PST_Id = pit.Delivery.DEL_PST_Id;
      int PVT_Id = pit.Delivery.DEL_PVT_Id;
      int CUS_Id = pit.Delivery.DEL_CUS_Id;

      // With a forced factor no running total is read; otherwise GetFeeFactor may consult the
      // resource value cache.
      decimal feeFactor;
      if (forceFeeFactor != null) {
        feeFactor = forceFeeFactor.Value;
      } else {
        feeFactor = GetFeeFactor(rps, pit.OFF_Id, PST_Id, PVT_Id, CUS_Id, res.OFF_Id, res.EMP_Id, res.VHC_Id, res.SCO_Id, pit.ResourceCreditingUnit.RCU_Id, pit.PIT_DEL_Id, pit.Delivery.DEL_OrderDate);
      }

      foreach (PriceObject tmpPobj in priceObjects) {
        // Extras and price-clearing or price-add entries are not copied. The extras are recomputed
        // for the resource at the end instead.
        if (tmpPobj.PRI_PPT_Id == PPT_PricePriceType.PriceClear || tmpPobj.PRI_PPT_Id == PPT_PricePriceType.PriceAdd
          || tmpPobj.PRI_PPT_Id == PPT_PricePriceType.PriceItemAdd || tmpPobj.PRI_PPT_Id == PPT_PricePriceType.FuelExtraAdd
          || tmpPobj.PRI_PPT_Id == PPT_PricePriceType.ResourceFuelExtra || tmpPobj.PRI_PPT_Id == PPT_PricePriceType.CurrencyExtra || tmpPobj.PRI_PPT_Id == PPT_PricePriceType.ResourceCurrencyExtra
        ) {
          continue;
        }

        // The copy keeps resource values but no prices, and its office and price item ids are set
        // to this item.
        pobj = _pricePriceObjectFactory.Create();
        pobj = tmpPobj.Copy(CopyMode.NewNoPrice);
        pobj.OFF_Id = pit.OFF_Id;
        pobj.PRI_PIT_Id = pit.PIT_Id;

        ApplyReusageAdjustments(pobj, feeFactor);

        if (shi != null) {
          // Because && binds before ||, an object counts as this shipment's when its non-zero
          // shipment id matches or its target GUID is this shipment's GUID. An object that belongs
          // to another shipment is zeroed. One that belongs to no shipment is scaled by
          // SHI_SharingFactor, so 400 with a factor of 0.25 gives 100.
          if (tmpPobj.PRI_SHI_Id != 0 && tmpPobj.PRI_SHI_Id == shi.SHI_Id || tmpPobj.targetGUID == shi.tmpGuid.ToString()) {
            // use Customer price as it is
            pobj.PRI_ResourceValue_Standard *= 1.0m;
            pobj.PRI_ResourceValue_Pricelist *= 1.0m;
            pobj.PRI_Price_Standard *= 1.0m;
            pobj.PRI_Price_Pricelist *= 1.0m;
          } else if (tmpPobj.PRI_SHI_Id != 0 || (pobj.targetGUID != null && shi.Delivery.Shipments.FirstOrDefault(s => s.tmpGuid.ToString() == pobj.targetGUID) != null)) {
            // Nullify
            pobj.PRI_ResourceValue_Standard *= 0.0m;
            pobj.PRI_ResourceValue_Pricelist *= 0.0m;
            pobj.PRI_Price_Standard *= 0.0m;
            pobj.PRI_Price_Pricelist *= 0.0m;
          } else {
            pobj.PRI_ResourceValue_Standard *= shi.SHI_SharingFactor;
            pobj.PRI_ResourceValue_Pricelist *= shi.SHI_SharingFactor;
            pobj.PRI_Price_Standard *= shi.SHI_SharingFactor;
            pobj.PRI_Price_Pricelist *= shi.SHI_SharingFactor;
          }
        }

        // The supplier id comes from res.Vehicle, then from res.Employee, else 0. The customer
        // currency is the subcontractor's currency when SCO_Id is set, else the supplier's. A
        // missing or zero currency falls back to the office currency, and with neither id the
        // copied currency stays.
        var SUP_Id = res.Vehicle?.VHC_SUP_Id ?? res.Employee?.EMP_SUP_Id ?? 0;

        var OFF_CUR_Id = _cache.Offices.GetSingle(pobj.OFF_Id).OFF_CUR_Id;

        if (res.SCO_Id > 0) {
          pobj.PRI_CUR_Id_Customer = _cache.Subcontractors.GetSingle(pobj.OFF_Id, res.SCO_Id)?.SCO_CUR_Id > 0 ? (int)_cache.Subcontractors.GetSingle(pobj.OFF_Id, res.SCO_Id)?.SCO_CUR_Id : OFF_CUR_Id;
        } else if (SUP_Id > 0) {
          pobj.PRI_CUR_Id_Customer = _cache.Suppliers.GetSingle(pobj.OFF_Id, SUP_Id)?.SUP_CUR_Id > 0 ? (int)_cache.Suppliers.GetSingle(pobj.OFF_Id, SUP_Id)?.SUP_CUR_Id : OFF_CUR_Id;
        }

        pobj.PRI_PTY_Id = PTY_PriceType.Individual;
        pobj.PRI_USR_Id = USR_Id;
        pobj.PRI_CreateDate = Time.Now;

        // Rounds before any currency conversion; the recalculations below round again after
        // converting.
        pobj.ApplyRounding();

        // The currency date must be set before the recalculations, which read rates for
        // PRI_CurrencyDate.
        pobj.PRI_CurrencyDate = pit.Delivery.DEL_OrderDate;

        // Pricelist amounts are converted into the setting's price list currency, then customer
        // amounts are derived from the standard ones. Tax comes after this because it is computed
        // on these final amounts.
        RecalculateReusedCustomerPriceListPrice(pobj, rps);
        RecalculateReusedCustomerPrice(pobj);

        SetSpecialTax(pobj, pit, rps);

        pobj.FillPricelistTaxData();
        pobj.FillNonPriceListCurrencies();

        // The rate is used as a plain multiplier, so 150 with a rate of 0.2 gives 30. The same
        // rate applies to the standard, pricelist and customer amounts.
        pobj.PRI_Tax_Standard = pobj.PRI_Price_Standard * pobj.PRI_TaxRate;
        pobj.PRI_Tax_Pricelist = pobj.PRI_Price_Pricelist * pobj.PRI_TaxRate;
        pobj.PRI_Tax_Customer = pobj.PRI_Price_Customer * pobj.PRI_TaxRate;

        _priceObjects.Add(pobj);
      }

      // Extras are computed from everything now in the list. A failure returns false, but the
      // copied objects already added stay in the list.
      if (!noextras) {
        if (!CalculateFuelExtraPrices(pit, res, rps)) {
          return false;
        }

        if (!CalculateCurrencyExtraPrices(pit, res, rps)) {
          return false;
        }
      }

      return true;
    }

    /// <summary>
    /// Address counterpart of the shipment version; extras are always computed.
    /// </summary>
    private bool ReuseCustomerPriceItemPrice(PriceItem pit, Address adr, Resource res, ResourcePricingSetting rps, decimal creditPart, decimal? forceFeeFactor = null) {
      PriceObject[] priceObjects = null;
      PriceObject pobj = null;

      priceObjects = pit.Price.GetPrices();




      if (priceObjects.Length == 0) {
        return false;
      }

      int PST_Id = pit.Delivery.DEL_PST_Id;
      int PVT_Id = pit.Delivery.DEL_PVT_Id;
      int CUS_Id = pit.Delivery.DEL_CUS_Id;

      decimal feeFactor;
      if (forceFeeFactor != null) {
        feeFactor = forceFeeFactor.Value;
      } else {
        feeFactor = GetFeeFactor(rps, pit.OFF_Id, PST_Id, PVT_Id, CUS_Id, res.OFF_Id, res.EMP_Id, res.VHC_Id, res.SCO_Id, pit.ResourceCreditingUnit.RCU_Id, pit.PIT_DEL_Id, pit.Delivery.DEL_OrderDate);
      }

      foreach (PriceObject tmpPobj in priceObjects) {
        if (tmpPobj.PRI_PPT_Id == PPT_PricePriceType.PriceClear || tmpPobj.PRI_PPT_Id == PPT_PricePriceType.PriceAdd
          || tmpPobj.PRI_PPT_Id == PPT_PricePriceType.PriceItemAdd || tmpPobj.PRI_PPT_Id == PPT_PricePriceType.FuelExtraAdd
          || tmpPobj.PRI_PPT_Id == PPT_PricePriceType.ResourceFuelExtra || tmpPobj.PRI_PPT_Id == PPT_PricePriceType.CurrencyExtra || tmpPobj.PRI_PPT_Id == PPT_PricePriceType.ResourceCurrencyExtra
        ) {
          continue;
        }

        pobj = _pricePriceObjectFactory.Create();
        pobj = tmpPobj.Copy(CopyMode.NewNoPrice);
        pobj.OFF_Id = pit.OFF_Id;
        pobj.PRI_PIT_Id = pit.PIT_Id;

        ApplyReusageAdjustments(pobj, feeFactor);




        // Same sharing rule as for shipments, keyed by address id and GUID. A null
        // ADR_SharingFactor counts as 0, so a delivery-wide price adds nothing to an address
        // without a sharing factor. With a factor of 0.5, 300 becomes 150.
        if (adr != null) {
          if (tmpPobj.PRI_ADR_Id != 0 && tmpPobj.PRI_ADR_Id == adr.ADR_Id || tmpPobj.targetGUID == adr.tmpGuid.ToString()) {
            // use Customer price as it is
            pobj.PRI_ResourceValue_Standard *= 1.0m;
            pobj.PRI_ResourceValue_Pricelist *= 1.0m;
            pobj.PRI_Price_Standard *= 1.0m;
            pobj.PRI_Price_Pricelist *= 1.0m;
          } else if (tmpPobj.PRI_ADR_Id != 0 || (pobj.targetGUID != null && adr.Delivery.Addresses.FirstOrDefault(s => s.tmpGuid.ToString() == pobj.targetGUID) != null)) {
            // Nullify
            pobj.PRI_ResourceValue_Standard *= 0.0m;
            pobj.PRI_ResourceValue_Pricelist *= 0.0m;
            pobj.PRI_Price_Standard *= 0.0m;
            pobj.PRI_Price_Pricelist *= 0.0m;
          } else {
            pobj.PRI_ResourceValue_Standard *= adr.ADR_SharingFactor ?? 0;
            pobj.PRI_ResourceValue_Pricelist *= adr.ADR_SharingFactor ?? 0;
            pobj.PRI_Price_Standard *= adr.ADR_SharingFactor ?? 0;
            pobj.PRI_Price_Pricelist *= adr.ADR_SharingFactor ?? 0;
          }
        }

        var SUP_Id = res.Vehicle?.VHC_SUP_Id ?? res.Employee?.EMP_SUP_Id ?? 0;

        var OFF_CUR_Id = _cache.Offices.GetSingle(pobj.OFF_Id).OFF_CUR_Id;

        if (res.SCO_Id > 0) {
          pobj.PRI_CUR_Id_Customer = _cache.Subcontractors.GetSingle(pobj.OFF_Id, res.SCO_Id)?.SCO_CUR_Id > 0 ? (int)_cache.Subcontractors.GetSingle(pobj.OFF_Id, res.SCO_Id)?.SCO_CUR_Id : OFF_CUR_Id;
        } else if (SUP_Id > 0) {
          pobj.PRI_CUR_Id_Customer = _cache.Suppliers.GetSingle(pobj.OFF_Id, SUP_Id)?.SUP_CUR_Id > 0 ? (int)_cache.Suppliers.GetSingle(pobj.OFF_Id, SUP_Id)?.SUP_CUR_Id : OFF_CUR_Id;
        }

        pobj.PRI_PTY_Id = PTY_PriceType.Individual;
        pobj.PRI_USR_Id = USR_Id;
        pobj.PRI_CreateDate = Time.Now;

        pobj.ApplyRounding();

        pobj.PRI_CurrencyDate = pit.Delivery.DEL_OrderDate;

        RecalculateReusedCustomerPriceListPrice(pobj, rps);
        RecalculateReusedCustomerPrice(pobj);

        SetSpecialTax(pobj, pit, rps);

        pobj.FillPricelistTaxData();
        pobj.FillNonPriceListCurrencies();

        pobj.PRI_Tax_Standard = pobj.PRI_Price_Standard * pobj.PRI_TaxRate;
        pobj.PRI_Tax_Pricelist = pobj.PRI_Price_Pricelist * pobj.PRI_TaxRate;
        pobj.PRI_Tax_Customer = pobj.PRI_Price_Customer * pobj.PRI_TaxRate;

        _priceObjects.Add(pobj);
      }

      if (!CalculateFuelExtraPrices(pit, res, rps)) {
        return false;
      }

      if (!CalculateCurrencyExtraPrices(pit, res, rps)) {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Appends the resource price for an add service. Consignment types that use the customer price
    /// copy it with fee factor 1.0. Otherwise the setting's price list is asked for a base price;
    /// with no price list id the data set stays null. An empty result falls back to copying the
    /// customer price with a computed fee factor.
    /// </summary>
    public bool CalculateAddServicePrice(AddService pas, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id, decimal CreditPart) {
      PriceObject priceObject;
      var res = _resourceFactory.Create(OFF_Id_Resource, EMP_Id, VHC_Id, SCO_Id);
      var rps = GetPricingSettings(res);

      if (rps == null) {
        return false;
      }

      if (GetUseCustomerPriceForConsignment(pas)) {
        return ReuseCustomerAddServicePrice(pas, res, rps, CreditPart, 1.0m);
      }


      DataSet pricelist;
      if (rps.PLI_Id(pas.OFF_Id) != 0) {
        pricelist = _priceDataSource.GetAddServiceBasePrice(pas.OFF_Id, rps.PLI_Id(pas.OFF_Id), pas.PAS_PAT_Id);
      } else {
        pricelist = null;
      }

      if (Util.DataSetEmpty(pricelist)) {
        return ReuseCustomerAddServicePrice(pas, res, rps, CreditPart);
      }

      var tmpPricePriceTypeAddService = _pricePriceTypeAddServiceFactory.Create();
      tmpPricePriceTypeAddService.OrderAddService = pas;
      // On the price list path only the pricelist amount is scaled by CreditPart, so 80 with 0.5
      // gives 40. The object gets RPC None and no shipment id.
      priceObject = tmpPricePriceTypeAddService.CalculatePrice(pricelist, resourcePrice: true);
      priceObject.PRI_Price_Pricelist *= CreditPart;

      priceObject.PRI_RPC_Id = RPC_ResourcePriceCopyMode.None;
      priceObject.OFF_Id = pas.OFF_Id;
      priceObject.PRI_DEL_Id = pas.PAS_DEL_Id;
      priceObject.PRI_PAS_Id = pas.PAS_Id;
      priceObject.PRI_SHI_Id = 0;
      priceObject.PRI_USR_Id = USR_Id;
      priceObject.PRI_PLI_Id = rps.PLI_Id(pas.OFF_Id);

      // Tax follows the add service's shipment. Currencies are filled after the order date is set
      // as the currency date.
      SetSpecialTax(priceObject, pas, rps);

      var SUP_Id = res.Vehicle?.VHC_SUP_Id ?? res.Employee?.EMP_SUP_Id ?? 0;

      var OFF_CUR_Id = _cache.Offices.GetSingle(priceObject.OFF_Id).OFF_CUR_Id;

      if (res.SCO_Id > 0) {
        priceObject.PRI_CUR_Id_Customer = _cache.Subcontractors.GetSingle(priceObject.OFF_Id, res.SCO_Id)?.SCO_CUR_Id > 0 ? (int)_cache.Subcontractors.GetSingle(priceObject.OFF_Id, res.SCO_Id)?.SCO_CUR_Id : OFF_CUR_Id;
      } else if (SUP_Id > 0) {
        priceObject.PRI_CUR_Id_Customer = _cache.Suppliers.GetSingle(priceObject.OFF_Id, SUP_Id)?.SUP_CUR_Id > 0 ? (int)_cache.Suppliers.GetSingle(priceObject.OFF_Id, SUP_Id)?.SUP_CUR_Id : OFF_CUR_Id;
      }

      priceObject.FillPricelistTaxData();
      priceObject.PRI_CurrencyDate = pas.Delivery.DEL_OrderDate;
      priceObject.FillNonPriceListCurrencies();

      _priceObjects.Add(priceObject);

      // Extras run on the whole list, which also holds objects appended by earlier calls if the
      // list was not cleared.
      if (!CalculateFuelExtraPrices(pas, res, rps)) {
        return false;
      }

      if (!CalculateCurrencyExtraPrices(pas, res, rps)) {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Copies the add service's customer price objects. The service type comes from the linked
    /// shipment's resource-pricing type, else from the delivery. A manual resource price fixes the
    /// fee factor at 1.0 and marks the copies Manual. Otherwise a forced factor wins over
    /// GetFeeFactor, which is called with RCU id 0. No sharing factor is applied.
    /// </summary>
    private bool ReuseCustomerAddServicePrice(AddService pas, Resource res, ResourcePricingSetting rps, decimal creditPart, decimal? forceFeeFactor = null) {
      PriceObject[] priceObjects;
      PriceObject pobj;

      int pstId, pvtId, cusId;

      pstId = 0;
      pvtId = 0;
      cusId = 0;

      priceObjects = pas.Price.GetPrices();




      if (priceObjects.Length == 0) {
        return false;
      }

      if (pas.PAS_SHI_Id != 0 && pas.Delivery.Shipments[pas.OFF_Id, pas.PAS_SHI_Id] != null) {
        pstId = pas.Delivery.Shipments[pas.OFF_Id, pas.PAS_SHI_Id].SHI_PST_Id_ResourcePricing;
      }

      if (pstId == 0) {
        pstId = pas.Delivery.DEL_PST_Id;
      }

      pvtId = pas.Delivery.DEL_PVT_Id;
      cusId = pas.Delivery.DEL_CUS_Id;

      decimal feeFactor;
      if (pas.PAS_ManualPriceResource != null) {
        feeFactor = 1.0m;
      } else if (forceFeeFactor != null) {
        feeFactor = forceFeeFactor.Value;
      } else {
        feeFactor = GetFeeFactor(rps, pas.OFF_Id, pstId, pvtId, cusId, res.OFF_Id, res.EMP_Id, res.VHC_Id, res.SCO_Id, 0, pas.PAS_DEL_Id, pas.Delivery.DEL_OrderDate);
      }

      foreach (PriceObject tmpPobj in priceObjects) {
        if (tmpPobj.PRI_PPT_Id == PPT_PricePriceType.PriceClear || tmpPobj.PRI_PPT_Id == PPT_PricePriceType.PriceAdd
          || tmpPobj.PRI_PPT_Id == PPT_PricePriceType.PriceItemAdd || tmpPobj.PRI_PPT_Id == PPT_PricePriceType.FuelExtraAdd
          || tmpPobj.PRI_PPT_Id == PPT_PricePriceType.ResourceFuelExtra || tmpPobj.PRI_PPT_Id == PPT_PricePriceType.CurrencyExtra || tmpPobj.PRI_PPT_Id == PPT_PricePriceType.ResourceCurrencyExtra
        ) {
          continue;
        }

        pobj = _pricePriceObjectFactory.Create();
        pobj = tmpPobj.Copy(CopyMode.NewNoPrice);
        pobj.OFF_Id = pas.OFF_Id;




        ApplyReusageAdjustments(pobj, feeFactor);

        var SUP_Id = res.Vehicle?.VHC_SUP_Id ?? res.Employee?.EMP_SUP_Id ?? 0;

        var OFF_CUR_Id = _cache.Offices.GetSingle(pobj.OFF_Id).OFF_CUR_Id;

        if (res.SCO_Id > 0) {
          pobj.PRI_CUR_Id_Customer = _cache.Subcontractors.GetSingle(pobj.OFF_Id, res.SCO_Id)?.SCO_CUR_Id > 0 ? (int)_cache.Subcontractors.GetSingle(pobj.OFF_Id, res.SCO_Id)?.SCO_CUR_Id : OFF_CUR_Id;
        } else if (SUP_Id > 0) {
          pobj.PRI_CUR_Id_Customer = _cache.Suppliers.GetSingle(pobj.OFF_Id, SUP_Id)?.SUP_CUR_Id > 0 ? (int)_cache.Suppliers.GetSingle(pobj.OFF_Id, SUP_Id)?.SUP_CUR_Id : OFF_CUR_Id;
        }

        pobj.PRI_PTY_Id = PTY_PriceType.Individual;
        pobj.PRI_USR_Id = USR_Id;
        pobj.PRI_CreateDate = Time.Now;
        if (pas.PAS_ManualPriceResource != null) {
          pobj.PRI_PMO_Id = PMO_PriceMode.Manual;
        }

        pobj.ApplyRounding();

        pobj.PRI_CurrencyDate = pas.Delivery.DEL_OrderDate;

        // Same order as for price items: currencies after the currency date, tax after the
        // currencies, tax amounts last.
        RecalculateReusedCustomerPriceListPrice(pobj, rps);
        RecalculateReusedCustomerPrice(pobj);

        SetSpecialTax(pobj, pas, rps);

        pobj.FillPricelistTaxData();

        pobj.PRI_Tax_Standard = pobj.PRI_Price_Standard * pobj.PRI_TaxRate;
        pobj.PRI_Tax_Pricelist = pobj.PRI_Price_Pricelist * pobj.PRI_TaxRate;
        pobj.PRI_Tax_Customer = pobj.PRI_Price_Customer * pobj.PRI_TaxRate;

        _priceObjects.Add(pobj);
      }

      if (!CalculateFuelExtraPrices(pas, res, rps)) {
        return false;
      }

      if (!CalculateCurrencyExtraPrices(pas, res, rps)) {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Clears the list, then builds the shipment's resource price. A null or deleted shipment
    /// returns true with an empty list. A manual price on a non-trashed delivery becomes one CA
    /// entry in the shipment currency and skips limits and options.
    /// </summary>
    public bool CalculateShipmentPrice(Shipment shi, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id, decimal creditPart, out decimal mainShipmentDeductionShare) {
      var fromCustomer = false;
      var usedMinimumPrice = false;

      mainShipmentDeductionShare = 0;
      ClearPrices();

      if (shi == null || shi.Delete) {
        return true;
      }

      var res = _resourceFactory.Create(OFF_Id_Resource, EMP_Id, VHC_Id, SCO_Id);
      var rps = GetPricingSettings(res);

      if (rps == null) {
        return false;
      }

      // Set only after the setting check, so a missing setting leaves the out value at 0.
      mainShipmentDeductionShare = shi.SHI_MainShipmentDeductionShare ?? 0;

      if (shi.SHI_ManualPrice != null && !shi.Delivery.DEL_Trashed) {
        _priceObjects.Add(CreateManualPrice(shi.OFF_Id, shi.SHI_CUR_Id, shi.SHI_ManualPrice.Value, PPT_PricePriceType.CA));
      } else {
        ReusePricesResult reuseResult;
        // Consignment types that use the customer price copy the delivery price with fee factor
        // 1.0. Any result other than Success fails the whole call.
        if (GetUseCustomerPriceForConsignment(shi)) {
          reuseResult = ReuseCustomerDeliveryPrice(shi, null, res, rps, 1.0m);
          switch (reuseResult) {
            case ReusePricesResult.Success:
              fromCustomer = true;
              break;
            default:
              return false;
          }
        } else {
          // The price list is tried first. When there is none or it yields nothing, the customer
          // price is copied only if the setting allows it, and the list is cleared before copying.
          // If copying is not allowed, the list can stay empty, which fails below.
          if (rps.PLI_Id(shi.OFF_Id) == 0 || !CalculateShipmentPriceByPriceList(shi, rps.PLI_Id(shi.OFF_Id))) {
            if (rps.GetCopyCustomerPrice(shi.OFF_Id)) {
              ClearPrices();
              switch (ReuseCustomerDeliveryPrice(shi, null, res, rps)) {
                case ReusePricesResult.Success:
                  fromCustomer = true;
                  break;
                default:
                  return false;
              }
            }
          }

          // Minimum and maximum come from the setting, using the resource-pricing service type and
          // falling back to the delivery's.
          var pstId = shi.SHI_PST_Id_ResourcePricing;
          if (pstId == 0) {
            pstId = shi.Delivery.DEL_PST_Id;
          }

          var minimumPrice = GetMinimumPrice(rps, shi.OFF_Id, pstId, shi.Delivery.DEL_PVT_Id, shi.Delivery.DEL_CUS_Id, res.OFF_Id, res.EMP_Id, res.VHC_Id, res.SCO_Id, 0, shi.SHI_DEL_Id, shi.Delivery.DEL_OrderDate);
          var maximumPrice = GetMaximumPrice(rps, shi.OFF_Id, pstId, shi.Delivery.DEL_PVT_Id, shi.Delivery.DEL_CUS_Id, res.OFF_Id, res.EMP_Id, res.VHC_Id, res.SCO_Id, 0, shi.SHI_DEL_Id, shi.Delivery.DEL_OrderDate);

          decimal totalPricelist = 0;

          // The total is only built when a limit exists. Each object gets a price list id if it
          // has none, and its pricelist amount is converted to office currency at the order date,
          // using the price list's currency when the object has none. Example: 100 at a rate of
          // 1.2 to the office currency adds 120.
          if (minimumPrice != null || maximumPrice != null) {
            foreach (PriceObject pobj in _priceObjects) {
              if (pobj.PRI_PLI_Id == 0) {
                pobj.PRI_PLI_Id = rps.PLI_Id(shi.OFF_Id);
              }
              if (pobj.PRI_PLI_Id == 0) {
                pobj.PRI_PLI_Id = shi.Delivery.DEL_PLI_Id;
              }
              decimal factor = 1.0m;
              int OFF_CUR_Id_Pricelist = pobj.PRI_CUR_Id_Pricelist;
              if (OFF_CUR_Id_Pricelist == 0) {
                OFF_CUR_Id_Pricelist = _cache.PriceLists.GetSingle(shi.OFF_Id, pobj.PRI_PLI_Id).PLI_CUR_Id;
              }
              if (OFF_CUR_Id_Pricelist != _cache.Offices.GetSingle(shi.OFF_Id).OFF_CUR_Id) {
                var dateTime = shi.Delivery.DEL_OrderDate;
                factor = _cache.Currencies.GetSingle(shi.OFF_Id, OFF_CUR_Id_Pricelist).GetCurrencyRate(_cache.Offices.GetSingle(shi.OFF_Id).OFF_CUR_Id, dateTime);
              }
              totalPricelist += pobj.PRI_Price_Pricelist * factor;
            }
          }

          // A total below the minimum or above the maximum replaces all prices with one manual CA
          // entry at the limit, so a total of 40 with a minimum of 50 gives one entry of 50.
          // usedMinimumPrice is set for either limit and later suppresses extras.
          if (minimumPrice != null && (totalPricelist < minimumPrice.Value)) {
            ClearPrices();
            fromCustomer = false;
            _priceObjects.Add(CreateManualPrice(shi.OFF_Id, 0, minimumPrice.Value, PPT_PricePriceType.CA));
            usedMinimumPrice = true;
          } else if (maximumPrice != null && (totalPricelist > maximumPrice.Value)) {
            ClearPrices();
            fromCustomer = false;
            _priceObjects.Add(CreateManualPrice(shi.OFF_Id, 0, maximumPrice.Value, PPT_PricePriceType.CA));
            usedMinimumPrice = true;
          }

          // Delivery options are priced only when the price was not copied from the customer. Each
          // option tries the price list and, if allowed, copies the option's customer price item
          // with noExtras, appending to the same list.
          if (!fromCustomer) {
            foreach (var deliveryOption in shi.Delivery.DeliveryOptions) {
              if (shi.Delivery.PriceItems.FirstOrDefault(p => p.PIT_DEO_Id == deliveryOption.DDO_DEO_Id && p.PIT_Automatic)?.Resource != null) {
                // Do not calculate for options assigned to a resource already because otherwise it is double counted
                continue;
              }

              if (rps.PLI_Id(shi.OFF_Id) == 0 || !CalculateOptionPriceByPriceList(deliveryOption, rps.PLI_Id(shi.OFF_Id))) {
                if (rps.GetCopyCustomerPrice(shi.OFF_Id)) {
                  ReuseCustomerOptionPrice(deliveryOption, shi, res, rps, creditPart);
                }
              }
            }
          }
        }
      }

      // An empty list here means no path produced a price.
      if (_priceObjects.Count == 0) {
        return false;
      }

      // Objects added by option copies also pass through this loop, so they get the shipment's ids
      // and creditPart too.
      foreach (PriceObject pobj in _priceObjects) {
        pobj.PRI_CurrencyDate = shi.Delivery.DEL_OrderDate;

        // Objects that were not copied get office, delivery, shipment and user ids, a price list
        // id from the setting or the delivery, and the customer currency by the supplier and
        // subcontractor rule. Copied objects get their currencies recalculated instead.
        if (!fromCustomer) {
          pobj.PRI_PFactorOffTime = 1;
          pobj.OFF_Id = shi.OFF_Id;
          pobj.PRI_DEL_Id = shi.SHI_DEL_Id;
          pobj.PRI_SHI_Id = shi.SHI_Id;
          pobj.PRI_USR_Id = USR_Id;

          if (pobj.PRI_PLI_Id == 0) {
            pobj.PRI_PLI_Id = rps.PLI_Id(shi.OFF_Id);
          }
          if (pobj.PRI_PLI_Id == 0) {
            pobj.PRI_PLI_Id = shi.Delivery.DEL_PLI_Id;
          }


          var SUP_Id = res.Vehicle?.VHC_SUP_Id ?? res.Employee?.EMP_SUP_Id ?? 0;

          var OFF_CUR_Id = _cache.Offices.GetSingle(pobj.OFF_Id).OFF_CUR_Id;

          if (res.SCO_Id > 0) {
            pobj.PRI_CUR_Id_Customer = _cache.Subcontractors.GetSingle(pobj.OFF_Id, res.SCO_Id)?.SCO_CUR_Id > 0 ? (int)_cache.Subcontractors.GetSingle(pobj.OFF_Id, res.SCO_Id)?.SCO_CUR_Id : OFF_CUR_Id;
          } else if (SUP_Id > 0) {
            pobj.PRI_CUR_Id_Customer = _cache.Suppliers.GetSingle(pobj.OFF_Id, SUP_Id)?.SUP_CUR_Id > 0 ? (int)_cache.Suppliers.GetSingle(pobj.OFF_Id, SUP_Id)?.SUP_CUR_Id : OFF_CUR_Id;
          }
        } else {
          RecalculateReusedCustomerPriceListPrice(pobj, rps);
          RecalculateReusedCustomerPrice(pobj);
        }

        // Scales the pricelist and standard amounts and resource values by creditPart, so 300 with
        // 0.5 gives 150. Customer amounts are not touched here.
        pobj.PRI_ResourceValue_Pricelist *= creditPart;
        pobj.PRI_ResourceValue_Standard *= creditPart;
        pobj.PRI_Price_Pricelist *= creditPart;
        pobj.PRI_Price_Standard *= creditPart;

        // Tax is chosen after the ids are stamped, because SetSpecialTax reads the object's office
        // id.
        SetSpecialTax(pobj, shi, rps);

        pobj.FillPricelistTaxData();
        pobj.FillNonPriceListCurrencies();
      }

      // A minimum or maximum price stands alone, without extras. Extras run after the loop so that
      // the first object's price list id, which their rate lookup uses, is filled.
      if (!usedMinimumPrice) {
        if (!CalculateFuelExtraPrices(shi, res, rps)) {
          return false;
        }

        if (!CalculateCurrencyExtraPrices(shi, res, rps)) {
          return false;
        }
      }

      return true;
    }

    /// <summary>
    /// The target currency is the currency of the setting's price list for the office. When there
    /// is no price list it is the standard currency, and nothing changes. The pricelist currency id
    /// is set before the rate check, and a rate of 0 leaves the amounts unconverted. Example: a
    /// rate of 1.1 turns 100 into 110.
    /// </summary>
    private void RecalculateReusedCustomerPriceListPrice(PriceObject pobj, ResourcePricingSetting rps) {
      int CUR_Id_Pricelist = rps.Pricelist(pobj.OFF_Id)?.PLI_CUR_Id ?? pobj.PRI_CUR_Id_Standard;
      if (CUR_Id_Pricelist != pobj.PRI_CUR_Id_Standard) {
        pobj.PRI_CUR_Id_Pricelist = CUR_Id_Pricelist;
        var rate = _cache.Currencies.GetSingle(pobj.OFF_Id, pobj.PRI_CUR_Id_Standard).GetCurrencyRate(CUR_Id_Pricelist, pobj.PRI_CurrencyDate);
        if (rate != 0) {
          pobj.PRI_ResourceValue_Pricelist = pobj.PRI_ResourceValue_Pricelist * rate;
          pobj.PRI_Price_Pricelist = pobj.PRI_Price_Pricelist * rate;
          pobj.ApplyRounding();
        }
      }
    }

    /// <summary>
    /// Customer amounts equal the standard amounts, converted when the customer currency differs.
    /// With a rate of 0 they keep their previous values. Example: standard 50 at a rate of 2 gives
    /// customer 100.
    /// </summary>
    private void RecalculateReusedCustomerPrice(PriceObject pobj) {
      if (pobj.PRI_CUR_Id_Customer != pobj.PRI_CUR_Id_Standard) {
        decimal customerRate = _cache.Currencies.GetSingle(pobj.OFF_Id, pobj.PRI_CUR_Id_Standard).GetCurrencyRate(pobj.PRI_CUR_Id_Customer, pobj.PRI_CurrencyDate);
        if (customerRate != 0) {
          pobj.PRI_ResourceValue_Customer = pobj.PRI_ResourceValue_Standard * customerRate;
          pobj.PRI_Price_Customer = pobj.PRI_Price_Standard * customerRate;
          pobj.ApplyRounding();

        }
      } else {
        pobj.PRI_ResourceValue_Customer = pobj.PRI_ResourceValue_Standard;
        pobj.PRI_Price_Customer = pobj.PRI_Price_Standard;
      }
    }

    /// <summary>
    /// Builds a price with only the pricelist amount set, where CUR_Id 0 means the office currency.
    /// Both extras flags are cleared and the price is exempt from discount. Office and owner ids
    /// are left for the caller's final loop.
    /// </summary>
    private PriceObject CreateManualPrice(int OFF_Id, int CUR_Id, decimal manualPrice, PPT_PricePriceType priceType) {
      PriceObject pobj = _pricePriceObjectFactory.Create();

      pobj.PRI_Price_Pricelist = manualPrice;


      if (CUR_Id == 0) {
        pobj.PRI_CUR_Id_Pricelist = _cache.Offices.GetSingle(OFF_Id).OFF_CUR_Id;
      } else {
        pobj.PRI_CUR_Id_Pricelist = CUR_Id;
      }
      pobj.PRI_PMO_Id = PMO_PriceMode.Manual;
      pobj.PRI_PPT_Id = priceType;
      pobj.PRI_RPC_Id = RPC_ResourcePriceCopyMode.None;
      pobj.PRI_PCC_Id = 0;
      pobj.PRI_NoFuelExtra = false;
      pobj.PRI_NoCurrencyExtra = false;

      pobj.tmp_ExemptFromDiscount = true;

      return pobj;
    }

    /// <summary>
    /// Tries the service type's price collections in order and keeps the first that yields prices
    /// without error. The zone collection does not depend on the collection, so it is the same on
    /// each pass. A trashed delivery takes the resource trash price of the first collection whose
    /// conditions hold, and stops there.
    /// </summary>
    private bool CalculateShipmentPriceByPriceList(Shipment shi, int PLI_Id) {
      Price.PricePriceType.Shipment tmpPricePriceTypeShipment = _pricePriceTypeShipmentFactory.Create();
      bool noError;
      List<PriceObject> pobjs = new List<PriceObject>();
      int PVT_Id = 0;
      int PCO_Id = 0;
      int PST_Id = 0;

      if (shi.SHI_PST_Id_ResourcePricing != 0) {
        PST_Id = shi.SHI_PST_Id_ResourcePricing;
      } else {
        PST_Id = shi.Delivery.DEL_PST_Id;
      }
      List<PriceCollection> serviceTypePriceCollections = _priceListHelperTools.GetServicePriceCollections(shi.OFF_Id, PLI_Id, PST_Id);

      if (serviceTypePriceCollections.Count == 0) {
        return false;
      }

      tmpPricePriceTypeShipment.OrderShipment = shi;

      foreach (PriceCollection serviceTypePriceCollection in serviceTypePriceCollections) {
        noError = true;
        pobjs = new List<PriceObject>();
        PVT_Id = _priceListHelperTools.GetPriceZoneCollection(shi.OFF_Id, PLI_Id, PST_Id, 0);
        PCO_Id = serviceTypePriceCollection.PCO_Id;

        if (mPriceUtil.AssertConditions(shi, PCO_Id)) {
          if (shi.Delivery.DEL_Trashed) {
            tmpPricePriceTypeShipment.CalculateResourceTrashPrice(PCO_Id);
            pobjs.AddRange(tmpPricePriceTypeShipment.GetPrices());
            break;
          }
          // OrderBy on a bool puts calculations without PCC_UsePriceFactor first, so factor-based
          // ones receive the prices already collected in pobjs. Only active CA calculations whose
          // shipment type is All or matches the shipment's are used.
          foreach (PriceCollectionCalculation priceCollectionCalculation in _cache.PriceCollections.GetSingle(shi.OFF_Id, PCO_Id)
                     .PriceCollectionCalculations.OrderBy(pcc => pcc.PCC_UsePriceFactor)) {
            if (priceCollectionCalculation.Active && priceCollectionCalculation.PCP_PPT_Id == PPT_PricePriceType.CA) {
              // Shipment constraints need to be checked here for the Shipment Type
              if (priceCollectionCalculation.PCC_STY_Id == STY_ShipmentType.All || priceCollectionCalculation.PCC_STY_Id == tmpPricePriceTypeShipment.OrderShipment.SHI_STY_Id) {
                if (tmpPricePriceTypeShipment.CalculatePrice(priceCollectionCalculation, PVT_Id, pobjs)) {
                  pobjs.AddRange(tmpPricePriceTypeShipment.GetPrices());
                } else if (!priceCollectionCalculation.PCC_AcceptFailure) {
                  noError = false;
                  pobjs.Clear();
                  break;
                }
              }
            }
          }
          if (noError && pobjs.Count > 0) {
            break;
          }
        }
      }

      // Nothing is added unless some collection produced prices.
      if (pobjs.Count == 0)
        return false;

      _priceObjects.AddRange(pobjs);

      // A missed delivery appends a negative entry based on the prices just added.
      if (shi.Delivery.DEL_Missed == true) {
        ApplyMissedFactor(shi.OFF_Id, PCO_Id, shi.Delivery.DEL_MissedFactor);
      }

      return true;
    }

    /// <summary>
    /// Uses only the first active automatic price item for the option and returns its result. If no
    /// item matches, it returns false.
    /// </summary>
    private bool ReuseCustomerOptionPrice(DeliveryDeliveryOption ddo, Shipment shi, Resource res, ResourcePricingSetting rps, decimal creditPart) {
      foreach (var targetPobj in ddo.Delivery.PriceItems.ActiveItems) {
        if (!targetPobj.PIT_Automatic || targetPobj.PIT_DEO_Id != ddo.DDO_DEO_Id) { // ignore other kind of priceItem
          continue;
        }
        return CalculatePriceItemPrice(targetPobj, shi, res.OFF_Id, res.EMP_Id, res.VHC_Id, res.SCO_Id, creditPart, true);
      }
      return false;
    }

    /// <summary>
    /// Address counterpart. The price item path used here always adds extras.
    /// </summary>
    private bool ReuseCustomerOptionPrice(DeliveryDeliveryOption ddo, Address adr, Resource res, ResourcePricingSetting rps, decimal creditPart) {

      foreach (var targetPobj in ddo.Delivery.PriceItems.ActiveItems) {
        if (!targetPobj.PIT_Automatic || targetPobj.PIT_DEO_Id != ddo.DDO_DEO_Id) { // ignore other kind of priceItem
          continue;
        }
        return CalculatePriceItemPrice(targetPobj, adr, res.OFF_Id, res.EMP_Id, res.VHC_Id, res.SCO_Id, creditPart);
      }
      return false;
    }


    /// <summary>
    /// Builds a temporary automatic price item from the option's price collection calculation in
    /// the price list, with data-changed events suppressed. A deleted option, an empty result or a
    /// PCC id of 0 returns false.
    /// </summary>
    private bool CalculateOptionPriceByPriceList(DeliveryDeliveryOption ddo, int PLI_Id) {
      PriceItem pit = null;
      int PCC_Id;
      Delivery del = ddo.Delivery;

      if (!ddo.Delete) {

        var priceDataset = _priceDataSource.GetDeliveryOptionPrice(del.OFF_Id, PLI_Id, ddo.DDO_DEO_Id);

        // Only the first row of the price list result is read.
        if (!Util.DataSetEmpty(priceDataset)) {
          DataRow row = priceDataset.Tables[0].Rows[0];
          PCC_Id = Utility.Util.CheckForNullInteger(row["DOP_PCC_Id"]);
          if (PCC_Id != 0) {
            pit = _dataPriceItemFactory.Create(del);
            pit.PreventDataChangedEvents = true;
            pit.NoDataChanged = true;
            pit.OFF_Id = del.OFF_Id;
            pit.Delivery = del;
            pit.PIT_DEO_Id = ddo.DDO_DEO_Id;
            pit.IgnoreUpdatePccData = true;
            pit.PIT_PCC_Id = PCC_Id;
            pit.UpdatePccIdChanged(true);
            pit.PIT_PIY_Id = PIY_PriceItemType.Auto;
            pit.PIT_Automatic = true;
          }
        }
      }
      // The base passed to the item's calculation is the sum of the pricelist amounts already in
      // the list, so 120 and 30 give 150. The option's objects are appended only on success.
      if (pit != null) {
        PricePriceType.PriceItem tmpPrice = _pricePriceTypePriceItemFactory.Create();
        tmpPrice.OrderPriceItem = pit;
        decimal totalPrice = 0;
        foreach (PriceObject priceObject in _priceObjects) {
          totalPrice += priceObject.PRI_Price_Pricelist;
        }

        if (tmpPrice.CalculatePrices(totalPrice, true)) {
          _priceObjects.AddRange(tmpPrice.GetPrices());
          return true;
        }
      }

      return false;
    }

    /// <summary>
    /// Callers treat every value except Success as a failure.
    /// </summary>
    private enum ReusePricesResult {
      Success,
      Failure,
      UsedMinimumPrice
    }

    /// <summary>
    /// Copies the delivery's customer prices to one shipment, or to one address when shi is null;
    /// if both are null it throws. Each object gets its own setting and fee factor, because a
    /// linked price item can bring its own setting. New objects are collected and appended only
    /// after the loop, so an exception midway adds nothing.
    /// </summary>
    private ReusePricesResult ReuseCustomerDeliveryPrice(Shipment shi, Address adr, Resource res, ResourcePricingSetting defaultRps, decimal? forceFeeFactor = null) {
      PriceObject[] priceObjects = null;
      PriceObject pobj = null;
      int PST_Id, PVT_Id, CUS_Id;
      decimal feeFactor;
      int defaultTaxId;
      List<PriceObject> newPriceObjects = new List<PriceObject>();
      Delivery del;

      if (shi != null) {
        del = shi.Delivery;
      } else if (adr != null) {
        del = adr.Delivery;
      } else {
        throw new ArgumentNullException(nameof(shi), "shi and adr cannot both be null");
      }

      // The delivery's own price objects are the source, and an empty set is a failure.
      priceObjects = del.DeliveryPrice.GetPrices();

      if (priceObjects.Length == 0) {
        return ReusePricesResult.Failure;
      }

      // The service type for the fee factor is the shipment's resource-pricing type, else the
      // delivery's. Address calls always use the delivery's.
      if (shi != null && shi.SHI_PST_Id_ResourcePricing != 0) {
        PST_Id = shi.SHI_PST_Id_ResourcePricing;
      } else {
        PST_Id = del.DEL_PST_Id;
      }

      PVT_Id = del.DEL_PVT_Id;
      CUS_Id = del.DEL_CUS_Id;

      defaultTaxId = defaultRps.GetTaxId(del.OFF_Id);

      foreach (PriceObject tmpPobj in priceObjects) {
        pobj = _pricePriceObjectFactory.Create();




        // Extras and price-clearing entries are skipped, as in the price item copy.
        if (tmpPobj.PRI_PPT_Id == PPT_PricePriceType.PriceClear || tmpPobj.PRI_PPT_Id == PPT_PricePriceType.PriceAdd
          || tmpPobj.PRI_PPT_Id == PPT_PricePriceType.PriceItemAdd || tmpPobj.PRI_PPT_Id == PPT_PricePriceType.FuelExtraAdd
          || tmpPobj.PRI_PPT_Id == PPT_PricePriceType.ResourceFuelExtra || tmpPobj.PRI_PPT_Id == PPT_PricePriceType.CurrencyExtra || tmpPobj.PRI_PPT_Id == PPT_PricePriceType.ResourceCurrencyExtra
        ) {
          continue;
        }

        // The copy is reassigned to this shipment or address before sharing is worked out. The
        // sharing checks below use the source object's ids.
        pobj = tmpPobj.Copy(CopyMode.NewNoPrice);
        pobj.OFF_Id = del.OFF_Id;
        if (shi != null) {
          pobj.PRI_SHI_Id = shi.SHI_Id;
        } else {
          pobj.PRI_ADR_Id = adr.ADR_Id;
        }

        // The linked item is found by target GUID first, then by PRI_PIT_Id.
        PriceItem tmpPriceItem = del.PriceItems.GetByGuid(tmpPobj.targetGUID);

        if (tmpPriceItem == null && pobj.PRI_PIT_Id != 0) {
          tmpPriceItem = del.PriceItems[pobj.OFF_Id, pobj.PRI_PIT_Id];
        }

        if (tmpPobj.PRI_PPT_Id == PPT_PricePriceType.DI && tmpPriceItem == null) {
          // we skip individual price items so individual option prices are not reused
          continue;
        }

        // Offices that separate the no-fuel-extra flag drop the copied flag. An item marked
        // PIT_NoFuelExtraResource sets it again below.
        if (del.Office.OFF_SeparateNoFuelExtra) {
          pobj.PRI_NoFuelExtra = false;
        }

        ResourcePricingSetting rps;

        // A linked item is copied only if it is active, has NoResource set and is credited. Its
        // setting comes from the item, then from its price collection calculation, else the
        // default.
        if (tmpPriceItem != null) {
          if (tmpPriceItem.Delete || !tmpPriceItem.NoResource || !tmpPriceItem.PIT_Credit) {
            continue;
          }

          if (tmpPriceItem.PIT_RPS_Id != 0) {
            rps = _cache.ResourcePricingSettings.GetSingle(tmpPriceItem.OFF_Id, tmpPriceItem.PIT_RPS_Id, true);
          } else if (_cache.PriceCollectionCalculations.GetSingle(tmpPriceItem.OFF_Id, tmpPriceItem.PIT_PCC_Id, true).PCC_RPS_Id != 0) {
            rps = _cache.ResourcePricingSettings.GetSingle(tmpPriceItem.OFF_Id, _cache.PriceCollectionCalculations.GetSingle(tmpPriceItem.OFF_Id, tmpPriceItem.PIT_PCC_Id, true).PCC_RPS_Id, true);
          } else {
            rps = defaultRps;
          }

          if (tmpPriceItem.PIT_NoFuelExtraResource) {
            pobj.PRI_NoFuelExtra = true;
          }
        } else {
          rps = defaultRps;
        }

        // The fee factor is computed per object with RCU id 0; a forced factor overrides it.
        if (forceFeeFactor != null) {
          feeFactor = forceFeeFactor.Value;
        } else {
          feeFactor = GetFeeFactor(rps, del.OFF_Id, PST_Id, PVT_Id, CUS_Id, res.OFF_Id, res.EMP_Id, res.VHC_Id, res.SCO_Id, 0, del.DEL_Id, del.DEL_OrderDate);
        }

        ApplyReusageAdjustments(pobj, feeFactor);

        // In the shipment case, this shipment's own objects stay whole, other CA objects are
        // zeroed, and the rest is scaled by SHI_SharingFactor. In the address case, the address's
        // own objects stay whole, CS objects are zeroed, and the rest is scaled by
        // ADR_SharingFactor, with null counted as 0.
        if (shi != null) {
          if (tmpPobj.PRI_SHI_Id != 0 && tmpPobj.PRI_SHI_Id == shi.SHI_Id || tmpPobj.targetGUID == shi.tmpGuid.ToString()) {
            pobj.PRI_ResourceValue_Standard *= 1.0m;
            pobj.PRI_ResourceValue_Pricelist *= 1.0m;
            pobj.PRI_Price_Standard *= 1.0m;
            pobj.PRI_Price_Pricelist *= 1.0m;
          } else if (pobj.PRI_PPT_Id == PPT_PricePriceType.CA) {
            pobj.PRI_ResourceValue_Standard *= 0.0m;
            pobj.PRI_ResourceValue_Pricelist *= 0.0m;
            pobj.PRI_Price_Standard *= 0.0m;
            pobj.PRI_Price_Pricelist *= 0.0m;
          } else {
            pobj.PRI_ResourceValue_Standard *= shi.SHI_SharingFactor;
            pobj.PRI_ResourceValue_Pricelist *= shi.SHI_SharingFactor;
            pobj.PRI_Price_Standard *= shi.SHI_SharingFactor;
            pobj.PRI_Price_Pricelist *= shi.SHI_SharingFactor;
          }
        } else {
          if (tmpPobj.PRI_ADR_Id != 0 && tmpPobj.PRI_ADR_Id == adr.ADR_Id) {
            // use Customer price as it is
            pobj.PRI_ResourceValue_Standard *= 1.0m;
            pobj.PRI_ResourceValue_Pricelist *= 1.0m;
            pobj.PRI_Price_Standard *= 1.0m;
            pobj.PRI_Price_Pricelist *= 1.0m;
          } else if (pobj.PRI_PPT_Id == PPT_PricePriceType.CS) {
            pobj.PRI_ResourceValue_Standard *= 0.0m;
            pobj.PRI_ResourceValue_Pricelist *= 0.0m;
            pobj.PRI_Price_Standard *= 0.0m;
            pobj.PRI_Price_Pricelist *= 0.0m;
          } else {
            pobj.PRI_ResourceValue_Standard *= adr.ADR_SharingFactor ?? 0;
            pobj.PRI_ResourceValue_Pricelist *= adr.ADR_SharingFactor ?? 0;
            pobj.PRI_Price_Standard *= adr.ADR_SharingFactor ?? 0;
            pobj.PRI_Price_Pricelist *= adr.ADR_SharingFactor ?? 0;
          }

        }

        var SUP_Id = res.Vehicle?.VHC_SUP_Id ?? res.Employee?.EMP_SUP_Id ?? 0;

        var OFF_CUR_Id = _cache.Offices.GetSingle(pobj.OFF_Id).OFF_CUR_Id;

        if (res.SCO_Id > 0) {
          pobj.PRI_CUR_Id_Customer = _cache.Subcontractors.GetSingle(pobj.OFF_Id, res.SCO_Id)?.SCO_CUR_Id > 0 ? (int)_cache.Subcontractors.GetSingle(pobj.OFF_Id, res.SCO_Id)?.SCO_CUR_Id : OFF_CUR_Id;
        } else if (SUP_Id > 0) {
          pobj.PRI_CUR_Id_Customer = _cache.Suppliers.GetSingle(pobj.OFF_Id, SUP_Id)?.SUP_CUR_Id > 0 ? (int)_cache.Suppliers.GetSingle(pobj.OFF_Id, SUP_Id)?.SUP_CUR_Id : OFF_CUR_Id;
        }

        pobj.PRI_PTY_Id = PTY_PriceType.Individual;
        pobj.PRI_USR_Id = USR_Id;
        pobj.PRI_CreateDate = Time.Now;

        pobj.ApplyRounding();

        // Tax uses the default setting, not the per-item setting chosen above.
        if (shi != null) {
          SetSpecialTax(pobj, shi, defaultRps);
        } else {
          SetSpecialTax(pobj, adr, defaultRps);
        }

        pobj.FillPricelistTaxData();

        pobj.PRI_Tax_Standard = pobj.PRI_Price_Standard * pobj.PRI_TaxRate;
        pobj.PRI_Tax_Pricelist = pobj.PRI_Price_Pricelist * pobj.PRI_TaxRate;
        pobj.PRI_Tax_Customer = pobj.PRI_Price_Customer * pobj.PRI_TaxRate;

        newPriceObjects.Add(pobj);
      }

      _priceObjects.AddRange(newPriceObjects);

      return ReusePricesResult.Success;
    }


    /// <summary>
    /// Appends a negative CA entry equal to the total pricelist amount times the missed factor. The
    /// factor comes from the delivery, or else from the data source. Example: 200 with a factor of
    /// 0.3 gives -60. Only the pricelist amount is set.
    /// </summary>
    private void ApplyMissedFactor(int OFF_Id, int PCO_Id, decimal? DEL_MissedFactor) {
      PriceObject pobj = _pricePriceObjectFactory.Create();
      decimal totalPrice = 0;
      decimal missedFactor = 0;
      foreach (PriceObject priceObject in _priceObjects) {
        totalPrice += priceObject.PRI_Price_Pricelist;
      }

      if (DEL_MissedFactor.HasValue) {
        missedFactor = DEL_MissedFactor.Value;
      } else {
        missedFactor = _priceDataSource.GetMissedFactor(OFF_Id, PCO_Id, 0);
      }
      pobj.PRI_Price_Pricelist = totalPrice * missedFactor * -1;

      pobj.PRI_PMO_Id = PMO_PriceMode.Missed;
      pobj.PRI_PPT_Id = PPT_PricePriceType.CA;
      pobj.PRI_RPC_Id = RPC_ResourcePriceCopyMode.None;
      pobj.PRI_PCC_Id = 0;

      _priceObjects.Add(pobj);
    }

    /// <summary>
    /// Mirrors the original unit's prices as negative amounts scaled by the deduction unit's credit
    /// part, so 400 with a credit part of 0.1 gives -40. Resource values are zeroed, customer
    /// amounts copy the standard ones, and tax is recomputed after rounding. Appends and always
    /// returns true.
    /// </summary>
    internal bool CalculateMainShipmentDeductionPrice(ResourceCreditingUnit rcuOriginal, ResourceCreditingUnit rcuMainShipmentDeduction) {
      var deductionFactor = rcuMainShipmentDeduction.RCU_CreditPart;

      foreach (var tmpObj in rcuOriginal.ResourcePrice.GetPrices()) {
        var pobj = tmpObj.Copy(CopyMode.New);
        pobj.OFF_Id = tmpObj.OFF_Id;
        pobj.PRI_Price_Pricelist *= -deductionFactor;
        pobj.PRI_Price_Standard *= -deductionFactor;
        pobj.PRI_Price_Customer = pobj.PRI_Price_Standard;
        pobj.PRI_ResourceValue_Standard = 0;
        pobj.PRI_ResourceValue_Pricelist = 0;
        pobj.PRI_ResourceValue_Customer = 0;
        pobj.ApplyRounding();
        pobj.PRI_Tax_Standard = pobj.PRI_Price_Standard * pobj.PRI_TaxRate;
        pobj.PRI_Tax_Pricelist = pobj.PRI_Price_Pricelist * pobj.PRI_TaxRate;
        pobj.PRI_Tax_Customer = pobj.PRI_Tax_Standard;
        _priceObjects.Add(pobj);
      }
      return true;
    }

    /// <summary>
    /// A delivery without a consignment type counts as not using the customer price.
    /// </summary>
    private static bool GetUseCustomerPriceForConsignment(Address adr) {
      return adr.Delivery.ConsignmentType?.CNT_UseCustomerPrice ?? false;
    }

    private static bool GetUseCustomerPriceForConsignment(AddService pas) {
      return pas.Delivery.ConsignmentType?.CNT_UseCustomerPrice ?? false;
    }

    private static bool GetUseCustomerPriceForConsignment(Shipment shi) {
      return shi.Delivery.ConsignmentType?.CNT_UseCustomerPrice ?? false;
    }

    private static bool GetUseCustomerPriceForConsignment(PriceItem pit) {
      return pit.Delivery.ConsignmentType?.CNT_UseCustomerPrice ?? false;
    }

    /// <summary>
    /// Address counterpart of CalculateShipmentPrice. It clears the list and returns true with
    /// nothing for a null or deleted address. A manual resource price takes priority and becomes
    /// one CS entry in office currency. The service type for limits is always the delivery's.
    /// </summary>
    public bool CalculateAddressPrice(Address adr, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id, decimal creditPart) {
      var res = _resourceFactory.Create(OFF_Id_Resource, EMP_Id, VHC_Id, SCO_Id);
      bool fromCustomer = false, usedMinimumPrice = false;

      ClearPrices();

      if (adr == null || adr.Delete) {
        return true;
      }

      var rps = GetPricingSettings(res);

      if (rps == null) {
        return false;
      }

      // A manual resource price skips limits and options.
      if (adr.ADR_ManualResourcePrice != null) {
        _priceObjects.Add(CreateManualPrice(adr.Delivery.OFF_Id, 0, adr.ADR_ManualResourcePrice.Value, PPT_PricePriceType.CS));
      } else {
        ReusePricesResult reuseResult;
        if (GetUseCustomerPriceForConsignment(adr)) {
          reuseResult = ReuseCustomerDeliveryPrice(null, adr, res, rps, 1.0m);
          switch (reuseResult) {
            case ReusePricesResult.Success:
              fromCustomer = true;
              break;
            default:
              return false;
          }
        } else {
          // No clearing is needed before copying here, because the price-list method adds nothing
          // when it returns false.
          if (rps.PLI_Id(adr.OFF_Id) == 0 || !CalculateAddressPriceByPriceList(adr, rps.PLI_Id(adr.OFF_Id))) {
            if (rps.GetCopyCustomerPrice(adr.OFF_Id)) {
              reuseResult = ReuseCustomerDeliveryPrice(null, adr, res, rps);
              switch (reuseResult) {
                case ReusePricesResult.Success:
                  fromCustomer = true;
                  break;
                default:
                  return false;
              }
            }
          }

          var pstId = adr.Delivery.DEL_PST_Id;

          var minimumPrice = GetMinimumPrice(rps, adr.OFF_Id, pstId, adr.Delivery.DEL_PVT_Id, adr.Delivery.DEL_CUS_Id, res.OFF_Id, res.EMP_Id, res.VHC_Id, res.SCO_Id, 0, adr.ADR_DEL_Id, adr.Delivery.DEL_OrderDate);
          var maximumPrice = GetMaximumPrice(rps, adr.OFF_Id, pstId, adr.Delivery.DEL_PVT_Id, adr.Delivery.DEL_CUS_Id, res.OFF_Id, res.EMP_Id, res.VHC_Id, res.SCO_Id, 0, adr.ADR_DEL_Id, adr.Delivery.DEL_OrderDate);

          decimal totalPricelist = 0;

          // Same limit check as for shipments, in office currency at the order date.
          if (minimumPrice != null || maximumPrice != null) {
            foreach (PriceObject pobj in _priceObjects) {
              if (pobj.PRI_PLI_Id == 0) {
                pobj.PRI_PLI_Id = rps.PLI_Id(adr.OFF_Id);
              }
              if (pobj.PRI_PLI_Id == 0) {
                pobj.PRI_PLI_Id = adr.Delivery.DEL_PLI_Id;
              }
              decimal factor = 1.0m;
              int OFF_CUR_Id_Pricelist = pobj.PRI_CUR_Id_Pricelist;
              if (OFF_CUR_Id_Pricelist == 0) {
                OFF_CUR_Id_Pricelist = _cache.PriceLists.GetSingle(adr.OFF_Id, pobj.PRI_PLI_Id).PLI_CUR_Id;
              }
              if (OFF_CUR_Id_Pricelist != _cache.Offices.GetSingle(adr.OFF_Id).OFF_CUR_Id) {
                var dateTime = adr.Delivery.DEL_OrderDate;
                factor = _cache.Currencies.GetSingle(adr.OFF_Id, OFF_CUR_Id_Pricelist).GetCurrencyRate(_cache.Offices.GetSingle(adr.OFF_Id).OFF_CUR_Id, dateTime);
              }
              totalPricelist += pobj.PRI_Price_Pricelist * factor;
            }
          }

          // A breached limit leaves one manual CS entry and suppresses extras.
          if (minimumPrice != null && (totalPricelist < minimumPrice.Value)) {
            ClearPrices();
            fromCustomer = false;
            _priceObjects.Add(CreateManualPrice(adr.OFF_Id, 0, minimumPrice.Value, PPT_PricePriceType.CS));
            usedMinimumPrice = true;
          } else if (maximumPrice != null && (totalPricelist > maximumPrice.Value)) {
            ClearPrices();
            fromCustomer = false;
            _priceObjects.Add(CreateManualPrice(adr.OFF_Id, 0, maximumPrice.Value, PPT_PricePriceType.CS));
            usedMinimumPrice = true;
          }

          if (!fromCustomer) {
            foreach (var deliveryOption in adr.Delivery.DeliveryOptions) {
              if (adr.Delivery.PriceItems.FirstOrDefault(p => p.PIT_DEO_Id == deliveryOption.DDO_DEO_Id && p.PIT_Automatic)?.Resource != null) {
                // Do not calculate for options assigned to a resource already because otherwise it is double counted
                continue;
              }

              if (rps.PLI_Id(adr.OFF_Id) == 0 || !CalculateOptionPriceByPriceList(deliveryOption, rps.PLI_Id(adr.OFF_Id))) {
                if (rps.GetCopyCustomerPrice(adr.OFF_Id)) {
                  ReuseCustomerOptionPrice(deliveryOption, adr, res, rps, creditPart);
                }
              }
            }
          }
        }
      }

      // Every object gets the address's GUID as its target. Objects that were not copied always
      // take the setting's price list id, whereas the shipment path fills it only when missing,
      // and their customer currency is the office currency.
      foreach (PriceObject pobj in _priceObjects) {
        pobj.targetGUID = adr.tmpGuid.ToString();

        if (!fromCustomer) {
          pobj.PRI_PFactorOffTime = 1;
          pobj.OFF_Id = adr.OFF_Id;
          pobj.PRI_DEL_Id = adr.ADR_DEL_Id;
          pobj.PRI_ADR_Id = adr.ADR_Id;
          pobj.PRI_USR_Id = USR_Id;

          pobj.PRI_PLI_Id = rps.PLI_Id(adr.OFF_Id);
          if (pobj.PRI_PLI_Id == 0) {
            pobj.PRI_PLI_Id = adr.Delivery.DEL_PLI_Id;
          }

          pobj.PRI_CUR_Id_Customer = _cache.Offices.GetSingle(adr.OFF_Id).OFF_CUR_Id;
        } else {
          RecalculateReusedCustomerPriceListPrice(pobj, rps);
          RecalculateReusedCustomerPrice(pobj);
        }

        pobj.PRI_ResourceValue_Pricelist *= creditPart;
        pobj.PRI_ResourceValue_Standard *= creditPart;
        pobj.PRI_Price_Pricelist *= creditPart;
        pobj.PRI_Price_Standard *= creditPart;

        SetSpecialTax(pobj, adr, rps);

        pobj.FillPricelistTaxData();
        pobj.FillNonPriceListCurrencies();
      }

      if (!usedMinimumPrice) {
        if (!CalculateFuelExtraPrices(adr, res, rps)) {
          return false;
        }

        if (!CalculateCurrencyExtraPrices(adr, res, rps)) {
          return false;
        }
      }

      return true;
    }

    /// <summary>
    /// Works like the shipment price-list method but for CS calculations, with no shipment type
    /// filter and no ordering. A failure that is not accepted stops that collection, and the next
    /// one is tried.
    /// </summary>
    private bool CalculateAddressPriceByPriceList(Address adr, int PLI_Id) {
      Price.PricePriceType.Address tmpPricePriceTypeAddress = _pricePriceTypeAddressFactory.Create();
      bool noError;
      List<PriceObject> pobjs = new List<PriceObject>();
      int PVT_Id = 0;
      int PCO_Id = 0;
      int PST_Id = adr.Delivery.DEL_PST_Id;
      List<PriceCollection> serviceTypePriceCollections = _priceListHelperTools.GetServicePriceCollections(adr.OFF_Id, PLI_Id, PST_Id);

      if (serviceTypePriceCollections.Count == 0)
        return false;

      tmpPricePriceTypeAddress.OrderAddress = adr;

      foreach (PriceCollection serviceTypePriceCollection in serviceTypePriceCollections) {
        noError = true;
        pobjs = new List<PriceObject>();
        PVT_Id = _priceListHelperTools.GetPriceZoneCollection(adr.OFF_Id, PLI_Id, PST_Id, 0);
        PCO_Id = serviceTypePriceCollection.PCO_Id;

        if (mPriceUtil.AssertConditions(adr, PCO_Id)) {
          if (adr.Delivery.DEL_Trashed) {
            tmpPricePriceTypeAddress.CalculateResourceTrashPrice(PCO_Id);
            pobjs.AddRange(tmpPricePriceTypeAddress.GetPrices());
            break;
          }
          foreach (var priceCollectionCalculation in _cache.PriceCollections.GetSingle(adr.OFF_Id, PCO_Id).PriceCollectionCalculations) {
            if (priceCollectionCalculation.Active && priceCollectionCalculation.PCP_PPT_Id == PPT_PricePriceType.CS) {
              if (tmpPricePriceTypeAddress.CalculatePrices(priceCollectionCalculation, PVT_Id)) {
                pobjs.AddRange(tmpPricePriceTypeAddress.GetPrices());
              } else if (!priceCollectionCalculation.PCC_AcceptFailure) {
                noError = false;
                break;
              }
            }
          }
          if (noError && pobjs.Count > 0) {
            break;
          }
        }
      }

      if (pobjs.Count == 0)
        return false;

      _priceObjects.AddRange(pobjs);

      if (adr.Delivery.DEL_Missed == true) {
        ApplyMissedFactor(adr.OFF_Id, PCO_Id, adr.Delivery.DEL_MissedFactor);
      }
      return true;
    }

    /// <summary>
    /// Chooses how to price a correction unit. Without an INR id, a unit manual price comes first,
    /// then a correction manual price, else the percentage method. The correction manual price
    /// applies only to shipment units and returns true with nothing for others. With an INR id the
    /// percentage method is always used, and a correction without a delivery fails.
    /// </summary>
    public bool CalculateCorrectionCreditingUnitPrice(CorrectionCreditingUnit ccu) {
      if (ccu.Correction.Delivery == null) {
        return false;
      }

      if (ccu.Correction.DCO_INR_Id == 0) {
        if (ccu.CCU_ManualPrice != null) {
          return CalculateCorrectionCreditingUnitManualPrice(ccu);
        } else if (ccu.Correction.DCO_ManualPrice != null) {
          return ccu.CreditingUnit.RCU_SHI_Id == 0 || CalculateCorrectionManualPrice(ccu);
        } else {
          return CalculateCorrectionPercentagePrice(ccu);
        }
      } else {
        return CalculateCorrectionPercentagePrice(ccu);
      }
    }

    /// <summary>
    /// Copies the original unit's resource prices and adjusts them first by the correction's price
    /// factor, then by -1. Resource fuel extras become FuelExtraAdd entries, or are dropped when
    /// the correction has no fuel extra. Each copy targets the unit's GUID and takes the
    /// correction's price item id when one is set.
    /// </summary>
    private bool CalculateCorrectionPercentagePrice(CorrectionCreditingUnit ccu) {
      List<PriceObject> pobjs = new List<PriceObject>();
      pobjs.AddRange(ccu.OriginalCreditingUnit.ResourcePrice.GetPrices());

      foreach (PriceObject pobj in pobjs) {
        var priceobject = pobj.Copy(CopyMode.New);
        priceobject.OFF_Id = pobj.OFF_Id;
        if (ccu.Correction.INR_PIT_Id != 0) {
          priceobject.PRI_PIT_Id = ccu.Correction.INR_PIT_Id;
        }
        if (pobj.PRI_PPT_Id == PPT_PricePriceType.ResourceFuelExtra) {
          if (ccu.Correction.DCO_NoFuelExtra) {
            continue;
          } else {
            priceobject.PRI_PPT_Id = PPT_PricePriceType.FuelExtraAdd;
          }
        }
        priceobject.PRI_PTY_Id = PTY_PriceType.Individual;
        priceobject.PRI_USR_Id = USR_Id;

        priceobject.AdjustAmountsByFactor(ccu.Correction.DCO_PriceFactor);
        priceobject.AdjustAmountsByFactor(-1);

        priceobject.targetGUID = ccu.tmpGuid.ToString();

        _priceObjects.Add(priceobject);
      }
      return true;
    }

    /// <summary>
    /// Builds one manual CA entry from the correction's manual price, in the correction's currency
    /// or else the delivery's price list currency. The amount is scaled by the shipment's sharing
    /// factor and the unit's credit part, and the resource value is taken before the fee factor.
    /// Example: 1000 × 0.5 × 0.8 gives a resource value of 400, and a fee factor of 0.9 then gives
    /// a price of 360.
    /// </summary>
    private bool CalculateCorrectionManualPrice(CorrectionCreditingUnit ccu) {
      PriceObject priceobject = _pricePriceObjectFactory.Create();
      var rps = this.GetPricingSettings(ccu.CreditingUnit.RCU_OFF_Id_Resource, ccu.CreditingUnit.RCU_EMP_Id, ccu.CreditingUnit.RCU_VHC_Id, ccu.CreditingUnit.RCU_SCO_Id);
      if (rps == null) {
        return false;
      }

      priceobject.targetGUID = ccu.tmpGuid.ToString();

      var tmpShi = ccu.Correction.Delivery.Shipments[ccu.CreditingUnit.OFF_Id, ccu.CreditingUnit.RCU_SHI_Id];
      priceobject.OFF_Id = ccu.OFF_Id;
      priceobject.PRI_DEL_Id = ccu.Correction.DCO_DEL_Id;
      priceobject.PRI_SHI_Id = tmpShi.SHI_Id;
      priceobject.PRI_Price_Pricelist = ccu.Correction.DCO_ManualPrice.Value;
      if (ccu.Correction.DCO_CUR_Id != 0) {
        priceobject.PRI_CUR_Id_Pricelist = ccu.Correction.DCO_CUR_Id;
      } else {
        priceobject.PRI_CUR_Id_Pricelist = ccu.Correction.Delivery.CUR_Id_PriceList;
      }
      priceobject.PRI_Price_Pricelist *= tmpShi.SHI_SharingFactor;
      priceobject.PRI_Price_Pricelist *= ccu.CreditingUnit.RCU_CreditPart;
      priceobject.PRI_ResourceValue_Pricelist = priceobject.PRI_Price_Pricelist;

      var pstId = tmpShi.SHI_PST_Id_ResourcePricing != 0 ? tmpShi.SHI_PST_Id_ResourcePricing : tmpShi.Delivery.DEL_PST_Id;

      // The fee factor uses the shipment's resource ids, not the crediting unit's.
      priceobject.PRI_Price_Pricelist *= GetFeeFactor(rps, tmpShi.OFF_Id, pstId, tmpShi.Delivery.DEL_PVT_Id, tmpShi.Delivery.DEL_CUS_Id, tmpShi.SHI_OFF_Id_Resource, tmpShi.SHI_EMP_Id, tmpShi.SHI_VHC_Id, tmpShi.SHI_SCO_Id, 0, tmpShi.Delivery.DEL_Id, tmpShi.Delivery.DEL_OrderDate);

      priceobject.PRI_PMO_Id = PMO_PriceMode.Manual;
      priceobject.PRI_PPT_Id = PPT_PricePriceType.CA;
      priceobject.PRI_NoFuelExtra = false;
      priceobject.PRI_NoCurrencyExtra = false;
      priceobject.PRI_PFactorOffTime = 1;
      priceobject.PRI_CurrencyDate = ccu.Correction.Delivery.DEL_OrderDate;

      if (priceobject.PRI_PLI_Id == 0) {
        priceobject.PRI_PLI_Id = tmpShi.Delivery.DEL_PLI_Id;
      }

      var res = _resourceFactory.Create(ccu.CreditingUnit.RCU_OFF_Id_Resource,
                                          ccu.CreditingUnit.RCU_EMP_Id,
                                          ccu.CreditingUnit.RCU_VHC_Id,
                                          ccu.CreditingUnit.RCU_SCO_Id);

      var SUP_Id = res.Vehicle?.VHC_SUP_Id ?? res.Employee?.EMP_SUP_Id ?? 0;

      var OFF_CUR_Id = _cache.Offices.GetSingle(priceobject.OFF_Id).OFF_CUR_Id;

      if (res.SCO_Id > 0) {
        priceobject.PRI_CUR_Id_Customer = _cache.Subcontractors.GetSingle(priceobject.OFF_Id, res.SCO_Id)?.SCO_CUR_Id > 0 ? (int)_cache.Subcontractors.GetSingle(priceobject.OFF_Id, res.SCO_Id)?.SCO_CUR_Id : OFF_CUR_Id;
      } else if (SUP_Id > 0) {
        priceobject.PRI_CUR_Id_Customer = _cache.Suppliers.GetSingle(priceobject.OFF_Id, SUP_Id)?.SUP_CUR_Id > 0 ? (int)_cache.Suppliers.GetSingle(priceobject.OFF_Id, SUP_Id)?.SUP_CUR_Id : OFF_CUR_Id;
      }

      // Tax is chosen before CompleteCorrectionPriceObject fills tax data.
      SetSpecialTax(priceobject, tmpShi, rps);

      CompleteCorrectionPriceObject(priceobject, rps);

      _priceObjects.Add(priceobject);

      // Extras are built from the whole list; their results do not change the return value.
      CalculateFuelExtraPrices(ccu, rps);
      CalculateCurrencyExtraPrices(ccu, rps);

      return true;
    }

    /// <summary>
    /// Uses the unit's manual price in office currency, with the correction's extras flags. An
    /// add-service unit gives a DI entry taxed through its add service; any other unit gives a CA
    /// entry for its shipment.
    /// </summary>
    private bool CalculateCorrectionCreditingUnitManualPrice(CorrectionCreditingUnit ccu) {
      var priceobject = _pricePriceObjectFactory.Create();

      var rps = this.GetPricingSettings(ccu.CreditingUnit.RCU_OFF_Id_Resource, ccu.CreditingUnit.RCU_EMP_Id, ccu.CreditingUnit.RCU_VHC_Id, ccu.CreditingUnit.RCU_SCO_Id);
      if (rps == null) {
        return false;
      }

      priceobject.targetGUID = ccu.tmpGuid.ToString();
      priceobject.OFF_Id = ccu.OFF_Id;
      priceobject.PRI_DEL_Id = ccu.Correction.DCO_DEL_Id;
      priceobject.PRI_Price_Pricelist = ccu.CCU_ManualPrice.Value;
      priceobject.PRI_CUR_Id_Pricelist = _cache.Offices.GetSingle(ccu.OFF_Id).OFF_CUR_Id;
      priceobject.PRI_PMO_Id = PMO_PriceMode.Manual;

      priceobject.PRI_NoFuelExtra = ccu.Correction.DCO_NoFuelExtra;
      priceobject.PRI_NoCurrencyExtra = ccu.Correction.DCO_NoCurrencyExtra;
      priceobject.PRI_PFactorOffTime = 1;
      priceobject.PRI_CurrencyDate = ccu.Correction.Delivery.DEL_OrderDate;

      if (ccu.CreditingUnit.RCU_PAS_Id != 0) {
        var tmpPas = ccu.Correction.Delivery.AddServices[ccu.CreditingUnit.OFF_Id, ccu.CreditingUnit.RCU_PAS_Id];
        priceobject.PRI_PAS_Id = tmpPas.PAS_Id;
        priceobject.PRI_PPT_Id = PPT_PricePriceType.DI;

        if (priceobject.PRI_PLI_Id == 0) {
          priceobject.PRI_PLI_Id = tmpPas.Delivery.DEL_PLI_Id;
        }

        SetSpecialTax(priceobject, tmpPas, rps);
      } else {
        var tmpShi = ccu.Correction.Delivery.Shipments[ccu.CreditingUnit.OFF_Id, ccu.CreditingUnit.RCU_SHI_Id];
        priceobject.PRI_PPT_Id = PPT_PricePriceType.CA;
        priceobject.PRI_SHI_Id = tmpShi.SHI_Id;

        if (priceobject.PRI_PLI_Id == 0) {
          priceobject.PRI_PLI_Id = tmpShi.Delivery.DEL_PLI_Id;
        }

        SetSpecialTax(priceobject, tmpShi, rps);
      }

      CompleteCorrectionPriceObject(priceobject, rps);

      _priceObjects.Add(priceobject);

      CalculateFuelExtraPrices(ccu, rps);
      CalculateCurrencyExtraPrices(ccu, rps);

      return true;
    }

    /// <summary>
    /// Final stamping for correction entries. The setting's price list id overrides only when it is
    /// non-zero. The standard currency is the office's default currency, and RPC is None with PCC
    /// 0.
    /// </summary>
    private void CompleteCorrectionPriceObject(PriceObject pobj, ResourcePricingSetting rps) {
      pobj.PRI_PTY_Id = PTY_PriceType.Individual;
      pobj.PRI_USR_Id = USR_Id;


      if (rps.PLI_Id(pobj.OFF_Id) != 0) {
        pobj.PRI_PLI_Id = rps.PLI_Id(pobj.OFF_Id);
      }
      pobj.PRI_CUR_Id_Standard = _cache.Currencies.GetDefault(pobj.OFF_Id).CUR_Id;
      pobj.PRI_RPC_Id = RPC_ResourcePriceCopyMode.None;
      pobj.PRI_PCC_Id = 0;

      pobj.FillPricelistTaxData();
      pobj.FillNonPriceListCurrencies();
    }


    /// <summary>
    /// Shared fuel-extra routine. It succeeds without adding anything when the delivery has no fuel
    /// extra (unless the office separates that flag), when the caller's flag is set, or when the
    /// list is empty. Rates use the first object's price list id; null rates fail and an empty rate
    /// set succeeds. An exception is logged and returns false before anything is appended.
    /// </summary>
    private bool CalculateFuelExtraPrices(
      Delivery del, int SHI_Id, int PAS_Id, int PIT_Id, int ADR_Id,
      bool noFuelExtra,
      int COU_Id_Sender, int COU_Id_Receiver,
      Resource res, ResourcePricingSetting rps) {
      if ((del.DEL_NoFuelExtra && !del.Office.OFF_SeparateNoFuelExtra) | noFuelExtra) {
        return true; // OK
      }

      if (_priceObjects.Count == 0) {
        return true;
      }

      Dictionary<int, decimal> extraPricesRates;
      List<PriceObject> allPobjs = new List<PriceObject>();
      try {
        extraPricesRates = mPriceUtil.GetResourceFuelExtraRates(del.OFF_Id, del.DEL_CUS_Id,
          res.OFF_Id, res.EMP_Id, res.VHC_Id, res.SCO_Id, _priceObjects[0].PRI_PLI_Id,
          del.DEL_PST_Id, del.DEL_PVT_Id,
          COU_Id_Sender, COU_Id_Receiver,
          del.DEL_OrderDate);

        if (extraPricesRates == null) {
          return false;
        }

        if (extraPricesRates.Count == 0) {
          return true;
        }

        // The fourth argument is the setting's gross-calculation switch for fuel extras.
        allPobjs = _priceUtilHelper.CreateFuelExtraPrices(extraPricesRates, _priceObjects, false, rps.GetGrossCalculationFuelExtra(del.OFF_Id), true);

        // Each extra gets exactly the ids passed in, with zero for the others.
        foreach (PriceObject pobj in allPobjs) {
          pobj.OFF_Id = del.OFF_Id;
          pobj.PRI_DEL_Id = del.DEL_Id;
          pobj.PRI_SHI_Id = SHI_Id;
          pobj.PRI_ADR_Id = ADR_Id;
          pobj.PRI_PAS_Id = PAS_Id;
          pobj.PRI_PIT_Id = PIT_Id;
          pobj.PRI_USR_Id = USR_Id;
          // Adapt means that if these entries are later copied, ApplyReusageAdjustments scales
          // them by the fee factor.
          pobj.PRI_RPC_Id = RPC_ResourcePriceCopyMode.Adapt;
          pobj.PRI_PLI_Id = rps.PLI_Id(del.OFF_Id);
          if (pobj.PRI_PLI_Id == 0) {
            pobj.PRI_PLI_Id = del.DEL_PLI_Id;
          }
          var SUP_Id = res.Vehicle?.VHC_SUP_Id ?? res.Employee?.EMP_SUP_Id ?? 0;

          var OFF_CUR_Id = _cache.Offices.GetSingle(pobj.OFF_Id).OFF_CUR_Id;

          if (res.SCO_Id > 0) {
            pobj.PRI_CUR_Id_Customer = _cache.Subcontractors.GetSingle(pobj.OFF_Id, res.SCO_Id)?.SCO_CUR_Id > 0 ? (int)_cache.Subcontractors.GetSingle(pobj.OFF_Id, res.SCO_Id)?.SCO_CUR_Id : OFF_CUR_Id;
          } else if (SUP_Id > 0) {
            pobj.PRI_CUR_Id_Customer = _cache.Suppliers.GetSingle(pobj.OFF_Id, SUP_Id)?.SUP_CUR_Id > 0 ? (int)_cache.Suppliers.GetSingle(pobj.OFF_Id, SUP_Id)?.SUP_CUR_Id : OFF_CUR_Id;
          }

          pobj.FillPricelistTaxData();
          pobj.PRI_CurrencyDate = del.DEL_OrderDate;
          pobj.FillNonPriceListCurrencies();
        }
        _priceObjects.AddRange(allPobjs);
      } catch (Exception oEx) {
        _cyritiaLogger.LogError(oEx);
        return false; //Error
      }

      return true; // OK
    }

    /// <summary>
    /// For a shipment, the sender and receiver countries come from its start and end addresses.
    /// </summary>
    private bool CalculateFuelExtraPrices(Shipment shi, Resource res, ResourcePricingSetting rps) {
      return CalculateFuelExtraPrices(shi.Delivery, shi.SHI_Id, 0, 0, 0,
        shi.SHI_NoFuelExtra,
        shi.AddressFrom.ADR_COU_Id, shi.AddressTo.ADR_COU_Id,
        res, rps);
    }

    /// <summary>
    /// For an address, its own country serves as both sender and receiver, and there is no separate
    /// no-extra flag.
    /// </summary>
    private bool CalculateFuelExtraPrices(Address adr, Resource res, ResourcePricingSetting rps) {
      return CalculateFuelExtraPrices(adr.Delivery, 0, 0, 0, adr.ADR_Id,
        false,
        adr.ADR_COU_Id, adr.ADR_COU_Id,
        res, rps);
    }

    /// <summary>
    /// For an add service, a null PAS_NoFuelExtra counts as false, and the countries come from the
    /// delivery's start and end addresses.
    /// </summary>
    private bool CalculateFuelExtraPrices(AddService pas, Resource res, ResourcePricingSetting rps) {
      return CalculateFuelExtraPrices(pas.Delivery, 0, pas.PAS_Id, 0, 0,
        (pas.PAS_NoFuelExtra == null) ? false : pas.PAS_NoFuelExtra.Value,
        pas.Delivery.StartAddress.ADR_COU_Id, pas.Delivery.EndAddress.ADR_COU_Id,
        res, rps);
    }

    private bool CalculateFuelExtraPrices(PriceItem pit, Resource res, ResourcePricingSetting rps) {
      // Because && binds before ||, the item's no-fuel-extra flag counts only when the office does
      // not separate it, while PIT_NoFuelExtraResource always suppresses extras.
      bool noFuelExtra = pit.PIT_NoFuelExtra && !pit.Delivery.Office.OFF_SeparateNoFuelExtra || pit.PIT_NoFuelExtraResource;
      return CalculateFuelExtraPrices(pit.Delivery, 0, 0, pit.PIT_Id, 0,
        noFuelExtra,
        pit.Delivery.StartAddress.ADR_COU_Id, pit.Delivery.EndAddress.ADR_COU_Id,
        res, rps);
    }

    /// <summary>
    /// Correction variant. It skips on the correction's flag, the delivery flag (unless the office
    /// separates it) or the shipment's flag. Rates come from the correction's delivery and the
    /// unit's resource ids, and the helper gets true as its third argument, unlike the other
    /// callers. Entries linked to an add service get shipment id 0. The customer currency follows
    /// the resource's runtime type, a null currency means the office currency, and each entry
    /// targets the unit's GUID.
    /// </summary>
    private bool CalculateFuelExtraPrices(CorrectionCreditingUnit ccu, ResourcePricingSetting rps) {
      if (ccu.Correction.DCO_NoFuelExtra || ((ccu.Correction.Delivery.DEL_NoFuelExtra && !ccu.Correction.Delivery.Office.OFF_SeparateNoFuelExtra) || (ccu.CreditingUnit.Shipment != null && ccu.CreditingUnit.Shipment.SHI_NoFuelExtra))) {
        return true; // OK
      }

      if (_priceObjects.Count == 0) {
        return true;
      }

      Dictionary<int, decimal> extraPricesRates;
      List<PriceObject> allPobjs;
      try {
        int CUS_Id = ccu.Correction.Delivery.DEL_CUS_Id;
        int PST_Id = ccu.Correction.Delivery.DEL_PST_Id;
        int PVT_Id = ccu.Correction.Delivery.DEL_PVT_Id;
        int COU_Id_Sender = ccu.Correction.Delivery.StartAddress.ADR_COU_Id;
        int COU_Id_Receiver = ccu.Correction.Delivery.EndAddress.ADR_COU_Id;

        extraPricesRates = mPriceUtil.GetResourceFuelExtraRates(ccu.OFF_Id, CUS_Id,
          ccu.CreditingUnit.OFF_Id, ccu.CreditingUnit.RCU_EMP_Id, ccu.CreditingUnit.RCU_VHC_Id, ccu.CreditingUnit.RCU_SCO_Id,
          _priceObjects[0].PRI_PLI_Id, PST_Id, PVT_Id, COU_Id_Sender, COU_Id_Receiver, ccu.Correction.Delivery.DEL_OrderDate);

        if (extraPricesRates == null) {
          return false;
        }

        if (extraPricesRates.Count == 0) {
          return true;
        }

        allPobjs = _priceUtilHelper.CreateFuelExtraPrices(extraPricesRates, _priceObjects, true, rps.GetGrossCalculationFuelExtra(ccu.OFF_Id), true);

        foreach (PriceObject pobj in allPobjs) {
          pobj.OFF_Id = ccu.CreditingUnit.OFF_Id;
          pobj.PRI_PTY_Id = PTY_PriceType.Individual;
          pobj.PRI_DEL_Id = ccu.CreditingUnit.RCU_DEL_Id;
          pobj.PRI_PAS_Id = ccu.CreditingUnit.RCU_PAS_Id;
          if (pobj.PRI_PAS_Id != 0) {
            pobj.PRI_SHI_Id = 0;
          } else {
            pobj.PRI_SHI_Id = ccu.CreditingUnit.RCU_SHI_Id;
          }
          pobj.PRI_USR_Id = USR_Id;
          pobj.PRI_RPC_Id = RPC_ResourcePriceCopyMode.Adapt;
          if (rps != null) {
            pobj.PRI_PLI_Id = rps.PLI_Id(ccu.OFF_Id);
          }
          if (pobj.PRI_PLI_Id == 0) {
            pobj.PRI_PLI_Id = ccu.Correction.Delivery.DEL_PLI_Id;
          }

          var res = ccu.CreditingUnit.Resource;
          var OFF_CUR_Id = _cache.Offices.GetSingle(pobj.OFF_Id).OFF_CUR_Id;

          if (res is Subcontractor) {
            pobj.PRI_CUR_Id_Customer = _cache.Subcontractors.GetSingle(pobj.OFF_Id, res.Id)?.SCO_CUR_Id ?? OFF_CUR_Id;
          } else if (res is Supplier) {
            pobj.PRI_CUR_Id_Customer = _cache.Suppliers.GetSingle(pobj.OFF_Id, res.Id)?.SUP_CUR_Id ?? OFF_CUR_Id;
          }

          pobj.FillPricelistTaxData();
          pobj.PRI_CurrencyDate = ccu.Correction.Delivery.DEL_OrderDate;
          pobj.FillNonPriceListCurrencies();

          pobj.targetGUID = ccu.tmpGuid.ToString();
        }

        _priceObjects.AddRange(allPobjs);
      } catch (Exception oEx) {
        _cyritiaLogger.LogError(oEx);
        return false; //Error
      }

      return true; // OK
    }

    /// <summary>
    /// Currency-extra counterpart of the fuel routine. The delivery flag always suppresses extras,
    /// with no office exception, and the entries are marked Individual.
    /// </summary>
    private bool CalculateCurrencyExtraPrices(Delivery del, int SHI_Id, int PAS_Id, int PIT_Id, int ADR_Id,
      bool noCurrencyExtra,
      int COU_Id_Sender, int COU_Id_Receiver,
      Resource res, ResourcePricingSetting rps) {
      if (del.DEL_NoCurrencyExtra | noCurrencyExtra) {
        return true; // OK
      }

      if (_priceObjects.Count == 0) {
        return true;
      }

      Dictionary<int, decimal> extraPricesRates;
      List<PriceObject> allPobjs;
      try {
        extraPricesRates = mPriceUtil.GetResourceCurrencyExtraRates(del.OFF_Id, del.DEL_CUS_Id,
          res.OFF_Id, res.EMP_Id, res.VHC_Id, res.SCO_Id, _priceObjects[0].PRI_PLI_Id,
          del.DEL_PST_Id, del.DEL_PVT_Id,
          COU_Id_Sender, COU_Id_Receiver,
          del.DEL_OrderDate);

        if (extraPricesRates == null) {
          return false;
        }

        if (extraPricesRates.Count == 0) {
          return true;
        }

        // Built from the whole current list, which includes any fuel extras the caller's earlier
        // fuel step appended.
        allPobjs = _priceUtilHelper.CreateCurrencyExtraPrices(extraPricesRates, _priceObjects, false, rps.GetGrossCalculationCurrencyExtra(del.OFF_Id), true);

        foreach (PriceObject pobj in allPobjs) {
          pobj.OFF_Id = del.OFF_Id;
          pobj.PRI_PTY_Id = PTY_PriceType.Individual;
          pobj.PRI_DEL_Id = del.DEL_Id;
          pobj.PRI_SHI_Id = SHI_Id;
          pobj.PRI_ADR_Id = ADR_Id;
          pobj.PRI_PAS_Id = PAS_Id;
          pobj.PRI_PIT_Id = PIT_Id;
          pobj.PRI_USR_Id = USR_Id;
          pobj.PRI_RPC_Id = RPC_ResourcePriceCopyMode.Adapt;
          pobj.PRI_PLI_Id = rps.PLI_Id(del.OFF_Id);
          if (pobj.PRI_PLI_Id == 0) {
            pobj.PRI_PLI_Id = del.DEL_PLI_Id;
          }
          var SUP_Id = res.Vehicle?.VHC_SUP_Id ?? res.Employee?.EMP_SUP_Id ?? 0;

          var OFF_CUR_Id = _cache.Offices.GetSingle(pobj.OFF_Id).OFF_CUR_Id;

          if (res.SCO_Id > 0) {
            pobj.PRI_CUR_Id_Customer = _cache.Subcontractors.GetSingle(pobj.OFF_Id, res.SCO_Id)?.SCO_CUR_Id > 0 ? (int)_cache.Subcontractors.GetSingle(pobj.OFF_Id, res.SCO_Id)?.SCO_CUR_Id : OFF_CUR_Id;
          } else if (SUP_Id > 0) {
            pobj.PRI_CUR_Id_Customer = _cache.Suppliers.GetSingle(pobj.OFF_Id, SUP_Id)?.SUP_CUR_Id > 0 ? (int)_cache.Suppliers.GetSingle(pobj.OFF_Id, SUP_Id)?.SUP_CUR_Id : OFF_CUR_Id;
          }

          pobj.FillPricelistTaxData();
          pobj.PRI_CurrencyDate = del.DEL_OrderDate;
          pobj.FillNonPriceListCurrencies();
        }
        _priceObjects.AddRange(allPobjs);
      } catch (Exception oEx) {
        _cyritiaLogger.LogError(oEx);
        return false; //Error
      }

      return true; // OK
    }

    private bool CalculateCurrencyExtraPrices(Shipment shi, Resource res, ResourcePricingSetting rps) {
      return CalculateCurrencyExtraPrices(shi.Delivery, shi.SHI_Id, 0, 0, 0,
        shi.SHI_NoCurrencyExtra,
        shi.AddressFrom.ADR_COU_Id, shi.AddressTo.ADR_COU_Id,
        res, rps);
    }

    private bool CalculateCurrencyExtraPrices(Address adr, Resource res, ResourcePricingSetting rps) {
      return CalculateCurrencyExtraPrices(adr.Delivery, 0, 0, 0, adr.ADR_Id,
        false,
        adr.ADR_COU_Id, adr.ADR_COU_Id,
        res, rps);
    }

    private bool CalculateCurrencyExtraPrices(AddService pas, Resource res, ResourcePricingSetting rps) {
      return CalculateCurrencyExtraPrices(pas.Delivery, 0, pas.PAS_Id, 0, 0,
        (pas.PAS_NoCurrencyExtra == null) ? false : pas.PAS_NoCurrencyExtra.Value,
        pas.Delivery.StartAddress.ADR_COU_Id, pas.Delivery.EndAddress.ADR_COU_Id,
        res, rps);
    }

    /// <summary>
    /// For a price item, only PIT_NoCurrencyExtra suppresses extras.
    /// </summary>
    private bool CalculateCurrencyExtraPrices(PriceItem pit, Resource res, ResourcePricingSetting rps) {
      return CalculateCurrencyExtraPrices(pit.Delivery, 0, 0, pit.PIT_Id, 0,
        pit.PIT_NoCurrencyExtra,
        pit.Delivery.StartAddress.ADR_COU_Id, pit.Delivery.EndAddress.ADR_COU_Id,
        res, rps);
    }

    /// <summary>
    /// Correction variant. It uses the same skip rules except the office exception, and the same
    /// stamping as the fuel correction variant.
    /// </summary>
    private bool CalculateCurrencyExtraPrices(CorrectionCreditingUnit ccu, ResourcePricingSetting rps) {
      if (ccu.Correction.DCO_NoCurrencyExtra || ccu.Correction.Delivery.DEL_NoCurrencyExtra || ccu.CreditingUnit.Shipment != null && ccu.CreditingUnit.Shipment.SHI_NoCurrencyExtra) {
        return true; // OK
      }

      if (_priceObjects.Count == 0) {
        return true;
      }

      Dictionary<int, decimal> extraPricesRates;
      List<PriceObject> allPobjs;
      try {
        int CUS_Id = ccu.Correction.Delivery.DEL_CUS_Id;
        int PST_Id = ccu.Correction.Delivery.DEL_PST_Id;
        int PVT_Id = ccu.Correction.Delivery.DEL_PVT_Id;
        int COU_Id_Sender = ccu.Correction.Delivery.StartAddress.ADR_COU_Id;
        int COU_Id_Receiver = ccu.Correction.Delivery.EndAddress.ADR_COU_Id;

        extraPricesRates = mPriceUtil.GetResourceCurrencyExtraRates(ccu.OFF_Id, CUS_Id,
          ccu.CreditingUnit.OFF_Id, ccu.CreditingUnit.RCU_EMP_Id, ccu.CreditingUnit.RCU_VHC_Id, ccu.CreditingUnit.RCU_SCO_Id,
          _priceObjects[0].PRI_PLI_Id, PST_Id, PVT_Id, COU_Id_Sender, COU_Id_Receiver, ccu.Correction.Delivery.DEL_OrderDate);

        if (extraPricesRates == null) {
          return false;
        }

        if (extraPricesRates.Count == 0) {
          return true;
        }

        allPobjs = _priceUtilHelper.CreateCurrencyExtraPrices(extraPricesRates, _priceObjects, true, rps.GetGrossCalculationCurrencyExtra(ccu.OFF_Id), true);

        foreach (PriceObject pobj in allPobjs) {
          pobj.OFF_Id = ccu.CreditingUnit.OFF_Id;
          pobj.PRI_DEL_Id = ccu.CreditingUnit.RCU_DEL_Id;
          pobj.PRI_PAS_Id = ccu.CreditingUnit.RCU_PAS_Id;
          if (pobj.PRI_PAS_Id != 0) {
            pobj.PRI_SHI_Id = 0;
          } else {
            pobj.PRI_SHI_Id = ccu.CreditingUnit.RCU_SHI_Id;
          }
          pobj.PRI_USR_Id = USR_Id;
          pobj.PRI_RPC_Id = RPC_ResourcePriceCopyMode.Adapt;
          if (rps != null) {
            pobj.PRI_PLI_Id = rps.PLI_Id(ccu.OFF_Id);
          }
          if (pobj.PRI_PLI_Id == 0) {
            pobj.PRI_PLI_Id = ccu.Correction.Delivery.DEL_PLI_Id;
          }

          var res = ccu.CreditingUnit.Resource;
          var OFF_CUR_Id = _cache.Offices.GetSingle(pobj.OFF_Id).OFF_CUR_Id;

          if (res is Subcontractor) {
            pobj.PRI_CUR_Id_Customer = _cache.Subcontractors.GetSingle(pobj.OFF_Id, res.Id)?.SCO_CUR_Id ?? OFF_CUR_Id;
          } else if (res is Supplier) {
            pobj.PRI_CUR_Id_Customer = _cache.Suppliers.GetSingle(pobj.OFF_Id, res.Id)?.SUP_CUR_Id ?? OFF_CUR_Id;
          }

          pobj.FillPricelistTaxData();
          pobj.PRI_CurrencyDate = ccu.Correction.Delivery.DEL_OrderDate;
          pobj.FillNonPriceListCurrencies();

          pobj.targetGUID = ccu.tmpGuid.ToString();
        }

        _priceObjects.AddRange(allPobjs);
      } catch (Exception oEx) {
        _cyritiaLogger.LogError(oEx);
        return false; //Error
      }

      return true; // OK
    }

    /// <summary>
    /// Returns the running total of the resource's value period at the order date for this
    /// delivery. It returns null when the setting has no amount-based rules.
    /// </summary>
    private decimal? GetRunningTotal(ResourcePricingSetting rps, int OFF_Id, int RCU_Id, int DEL_Id, LocalDate DEL_OrderDate, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id) {
      if (rps.GetHasRulesWithAmounts(OFF_Id)) {
        var valuePeriod = _resourceValueCache.GetValuePeriod(OFF_Id_Resource, EMP_Id, VHC_Id, SCO_Id, DEL_OrderDate);
        return valuePeriod.GetRunningTotal(OFF_Id, DEL_Id, 0, DEL_OrderDate);
      }
      return null;
    }

    /// <summary>
    /// Fee factor from the setting for the office, PST, PVT and CUS ids, given the running total.
    /// </summary>
    private decimal GetFeeFactor(ResourcePricingSetting rps, int OFF_Id, int PST_Id, int PVT_Id, int CUS_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id, int RCU_Id, int DEL_Id, LocalDate DEL_OrderDate) {
      decimal? runningTotal = GetRunningTotal(rps, OFF_Id, RCU_Id, DEL_Id, DEL_OrderDate, OFF_Id_Resource, EMP_Id, VHC_Id, SCO_Id);
      return rps.GetFeeFactor(OFF_Id, PST_Id, PVT_Id, CUS_Id, runningTotal);
    }

    /// <summary>
    /// Minimum price from the setting; null means no minimum applies.
    /// </summary>
    private decimal? GetMinimumPrice(ResourcePricingSetting rps, int OFF_Id, int PST_Id, int PVT_Id, int CUS_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id, int RCU_Id, int DEL_Id, LocalDate DEL_OrderDate) {
      decimal? runningTotal = GetRunningTotal(rps, OFF_Id, RCU_Id, DEL_Id, DEL_OrderDate, OFF_Id_Resource, EMP_Id, VHC_Id, SCO_Id);
      return rps.GetMinimumPrice(OFF_Id, PST_Id, PVT_Id, CUS_Id, runningTotal);
    }

    /// <summary>
    /// Maximum price from the setting; null means no maximum applies.
    /// </summary>
    private decimal? GetMaximumPrice(ResourcePricingSetting rps, int OFF_Id, int PST_Id, int PVT_Id, int CUS_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id, int RCU_Id, int DEL_Id, LocalDate DEL_OrderDate) {
      decimal? runningTotal = GetRunningTotal(rps, OFF_Id, RCU_Id, DEL_Id, DEL_OrderDate, OFF_Id_Resource, EMP_Id, VHC_Id, SCO_Id);
      return rps.GetMaximumPrice(OFF_Id, PST_Id, PVT_Id, CUS_Id, runningTotal);
    }
  }
}

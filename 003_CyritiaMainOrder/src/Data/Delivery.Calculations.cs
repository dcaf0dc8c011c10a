using Cyritia.Main.Common;
using Cyritia.Main.GisProvider.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;
using System.Diagnostics;
using System.Text.Json;
using AOB = Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.Price;
using PriceCollectionCalculation = Cyritia.Main.Common.CacheItems.SelectableItems.PriceCollectionCalculation;
using PriceList = Cyritia.Main.Common.CacheItems.SelectableItems.PriceList;
using WeightCalculation = Cyritia.Main.Common.CacheItems.SelectableItems.WeightCalculation;

namespace Cyritia.Main.Order.Data
{
  public partial class Delivery : OrderDataItem<Model.Order.Delivery>, IDisposable
  {

    #region Methods

    public Delivery Copy(CopyMode mode, Shipment? shipmentToCopyFrom = null,
                        int? CRE_Id_Web = null, int CNT_DEL_Id_Template = 0)
    {
      Delivery newDelivery = _dataOrderDeliveryFactory.Create();

      switch (mode)
      {
        case CopyMode.NewNoPrice:
        case CopyMode.NewWithPrice:
        case CopyMode.New:
        case CopyMode.CopyWebMode:
        case CopyMode.CopyWebTemplateMode:
          newDelivery._noAutomaticAutoDispatch = false;
          break;
        default:
          newDelivery._noAutomaticAutoDispatch = true;
          break;
      }

      if (shipmentToCopyFrom != null)
      {
        // Copying from a shipment always disables automatic auto dispatch, whatever the mode.
        newDelivery._noAutomaticAutoDispatch = true;
      }

      newDelivery.Settings = Settings.ShallowCopy();
      newDelivery.Settings.ApplyPriceListHelper = true;
      // ApplyActions is switched off while copying and emission and distance are calculated, then
      // restored before returning. An exception in between leaves it off.
      bool ApplyActions = newDelivery.Settings.ApplyActions;
      newDelivery.Settings.ApplyActions = false;
      if (mode == CopyMode.CopyWebMode || mode == CopyMode.CopyWebTemplateMode)
      {
        newDelivery.WebMode = true;
      }

      _deliveryHelper.Copy(this, newDelivery, mode, shipmentToCopyFrom, CRE_Id_Web, CNT_DEL_Id_Template);

      newDelivery.CalculateEmissionForecast();
      newDelivery.CalculateEmissionEstimate();

      switch (mode)
      {
        case CopyMode.NewNoPrice:
        case CopyMode.SimpleWithShipments:
        case CopyMode.New:
        case CopyMode.PODSpawn:
        case CopyMode.ScanSpawn:
        case CopyMode.CopyWebMode:
          newDelivery.CalculateDistance();
          break;
        case CopyMode.Consignment:
        case CopyMode.Scheduled:
        case CopyMode.CopyWebTemplateMode:
          // Toll items edited by hand are kept by locking tolls instead of recalculating distance.
          // A Consignment copy without a template still recalculates.
          int tollManualEdits = PriceItems.Where(x => x.TollArticle && x.PIT_ManualEdit).Count();
          if (tollManualEdits == 0 || (mode == CopyMode.Consignment && CNT_DEL_Id_Template == 0))
          {
            newDelivery.CalculateDistance();
          }
          else
          {
            newDelivery.LockTolls = true;
          }
          break;
      }

      newDelivery.Settings.ApplyActions = ApplyActions;

      return newDelivery;
    }

    public bool CalculatePrice(SystemUser.SystemUserType systemUser)
    {
      int USR_Id = _systemUser.GetSystemUser(this.OFF_Id, systemUser);
      return CalculatePrice(USR_Id);
    }

    /// <summary>
    /// Berechnet den Preis des Auftrags.
    /// </summary>
    /// <returns>false wenn ein Fehler aufgetreten ist</returns>
    public bool CalculatePrice(int USR_Id)
    {
      PriceState = PriceStates.Calculating;

      int timeOutputDebugLevel = 3;
      int timeOutputDebugLevel_2 = 2;

      long dt = Stopwatch.GetTimestamp();
      long dtStart = Stopwatch.GetTimestamp();
      if (Util.TimeOutputDebugLevelActive(timeOutputDebugLevel_2))
        Util.AddTimeOutputDebug(timeOutputDebugLevel_2, "CalculatePrice (start)");
      try
      {
        decimal lastPrice = _deliveryPrice.Price_Standard;
        decimal lastVat = _deliveryPrice.Tax_Standard;
        decimal lastDeliveryCost = Cost;

        CustomerPrice customerPrice = _customerPriceFactory.Create(USR_Id);

        bool ret = true;

        // Prices are cleared before the customer and office check, so an order without a customer
        // or office ends with no prices and a NotCalculated state.
        this._deliveryPrice.Clear();

        if (this.OFF_Id == 0 || DEL_CUS_Id == 0)
        {
          ActionLog.Pricing.AddLogEntry($"No price calculation, Customer id {DEL_CUS_Id}, Office id {OFF_Id}");

          OnPriceIsChanged();
          PriceState = PriceStates.NotCalculated;
          return false;
        }

        if (this._useSavedPrice == true)
          this._deliveryPrice.LoadSavedPrices();

        PriceDataChanged = false;

        // Sub items of deleted price items go first. Then items whose main item guid no longer
        // matches any item are deleted, so no orphans reach the price calculation.
        foreach (PriceItem pit in PriceItems.ToList())
        {
          if (pit.Delete)
          {
            PriceItems.RemoveSubItems(pit);
          }
        }

        // Sonderfall: PriceItems, deren Haupt-PriceItem nicht mehr vorhanden ist
        var priceItemGuids = PriceItems.Select(m => m.tmpGuid).ToHashSet();

        var deletePriceItems = PriceItems.Where(p => p.MainPriceItemGuid != null && !priceItemGuids.Contains(p.MainPriceItemGuid.Value)).ToList();

        foreach (var deletePriceItem in deletePriceItems)
          PriceItems.DeletePriceItem(deletePriceItem, false);

        ret = customerPrice.CalculateDeliveryPrice(this);

        Util.AddTimeOutputDebug(ref dt, timeOutputDebugLevel, "CalculatePrice.CalculateDeliveryPrice");

        if (ret == true)
        {
          _deliveryPrice.InsertPrices(customerPrice.GetPrices(), _useSavedPrice);
          Util.AddTimeOutputDebug(ref dt, timeOutputDebugLevel, "CalculatePrice.InsertPrices");
        }

        // Resource prices, external credit and income/cost run even when the delivery price
        // calculation failed, so the cost side still gets updated.
        CalculateResourcePrices(USR_Id);
        Util.AddTimeOutputDebug(ref dt, timeOutputDebugLevel, "CalculatePrice.CalculateResourcePrices");

        CalculateExternalCredit();
        Util.AddTimeOutputDebug(ref dt, timeOutputDebugLevel, "CalculatePrice.CalculateExternalCredit");

        CalculateIncomeAndCost();
        Util.AddTimeOutputDebug(ref dt, timeOutputDebugLevel, "CalculatePrice.CalculateIncomeAndCost");

        OnPriceIsChanged();

        if (UseSavedPrice && !DEL_ItemPricing)
        {
          PriceState = PriceStates.UseSaved;
        }
        else if (DeliveryPrice.DeliveryPriceCount > 0)
        {
          PriceState = PriceStates.Ok;
        }
        else
        {
          PriceState = PriceStates.NotCalculated;
        }

        UpdatePriceItemsValueAfterPriceCalculation();
        Util.AddTimeOutputDebug(ref dt, timeOutputDebugLevel, "CalculatePrice.UpdatePriceItemsValueAfterPriceCalculation");

        // A pending price task is queued only after a successful calculation and only when the
        // standard price, the standard tax or the cost has changed.
        if (ret)
        {
          if (lastPrice != _deliveryPrice.Price_Standard ||
              lastVat != _deliveryPrice.Tax_Standard ||
              lastDeliveryCost != Cost)
          {
            AddPendingWorkerTimerTaskTypesChange(PendingWorkerTimerTaskTypes.Price);
          }
        }

        return ret;
      }
      catch (ThreadAbortException)
      {
        return false;
      }
      catch (Exception ex)
      {
        _cyritiaLogger.LogError(ex, "");
        PriceState = PriceStates.NotCalculated;
        return false;
      }
      finally
      {
        Util.AddTimeOutputDebug(ref dtStart, timeOutputDebugLevel_2, "CalculatePrice (done)");
      }
    }

    public void CalculateIncomeAndCost()
    {
      foreach (Shipment shipment in this._shipments.ItemsClone)
      {
        // Inactive shipments get their income and cost cleared instead of being skipped, so old
        // values do not stay in the totals.
        if (shipment.IsActive == false)
        {
          shipment.ClearIncomeAndCost();
          continue;
        }
        if (shipment.Delete)
          continue;

        shipment.CalculateIncomeAndCost();
      }

      foreach (Address address in Addresses.ActiveItems.ItemsClone)
      {
        address.CalculateIncomeAndCost();
      }

      // A consignment gets its indirect values from the shipments consigned to it. Any other
      // delivery lets each active shipment work out its own.
      if (IsConsignment)
      {
        CalculateIndirectIncomeAndCost();
      }
      else
      {
        foreach (Shipment shipment in this._shipments.ActiveItems.ItemsClone)
        {
          shipment.CalculateIndirectIncomeAndCost();
        }
      }

      _summarizeIncomeAndCostNeeded = true;

      OnPropertyChanged(nameof(DirectIncome));
      OnPropertyChanged(nameof(DirectCost));
      OnPropertyChanged(nameof(DirectResult));
      OnPropertyChanged(nameof(IndirectIncome));
      OnPropertyChanged(nameof(IndirectCost));
      OnPropertyChanged(nameof(IndirectResult));
      OnPropertyChanged(nameof(HasIndirectValues));
      OnPropertyChanged(nameof(Income));
      OnPropertyChanged(nameof(Cost));
      OnPropertyChanged(nameof(TotalIncome));
      OnPropertyChanged(nameof(TotalIncomeToolTip));
      OnPropertyChanged(nameof(TotalCost));
      OnPropertyChanged(nameof(TotalCostToolTip));
      OnPropertyChanged(nameof(Result));
      OnPropertyChanged(nameof(TotalResult));
      OnPropertyChanged(nameof(FormattedContributionMargin));

      OnPropertyChanged(nameof(Tax));
      OnPropertyChanged(nameof(FormattedTax));

      OnPropertyChanged(nameof(PriceWithoutFuelExtra));

      if (WebMode)
      {
        OnPropertyChangedWeb(nameof(Income));
        OnPropertyChangedWeb(nameof(TotalIncome));
        OnPropertyChangedWeb(nameof(WebPrice));
        OnPropertyChangedWeb(nameof(PriceWithoutFuelExtra));
        OnPropertyChangedWeb(nameof(WebTax));
        OnPropertyChangedWeb(nameof(TaxWithoutFuelExtra));
      }

      // Sanity check
      decimal rcuIncome = 0;
      decimal rcuCost = 0;

      foreach (ResourceCreditingUnit rcu in new List<ResourceCreditingUnit>(ActiveResourceCreditingUnits))
      {
        rcuIncome += rcu.RCU_Income + rcu.RCU_IndirectIncome;
        rcuCost += rcu.RCU_Cost + rcu.RCU_IndirectCost;
      }

      if ((rcuIncome - rcuCost) != (DirectIncome + IndirectIncome - (DirectCost + IndirectCost)))
      {
        _cyritiaLogger.LogWarning($"Income and cost summary mismatch. Income: {rcuIncome}, Cost: {rcuCost}, DirectIncome: {DirectIncome}, IndirectIncome: {IndirectIncome}, DirectCost: {DirectCost}, IndirectCost: {IndirectCost}");
      }
    }

    /// <summary>
    /// Splits the total income and cost from consigned Deliveries or other sub-Deliveries.
    /// </summary>
    private void CalculateIndirectIncomeAndCost()
    {
      decimal consignedIncome = 0;
      decimal consignedCost = 0;

      // Shipment.RCU_IndirectIncome can be calculated right away.
      foreach (Shipment sub in ConsignedShipments)
      {
        // Exclude statistics consignments to us, we are not the user
        if ((sub.SHI_DEL_Id_StatisticsConsignment == 0 && sub.SHI_DEL_Id_Consignment == DEL_Id) ||
          (sub.SHI_DEL_Id_StatisticsConsignment == DEL_Id))
        {
          consignedIncome += sub.SHI_Income +
            sub.SHI_InternalIndirectIncome;

          consignedCost += sub.SHI_Cost +
            sub.SHI_InternalIndirectCost;
        }
      }

      // Prepare for RCU_IndirectIncome and RCU_IndirectCost after this
      decimal sharesTotal = Shipments.ActiveItems.Sum(a => a.SHI_SharingFactor);

      foreach (Shipment shipment in Shipments.ActiveItems)
      {
        // Each active shipment gets consignedIncome and consignedCost in proportion to its
        // SHI_SharingFactor. Example: factors 1 and 3 with consigned income 100 give 25 and 75. If
        // all factors sum to zero, every shipment gets zero.
        decimal childSharingFactor = sharesTotal == decimal.Zero
          ? decimal.Zero
          : shipment.SHI_SharingFactor / sharesTotal;

        shipment.SHI_IndirectIncome = consignedIncome * childSharingFactor;
        shipment.SHI_IndirectCost = consignedCost * childSharingFactor;

        shipment.DistributeIndirectIncomeAndCostToResourceCreditingUnits();
      }

      // Consignment Cost cost split base to calculate emissions
      var consignmentType = _cache.ConsignmentTypes.GetSingle(OFF_Id, DEL_CNT_Id);

      var shipmentCCSes = ConsignedShipments.Where(s => s.SHI_DEL_Id_Consignment == DEL_Id)
        .Select(s => (
          SHI_Id: s.SHI_Id,
          SHI_CostSplitBase: s.GetConsignmentSplitValue(consignmentType?.CNT_CCS_Id ?? 0), // used to split "Allgemeine Kosten", for example "Einnahmen (inkl. Nachberechnungen / anteilige Nebenkosten)"
          SHI_EmissionCostSplitBase: s.GetConsignmentSplitValue(consignmentType?.CNT_CCS_Id_Emission ?? 0) // used to split emission cost
          )).ToList();

      decimal sumShipmentEmissionCostSplitBase = shipmentCCSes.Sum(s => s.SHI_EmissionCostSplitBase);

      decimal sumShipmentEmissionCostSplitBaseWhenCalculatedIsFalse = Shipments.Sum(s => s.SHI_CalculatedEmissionEstimate.GetValueOrDefault());

      // consignmentType comes from a null-conditional lookup above; a consignment type missing
      // from the cache gives no minimum cost.
      decimal consignmentMinimumCost = consignmentType?.CNT_MinimumCost.GetValueOrDefault() ?? 0m;

      int currencyDecimalPlaces = CurrencyNumberOfDecimals;

      var revenueShares = shipmentCCSes.Select(s => (SHI_Id: s.SHI_Id, Value: s.SHI_CostSplitBase)).ToList();

      // If the minimum cost times the number of consigned shipments reaches DirectCost, income is
      // split equally by giving each shipment a weight of 1; otherwise it follows the cost split
      // base with no minimum. Example: minimum 50, three shipments, DirectCost 120 gives 150 >=
      // 120, so each shipment gets a third of DirectIncome.
      var revenueSharesWithMinimumCost = (consignmentMinimumCost * shipmentCCSes.Count) >= DirectCost
        ? Shipment.ShareAmounts(DirectIncome, shipmentCCSes.Select(s => (SHI_Id: s.SHI_Id, Value: 1m)).ToList(), 0m)
        : Shipment.ShareAmounts(DirectIncome, revenueShares, 0m);

      var roundedRevenueSharesWithMinimumCost = Shipment.RoundShares(revenueSharesWithMinimumCost,
        currencyDecimalPlaces);

      var costShares = Shipment.ShareAmounts(DirectCost, revenueShares, consignmentMinimumCost);

      // Cost is always shared by the split base with the consignment minimum cost as a floor per
      // shipment, even when income was split equally above.
      var roundedCostShares = Shipment.RoundShares(costShares,
        currencyDecimalPlaces);

      // The emission total comes from the SHI_CalculatedEmissionEstimate of all shipments, but it
      // is shared by each consigned shipment's emission split base, with the consignment minimum
      // cost passed as the floor.
      var emissionCostShares = Shipment.ShareAmounts(sumShipmentEmissionCostSplitBaseWhenCalculatedIsFalse,
        shipmentCCSes.Select(s => (SHI_Id: s.SHI_Id, Value: s.SHI_EmissionCostSplitBase)).ToList(),
        consignmentMinimumCost);

      // This second pass overwrites the indirect values set above for shipments consigned to this
      // delivery and redistributes them to their crediting units.
      foreach (Shipment shipment in ConsignedShipments.Where(s => s.SHI_DEL_Id_Consignment == DEL_Id))
      {
        shipment.SHI_IndirectIncome = Shipment.GetShare(roundedRevenueSharesWithMinimumCost, shipment.SHI_Id);
        shipment.SHI_IndirectCost = Shipment.GetShare(roundedCostShares, shipment.SHI_Id);

        shipment.DistributeIndirectIncomeAndCostToResourceCreditingUnits();

        // When every emission split base is zero, the estimate is set to 0 instead of taking a
        // share.
        shipment.SHI_CalculatedEmissionEstimate = sumShipmentEmissionCostSplitBase != 0
            ? Math.Round(Shipment.GetShare(emissionCostShares, shipment.SHI_Id), 2) // default Emission Estimate to 2 fractional digits
            : 0; // int part isn't enough to split properly small amounts of $ for example
      }

      OnPropertyChanged(nameof(ConsignmentTotalIncome));
      OnPropertyChanged(nameof(ConsignmentTotalCost));
      OnPropertyChanged(nameof(ConsignmentTotalResult));
    }


    /// <summary>
    /// Create or remove a RCT_RCS1 main shipment deduction on the shipment
    /// of Shipment during copy of shipment to avoid double account of RCT_RCS1
    /// in main Shipment/ConsolidatedShipment
    /// Resources done via RCT_RCS2 will be only done by the sub-Shipment.
    /// </summary>
    /// <remarks>This method will only work when run as part of a CopyMode.ScanSpawn or CopyMode.PODSpawn operation.</remarks>
    [MethodAccess(ACL_AccessLevel.Write)]
    internal ResourceCreditingUnit? CreateMainShipmentDeduction(ResourceCreditingUnit rcuOriginal, decimal deductionFactor)
    {
      // Returns null and changes nothing when the unit has no shipment, is itself a deduction, or
      // is not of type RCT_RCS1.
      if (rcuOriginal.Shipment == null)
        return null;

      if (rcuOriginal.MainShipmentDeductionOriginalCreditingUnit != null)
        return null;

      if (rcuOriginal.RCU_RCT_Id != (int)RCT_ResourceCreditingUnitType.RCT_RCS1)
        return null;

      Shipment? mainShipment = null;

      if (deductionFactor != decimal.Zero)
      {
        foreach (Shipment mainShipmentCandidate in Shipments.ActiveItems)
        {
          if (mainShipmentCandidate.SHI_MainShipment)
          {
            mainShipment = mainShipmentCandidate;
            break;
          }
        }
      }

      ResourceCreditingUnit? rcuDeduction = null;

      foreach (ResourceCreditingUnit rcuDerivative in rcuOriginal.Shipment.ResourceCreditingUnits.ActiveItems)
      {
        // The existing deduction is found by object reference for units not yet saved, or by the
        // stored original id once saved.
        if (ReferenceEquals(rcuDerivative.MainShipmentDeductionOriginalCreditingUnit, rcuOriginal) ||
          (rcuDerivative.RCU_RCU_Id_MainShipmentDeductionOriginal != 0 && rcuDerivative.RCU_RCU_Id_MainShipmentDeductionOriginal == rcuOriginal.RCU_Id))
        {
          rcuDeduction = rcuDerivative;
          break;
        }
      }

      // With a zero factor, no active main shipment, or the original already on the main shipment,
      // any existing deduction is deleted and null is returned.
      if (deductionFactor == decimal.Zero ||
        mainShipment == null ||
        ReferenceEquals(mainShipment, rcuOriginal.Shipment))
      {
        if (rcuDeduction != null)
        {
          rcuOriginal.Shipment.ResourceCreditingUnits.Delete(rcuDeduction);
          rcuDeduction = null;
        }
      }
      else
      {

        if (rcuDeduction == null)
        {
          rcuDeduction = _resourceCreditingUnitFactory.Create(this);
          
          // This copy replaces the instance created by the factory on the line above.
          rcuDeduction = rcuOriginal.Copy(this, CopyMode.New);
          rcuDeduction.RCU_DEL_Id = rcuOriginal.RCU_DEL_Id;
          rcuDeduction.RCU_SHI_Id = rcuOriginal.RCU_SHI_Id;
          rcuDeduction.RCU_PAS_Id = rcuOriginal.RCU_PAS_Id;
          rcuDeduction.RCU_PIT_Id = rcuOriginal.RCU_PIT_Id;
          rcuDeduction.RCU_RCU_Id_MainShipmentDeductionOriginal = rcuOriginal.RCU_Id;
          rcuDeduction.RCU_RCT_Id = (int)RCT_ResourceCreditingUnitType.MainShipmentDeduction;
          rcuDeduction.RCU_RCS_Id = (int)RCS_ResourceCreditingStatus.RCS2_Supplier;
          rcuDeduction.MainShipmentDeductionOriginalCreditingUnit = rcuOriginal;
          rcuOriginal.Shipment.ResourceCreditingUnits.Add(rcuDeduction, false);
        }

        // The credit part and the main shipment's resources are written on every call, so an
        // existing deduction follows changes to the factor or to the main shipment.
        rcuDeduction.RCU_CreditPart = deductionFactor;
        
        rcuDeduction.SetResource(
          mainShipment.SHI_OFF_Id_Resource,
          mainShipment.SHI_EMP_Id,
          mainShipment.SHI_VHC_Id,
          mainShipment.SHI_SCO_Id,
          mainShipment.SHI_WSE_Id);
      }

      return rcuDeduction;
    }

    /// <summary>
    /// Keeps only the unit's current automatic cost item. The others are removed unless they
    /// already carry a contractor invoice number or are marked invoiced. The list is walked
    /// backwards so RemoveAt does not shift indices still to be visited.
    /// </summary>
    private void CleanAutomaticCostPriceItems(ResourceCreditingUnit rcu)
    {
      var list = rcu.GetAutomaticCostPriceItems();
      if (list.Count < 2)
        return;

      var pitLeave = rcu.GetAutomaticCostPriceItem();

      for (int i = list.Count - 1; i >= 0; i--)
      {
        if (ReferenceEquals(list[i], pitLeave))
          continue;

        if (list[i].PIT_ContractorInvoiceDone || list[i].PIT_ContractorInvoiceNo.Length > 0)
          continue;

        DeleteAutomaticShipmentCostPriceItemPrice(list[i]);
        list.RemoveAt(i);
      }
    }

    /// <summary>
    /// Erzeugt einen automatischen Preisartikel für den Subunternehmer oder Fremdfrachtführer
    /// für das Controlling oder entfernt diesen, falls nicht notwendig.
    /// </summary>
    /// <returns>true, wenn eine Neukalkulation notwendig ist</returns>
    public bool CreateOrRemoveAutomaticCostPriceItem(ResourceCreditingUnit rcu, int USR_Id, bool isRemovingParent = false)
    {
      const int PIT_Quantity = 1;

      bool needsRecalculation = false;

      decimal? auftragskosten = null;

      if (rcu == null)
        return false;

      CleanAutomaticCostPriceItems(rcu);

      PriceItem pit = rcu.GetAutomaticCostPriceItem();

      // Only supplier, removed-from-total and automatic-cost statuses are handled, and only while
      // the item has no contractor invoice yet. An invoiced item is left as it is.
      if ((rcu.RCU_RCS_Id == (int)RCS_ResourceCreditingStatus.RCS2_Supplier ||
          rcu.RCU_RCS_Id == (int)RCS_ResourceCreditingStatus.RCS1_SupplierToBeCredited ||
          rcu.RCU_RCS_Id == (int)RCS_ResourceCreditingStatus.RCS6_RemovedFromTotal ||
          rcu.RCU_RCS_Id == (int)RCS_ResourceCreditingStatus.RCS8_AutomaticCost) &&
          (pit == null || (pit.PIT_ContractorInvoiceDone == false && pit.PIT_ContractorInvoiceNo == "")))
      {
        bool createPriceItem = false;

        if (rcu.Subcontractor != null && rcu.Subcontractor.SCO_CreateAutomaticCostPriceItems == true)
          createPriceItem = true;

        if (rcu.ResourceSupplier != null && rcu.ResourceSupplier.SUP_CreateAutomaticCostPriceItems == true)
          createPriceItem = true;

        // A missing resource, a deleted unit, a trashed shipment, an inactive or expense price
        // item, or an inactive address rules out an automatic item, whatever the subcontractor or
        // supplier settings say.
        if (rcu.Resource == null ||
                  rcu.Delete ||
                  (rcu.Shipment != null && rcu.Shipment.SHI_Trashed) ||
                  (rcu.PriceItem != null && PriceItems.ActiveItems.Contains(rcu.PriceItem) == false) ||
                  (rcu.PriceItem != null && rcu.PriceItem.PIT_PIY_Id == PIY_PriceItemType.PIY2_Expense) ||
                  (rcu.Address != null && (Addresses.ActiveItems.Contains(rcu.Address) == false || rcu.RCU_Active == false)))
        {
          createPriceItem = false;
        }

        if (rcu.RCU_RCS_Id == (int)RCS_ResourceCreditingStatus.RCS1_SupplierToBeCredited || rcu.RCU_RCS_Id == (int)RCS_ResourceCreditingStatus.RCS6_RemovedFromTotal)
          createPriceItem = false;

        if (isRemovingParent)
          createPriceItem = false;

        if (createPriceItem)
        {
          auftragskosten = rcu.PRI_PricePriceList;
        }

        // No item is created or updated when the price list price has no value; that falls through
        // to removal.
        if (createPriceItem == true && auftragskosten.HasValue)
        {
          // PriceItem ggf. erzeugen
          if (pit == null)
          {
            // When no automatic expense calculation exists in the delivery's price list or its
            // parents, no item is created.
            PriceCollectionCalculation pcc = GetAutomaticCostPCC(this.DEL_PLI_Id, 1);
            if (pcc != null)
            {
              pit = _dataPriceItemFactory.Create(this);
              pit.IgnorePriceDataChanged = true;
              pit.OFF_Id = OFF_Id;
              pit.ResourceCreditingUnit = rcu;
              pit.PIT_PIY_Id = PIY_PriceItemType.PIY2_Expense;
              pit.PIT_DEL_Id = DEL_Id;
              pit.PIT_RCU_Id = rcu.RCU_Id;
              pit.PIT_PCC_Id = pcc.PCC_Id;
              pit.PIT_Quantity = PIT_Quantity;
              pit.PIT_USR_Id = USR_Id;
              pit.PIT_Automatic = true;
              this.PriceItems.Add(pit, false);
              pit.IgnorePriceDataChanged = false;

              // Direkt hinter die übrigen automatischen PriceItems verschieben
              int lastAutomaticIndex = -1;
              for (int i = 0; i < PriceItems.Count; i++)
              {
                if (PriceItems[i].PIT_Automatic && !ReferenceEquals(PriceItems[i], pit))
                  lastAutomaticIndex = i;
              }

              int targetIndex = lastAutomaticIndex + 1;
              int currentIndex = PriceItems.IndexOf(pit);
              if (currentIndex != targetIndex)
              {
                bool disableSetPriceDataChanged = DisableSetPriceDataChanged;
                DisableSetPriceDataChanged = true;
                try
                {
                  PriceItems.Move(currentIndex, targetIndex);
                }
                finally
                {
                  DisableSetPriceDataChanged = disableSetPriceDataChanged;
                }
              }
            }
          }

          if (pit != null)
          {
            if (pit.Delete == true)
            {
              pit.IgnorePriceDataChanged = true;
              pit.Delete = false;
              pit.IgnorePriceDataChanged = false;
            }

            int oldCreditStatus = rcu.RCU_RCS_Id;
            // A unit that has an automatic cost item is always marked RCS8_AutomaticCost.
            rcu.RCU_RCS_Id = (int)RCS_ResourceCreditingStatus.RCS8_AutomaticCost;

            // The currency follows the price list only while currency, fixed price and unit price
            // have not been edited by hand.
            if (pit.PIT_CUR_Id != rcu.PRI_CUR_Id_PriceList && pit.PIT_ManualEditCurrency == false && pit.PIT_ManualEditFixedPrice == false && pit.PIT_ManualEditUnitPrice == false)
            {
              pit.IgnorePriceDataChanged = true;
              pit.PIT_CUR_Id = rcu.PRI_CUR_Id_PriceList;
              pit.IgnorePriceDataChanged = false;
            }

            if (pit.PIT_ContractorInvoiceManualEdit == false)
            {
              if (pit.PIT_ContractorExpectedCost != auftragskosten)
              {
                pit.IgnorePriceDataChanged = true;
                pit.PIT_ContractorExpectedCost = auftragskosten;
                pit.IgnorePriceDataChanged = false;
                needsRecalculation = true;
              }
            }
          }
        }
        else
        {
          // PriceItem ggf. entfernen
          if (pit != null)
          {
            pit.IgnorePriceDataChanged = true;
            DeleteAutomaticShipmentCostPriceItemPrice(pit);
            pit.IgnorePriceDataChanged = false;

            pit = null;
            needsRecalculation = true;
          }

          // Status wiederherstellen
          if (rcu.RCU_RCS_Id == (int)RCS_ResourceCreditingStatus.RCS8_AutomaticCost)
          {
            if (DEL_DIS_Id == DIS_DeliveryInvoiceStatus.DEL1_Open || DEL_NotToBeCredited)
              rcu.RCU_RCS_Id = (int)RCS_ResourceCreditingStatus.RCS1_SupplierToBeCredited;
            else
              rcu.RCU_RCS_Id = (int)RCS_ResourceCreditingStatus.RCS2_Supplier;
          }
        }
      }

      // A remaining item always gets its price calculated and added, even when no recalculation is
      // reported.
      if (pit != null)
      {
        CustomerPrice customerPrice = _customerPriceFactory.Create(USR_Id);

        // PriceItemPrice erzeugen
        customerPrice.CalculatePriceItemPrice(DEL_PCO_Id, pit, decimal.Zero, decimal.Zero, null);

        customerPrice.CompleteAllPriceObjects(this);

        this._deliveryPrice.AddPrices(customerPrice.GetPrices());
      }

      return needsRecalculation;
    }

    private PriceCollectionCalculation GetAutomaticCostPCC(int PLI_Id, int counter)
    {
      var pccs = _cache.PriceCollectionCalculations.GetAll(OFF_Id, PLI_Id);

      PriceCollectionCalculation pcc = pccs.FirstOrDefault(p => p.PCC_AutomaticCost == true && p.PCC_PIY_Id == PIY_PriceItemType.PIY2_Expense);

      if (pcc == null)
      {
        PriceList pli = _cache.PriceLists.GetSingle(OFF_Id, PLI_Id);
        // Walks up the parent price lists at most 10 levels. It stops when the parent is the
        // delivery's own list or the current list, which prevents simple cycles.
        if (pli != null && pli.PLI_PLI_Id_Parent != 0 && pli.PLI_PLI_Id_Parent != DEL_PLI_Id && pli.PLI_PLI_Id_Parent != PLI_Id && counter < 10)
          pcc = GetAutomaticCostPCC(pli.PLI_PLI_Id_Parent, counter + 1);
      }

      return pcc;
    }

    private void DeleteAutomaticShipmentCostPriceItemPrice(PriceItem pit)
    {
      if (pit.PIT_Id == 0)
      {
        // Neu hinzugefügt, brauchen nicht aus der DB gelöscht zu werden
        this.PriceItems.Delete(pit);
      }
      else
      {
        pit.Delete = true;
      }
    }

    /// <summary>
    /// Setzt einen Preis manuell, löscht Preise und Artikel
    /// </summary>
    /// <param name="manualPrice">der neue Preis</param>
    public bool SetManualPrice(int USR_Id, decimal manualPrice)
    {
      DEL_ManualPrice = manualPrice;
      return this.CalculatePrice(USR_Id);
    }

    #region WeightAndDimensions 

    public WeightCalculation WeightCalculator
    {
      get
      {
        return _weightFactorCalculator.GetWeightCalculation(OFF_Id, DEL_PLI_Id, DEL_PST_Id, DEL_CUS_Id, 0, 0);
      }
    }

    public bool CalculateWeights()
    {
      var ret = _weightFactorCalculator.CalculateWeights(this);

      UpdateUnitQuantityPriceItems();
      UpdateDimensionTooltips();

      // The package summary is raised separately because the weight calculation may change package
      // quantities.
      OnPropertyChanged(nameof(PackageSummaryQuantity));

      WeightDataChanged = false;
      return ret;
    }

    #endregion WeightsAndDimensions 


    #region Distances 

    public void StartCalculateDistanceSimpleTask()
    {
      const string threadName = "CalculateDistanceSimpleWithoutDatachanged";

      // Only one distance thread runs at a time. The field is cleared when the run ends, so a
      // later call can start a new thread.
      if (_calculateDistanceSimpleAsyncThread != null)
      {
        return;
      }

      this._calculateDistanceSimpleAsyncThread = new Thread(CalculateDistanceSimpleWithoutDatachanged)
      {
        Name = threadName,
        IsBackground = true
      };

      _calculateDistanceSimpleAsyncThread.Start();
    }

    /// <summary>
    /// Calculates shipment- and total distances (for route display) without triggering any cost calculations, so there is no lasting data changes.
    /// Call this from the background thread so the UI is not blocked while any calculations happening on the backend. The results are processed
    /// in callbacks where they can be applied further by UI-thread. This operation is manually exited when the order is expected to save, in order
    /// to prevent concurrency issues on the backend (where the client DataChanged flags are already assumed to be reset). 
    /// NOTE: If you add new calculations here, make sure they're not causing problems server side. Keep in mind that the order on the server may already expire.
    /// </summary>
    /// <returns>Nothing</returns>
    public void CalculateDistanceSimpleWithoutDatachanged()
    {
      try
      {
        IGeoService geoService = _geoService.GetGeoServiceForOffice(OFF_Id);

        if (TryGetWayPoints(geoService, null, StartAddress, EndAddress, out var geoPositions))
        {
          WayPoints = geoPositions;
        }

        foreach (Shipment shipment in Shipments.ActiveItems)
        {
          // A shipment that covers the whole delivery route reuses the delivery's waypoints
          // instead of querying the geo service again.
          if (shipment.AddressFrom.Equals(StartAddress) && shipment.AddressTo.Equals(EndAddress))
          {
            shipment.WayPoints = WayPoints;
            continue;
          }

          if (TryGetWayPoints(geoService, shipment, shipment.AddressFrom, shipment.AddressTo, out var waypoints))
          {
            shipment.WayPoints = waypoints;
          }
        }
      }
      catch (ThreadAbortException)
      {
        // OK
      }
      catch (Exception ex)
      {
        _cyritiaLogger.LogError(ex, "");
      }
      finally
      {
        _calculateDistanceSimpleAsyncThread = null;
      }
    }

    /// <summary>
    /// This flag controls if waypoint geo positions will sampled and saved by the distance calculations with geoprovider
    /// but it has no affect on manually set waypoints. Should be turned off when distances are calculated under
    /// normal orderform operation. 
    /// </summary>
    public bool ShowMapWaypoints { get; set; } = false;

    /// <summary>
    /// Calculate distance and waypoints
    /// </summary>
    public bool CalculateDistance()
    {
      decimal? last_km = DEL_CalculatedDistanceKM;
      decimal? last_duration = DEL_CalculatedDrivingTimeMinutes;


      PriceUtil priceUtil = _priceUtilFactory.Create();
      priceUtil.CalculateAndSetDistances(this, ShowMapWaypoints);

      UpdateUnitQuantityPriceItems();

      // A pending distance task is queued only when the distance or the driving time changed. The
      // changed flags are reset either way.
      if (last_km != DEL_CalculatedDistanceKM ||
      last_duration != DEL_CalculatedDrivingTimeMinutes)
      {
        AddPendingWorkerTimerTaskTypesChange(PendingWorkerTimerTaskTypes.Distance);
      }

      DistanceDataChanged = false;
      TollDataChanged = false;

      return true;
    }

    #endregion Distances

    #region PositionAccuracy 

    public bool CalculatePositionAccuracy()
    {
      // Needed for logging execution times
      int timeOutputDebugLevel = 3;
      long dtPositionAccuracyAll = Stopwatch.GetTimestamp();

      try
      {
        List<Address>? addresses = AddressesClone;

        if (addresses == null)
        {
          return false;
        }

        // Only addresses that are not deleted, are flagged as changed and have no manual or
        // customer position are geocoded. Each flag is cleared right after its own update, so a
        // failure part way leaves the rest flagged.
        for (int i = addresses.Count - 1; i >= 0; i--)
        {
          Address address = addresses[i];

          if (address == null)
            continue;
          if (address.Delete)
            continue;
          if (address.PositionAccuracyDataChanged == false)
            continue;

          // Don't calculate accuracy for manual/known addresses, we already know their coordinates.
          if (address.HasManualOrCustomerPosition)
            continue;

          UpdateAddressPositionWithGeoService(address);
          Util.AddTimeOutputDebug(ref dtPositionAccuracyAll, timeOutputDebugLevel, "CalculatePositionAccuracy.UpdateAddressPositionWithGeoService");
          address.PositionAccuracyDataChanged = false;
        }

        PositionAccuracyDataChanged = false;

        CalculateZoomRect();
        Util.AddTimeOutputDebug(ref dtPositionAccuracyAll, timeOutputDebugLevel, "CalculatePositionAccuracy.CalculateZoomRect");

        return true;
      }
      catch (ThreadAbortException)
      {
        // OK
      }
      catch (Exception ex)
      {
        _cyritiaLogger.LogError(ex, "");
        return false;
      }

      return false;
    }
    /// <summary>
    /// A copy of the address list, safe to loop over while addresses change; null before the list
    /// exists.
    /// </summary>
    public List<Address>? AddressesClone => _addresses?.ItemsClone;

    /// <summary>
    /// Geocodes the address through the office's geo service and takes the position, its accuracy
    /// and the fallback flag of the result; a result without a position keeps the old one.
    /// </summary>
    public void UpdateAddressPositionWithGeoService(Address address)
    {
      IGeoService geoService = _geoService.GetGeoServiceForOffice(OFF_Id);
      Coordinate coordinate = geoService.GetAddressLocation(_priceUtilHelper.GetGisProviderAddress(address), new GisProvider.LocationParameters());
      if (coordinate == null)
      {
        return;
      }

      address.ADR_APA_Id = coordinate.Accuracy;
      if (coordinate.HavePosition)
      {
        // Longitude first: the latitude setter rebuilds the waypoints.
        address.ADR_Longitude = coordinate.Longitude;
        address.ADR_Latitude = coordinate.Latitude;
      }
      address.IsCoordinateResultOfFallbackSearch = coordinate.IsResultFromFallback;
    }

    /// <summary>
    /// The map area that holds every active address with a position; null when none has one.
    /// </summary>
    public void CalculateZoomRect()
    {
      SimpleLocationRect rect = default;
      foreach (Address address in _addresses.ActiveItems.ToList())
      {
        if (address.ADR_Latitude.HasValue && address.ADR_Longitude.HasValue)
        {
          rect = rect.Union(new SimpleLocationRect(address.ADR_Latitude.Value, address.ADR_Longitude.Value, address.ADR_Latitude.Value, address.ADR_Longitude.Value));
        }
      }
      _zoomRect = rect.IsEmpty ? null : rect;
      OnPropertyChanged("ZoomRect");
    }

    #endregion PositionAccuracy

    #region Emission

    /// <summary>
    /// Calculated emission of every active shipment in grams: a shipment in a consignment gets its
    /// share of the consignment's emission, any other its distance (entered before calculated)
    /// times the order's weight in tonnes (the pricing weight when the service type says so)
    /// times the emission factor. Returns the shipments whose value changed.
    /// </summary>
    public List<(int, decimal?)> CalculateEmissionEstimate()
    {
      var changed = new List<(int, decimal?)>();
      decimal emissionFactor = GetEmissionFactor();
      decimal? weight = PriceServiceType?.PST_UseEmissionPricingWeight == true ? DEL_PricingWeight : DEL_Weight;

      foreach (Shipment shipment in Shipments.ActiveItems.ToList())
      {
        decimal? emission = shipment.CalculateIndirectEmission(false, out _)
          ?? (shipment.SHI_DistanceKM ?? shipment.SHI_CalculatedDistanceKM) * weight / 1000m * emissionFactor;
        if (emission.HasValue)
        {
          emission = Math.Round(emission.Value, 2);
        }

        if (shipment.SHI_CalculatedEmissionEstimate != emission)
        {
          shipment.SHI_CalculatedEmissionEstimate = emission;
          changed.Add((shipment.SHI_Id, emission));
        }
      }

      EmissionEstimateDataChanged = false;
      return changed;
    }

    /// <summary>
    /// Forecast emission of the whole order in grams: its distance (entered before calculated)
    /// times its weight in tonnes times the emission factor, as for the estimate.
    /// </summary>
    public void CalculateEmissionForecast()
    {
      decimal? weight = PriceServiceType?.PST_UseEmissionPricingWeight == true ? DEL_PricingWeight : DEL_Weight;
      decimal? forecast = (DEL_DistanceKM ?? DEL_CalculatedDistanceKM) * weight / 1000m * GetEmissionFactor();
      DEL_CalculatedEmissionForecast = forecast.HasValue ? Math.Round(forecast.Value, 2) : null;
      EmissionForecastDataChanged = false;
    }

    #endregion Emission

    #region PriceItems

    /// <summary>
    /// Takes the unit quantities of the active price lines from the order's current weights,
    /// distances and times, except quantities edited by hand and lines locked for edit.
    /// </summary>
    private void UpdateUnitQuantityPriceItems()
    {
      foreach (PriceItem pit in PriceItems.ActiveItems.ToList())
      {
        if (pit.IsLockedForEdit)
        {
          continue;
        }

        int WCA_Id = pit.PriceCollectionCalculation?.PCC_WCA_Id ?? 0;
        if (pit.PIT_PCU_Id_Unit1 != 0 && !pit.PIT_ManualEditUnit1Quantity)
        {
          pit.PIT_Unit1Quantity = _priceUtilHelper.GetUnitQuantity(pit.PIT_PCU_Id_Unit1, null, this, 0, WCA_Id, pit.PIT_PRO_Id);
        }
        if (pit.PIT_PCU_Id_Unit2 != 0 && !pit.PIT_ManualEditUnit2Quantity)
        {
          pit.PIT_Unit2Quantity = _priceUtilHelper.GetUnitQuantity(pit.PIT_PCU_Id_Unit2, null, this, 0, WCA_Id, pit.PIT_PRO_Id);
        }
      }
    }

    /// <summary>
    /// Sums the calculated values of the active price lines into the price line summary:
    /// customer price, resource price, their difference and the contractors' expected cost.
    /// </summary>
    private void UpdatePriceItemsValueAfterPriceCalculation()
    {
      var priceItems = PriceItems.ActiveItems.ToList();
      _priceItemsSummaryTotalPrice = priceItems.Sum(p => p.Price.SumPrice());
      _priceItemsSummaryTotalPriceResource = priceItems.Sum(p => p.Price.SumPriceResource());
      _priceItemsSummaryTotalPriceDiff = _priceItemsSummaryTotalPrice - _priceItemsSummaryTotalPriceResource;
      _priceItemsSummaryContractorExpectedCost = priceItems.Sum(p => p.PIT_ContractorExpectedCost ?? 0m);
      OnPropertyChanged(nameof(PriceItems));
    }

    /// <summary>
    /// Adds the sub lines of a line's article (its sub items) that the order lacks and deletes the
    /// sub lines whose article is no longer a sub item; a deleted line loses all its sub lines.
    /// Sub lines point at their main line through MainPriceItemGuid.
    /// </summary>
    public void CheckAddRemovePriceItemSubItems(PriceItem pit)
    {
      if (pit.Delete)
      {
        PriceItems.RemoveSubItems(pit);
        return;
      }

      var subPccIds = pit.PriceCollectionCalculation?.SubItems.Select(s => s.PCI_Id).ToList() ?? new List<int>();
      var subItems = PriceItems.ActiveItems.Where(p => p.MainPriceItemGuid == pit.tmpGuid).ToList();

      foreach (var subItem in subItems.Where(p => !subPccIds.Contains(p.PIT_PCC_Id) && !p.IsLockedForEdit))
      {
        PriceItems.DeletePriceItem(subItem, false);
      }

      foreach (int PCC_Id in subPccIds.Where(id => !subItems.Any(p => p.PIT_PCC_Id == id)))
      {
        var subItem = _dataPriceItemFactory.Create(this);
        subItem.OFF_Id = OFF_Id;
        subItem.IgnoreUpdatePccData = true;
        subItem.PIT_PCC_Id = PCC_Id;
        subItem.UpdatePccIdChanged(true);
        subItem.IgnoreUpdatePccData = false;
        subItem.PIT_Automatic = true;
        subItem.MainPriceItemGuid = pit.tmpGuid;
        subItem.Shipment = pit.Shipment;
        subItem.PIT_SHI_Id = pit.PIT_SHI_Id;
        PriceItems.Add(subItem, false);
      }
    }

    #endregion PriceItems

    #endregion Methods

  }
}

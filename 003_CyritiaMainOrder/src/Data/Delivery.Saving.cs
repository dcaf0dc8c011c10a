/*
 * Manages a delivery's shipment notifications and saving, its sharing-factor balancing, the
 * defaults set after creation, and how sub-orders are merged into collection-freight and
 * consolidation orders. SaveShipments saves addresses first and then SaveShipmentsToDB, so that
 * shipments can take the new address ids. For each shipment it saves the shipment, then its
 * crediting units, then its extra resources. Consolidation copies the chosen child-order items
 * into this order while Settings.ApplyActions is switched off, and recalculates weights once at
 * the end. _shipmentsToNotify and _subOrdersCollectionFreight are collected elsewhere and read
 * here.
 */
using Notification = Cyritia.Main.Order.DispatchV2.Notification.SubcontractorAlertNotification;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using NodaTime;
using System.IO;
using Newtonsoft.Json;
using Cyritia.Main.Model;
using Cyritia.Main.Order;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Order.DispatchV2.Notification;
using Cyritia.Main.Order.Lists;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.GisProvider;
using Cyritia.Main.Logic;
using Cyritia.Main.Server;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Server.Settings;
using Cyritia.Main.Utility;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Message.Server.Library;
using Cyritia.Main.Order.CalculateWeights;
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Model;

namespace Cyritia.Main.Order.Data
{
  public partial class Delivery : OrderDataItem<Model.Order.Delivery>, IDisposable
  {
    #region Notifications

    /// <summary>
    /// Send notifications based on shipments and terminals.
    /// </summary>
    private void SendTerminalNotifications()
    {
      // Any exception from the hub lookup or a send is logged and not rethrown. If it happens
      // before the Clear below, the shipments stay in _shipmentsToNotify.
      try
      {
        foreach(Shipment shipment in _shipmentsToNotify)
        {
          // A nonzero hub id on the sending address selects a terminal whose departure flags
          // decide the messages. The final true argument marks departure, and the arrival block
          // below passes false.
          if(shipment.AddressFrom.ADR_HUB_Id != 0)
          {
            var hub = _cache.Hubs.GetSingle(OFF_Id, shipment.AddressFrom.ADR_HUB_Id);
            // A message needs both the channel flag and a non-empty contact. SMS and email are
            // checked separately, so one shipment can trigger up to four sends: departure SMS and
            // email, and arrival SMS and email.
            if(hub.HUB_SendDepartureNotificationsSMS && (hub.HUB_NotificationPhone != ""))
            {
              this.SendTerminalNotification(MET_MessageType.SendSMS, shipment, hub, true);
            }
            if(hub.HUB_SendDepartureNotificationsEmail && hub.HUB_NotificationEmailAddress != "")
            {
              this.SendTerminalNotification(MET_MessageType.SendEmail, shipment, hub, true);
            }
          }
          if(shipment.AddressTo.ADR_HUB_Id != 0)
          {
            var hub = _cache.Hubs.GetSingle(OFF_Id, shipment.AddressTo.ADR_HUB_Id);
            if(hub.HUB_SendArrivalNotificationsSMS && (hub.HUB_NotificationPhone != ""))
            {
              this.SendTerminalNotification(MET_MessageType.SendSMS, shipment, hub, false);
            }
            if(hub.HUB_SendArrivalNotificationsEmail && hub.HUB_NotificationEmailAddress != "")
            {
              this.SendTerminalNotification(MET_MessageType.SendEmail, shipment, hub, false);
            }
          }
        }
        // The list is emptied only after every shipment has been handled without an exception, so
        // the next call starts with no pending shipments.
        _shipmentsToNotify.Clear();
      }
      catch(Exception x)
      {
        _cyritiaLogger.LogError(x, "");
      }
    }

    /// <summary>
    /// Send notifications when at least one shipment has been dispatched to a subcontractor.
    /// </summary>
    private void SendSubcontractorAlertNotifications()
    {
      // One handler instance is created for each call and reused for every shipment in the loop.
      var subcontractorAlertNotification = _subcontractorAlertNotificationFactory.Create();
      // Only active shipments with a positive subcontractor id qualify. Where is lazy, so the
      // filter runs as the loop enumerates.
      var shipmentsWithSubcontractor = Shipments.ActiveItems.Where(x => x.SHI_SCO_Id > 0);

      foreach (var shipment in shipmentsWithSubcontractor)
      {
        // Called once per qualifying shipment, with the office id, the shipment id and its
        // subcontractor id.
        subcontractorAlertNotification.HandleNotifications(OFF_Id, shipment.SHI_Id, shipment.SHI_SCO_Id);
      }
    }

    #endregion

    #region Save

    /// <summary>
    /// The delivery row must already exist (DEL_Id nonzero). Addresses are saved first because
    /// SaveShipmentsToDB copies AddressFrom/AddressTo.ADR_Id into shipments whose address ids are
    /// 0. An address id that is still 0 there makes a live shipment throw. Passing
    /// dontSaveAddresses skips that step.
    /// </summary>
    private void SaveShipments(int EDT_Id, int USR_Id, bool dontSaveAddresses)
    {
      if(DEL_Id == 0)
      {
        throw ErrorSavingException.NewError("SaveShipments");
      }

      if(!dontSaveAddresses)
      {
        SaveAddresses();
      }

      SaveShipmentsToDB(EDT_Id, USR_Id);

      #region Find all active shipments and continue

      // After saving, at least one active shipment must carry a database id. An empty active list
      // also fails this check and throws with the delivery id and the active count.
      bool anyShipmentHasID = false;

      foreach(Shipment shipment in Shipments.ActiveItems)
      {
        if(shipment.SHI_Id != 0)
        {
          anyShipmentHasID = true;
          break;
        }
      }

      if(!anyShipmentHasID)
      {
        throw ErrorSavingException.NewError("No active shipment has SHI_Id after SaveShipmentsToDB in Cyritia.Main.Order.Data.Delivery:SaveShipments, DEL_Id:"+this.DEL_Id.ToString()+", Ships.Active: "+Shipments?.ActiveItems?.Count);
      }

      #endregion
    }

    /// <summary>
    /// Save shipments and resource crediting units to database as well as
    /// extra resources and prices.
    /// Roll back is not handled in this function!
    /// </summary>
    /// <param name="USR_Id">
    /// The id of the user that is logged into the system. Can not be a system user!
    /// </param>
    private void SaveShipmentsToDB(int EDT_Id, int USR_Id)
    {
      // Walks Shipments by index over all items, not only the active ones, so trashed and deleted
      // shipments are also written.
      Shipment currentShipment = null;

      #region Check for changes and trashed ones

      for(int shipmentIndex = 0;shipmentIndex < Shipments.Count;shipmentIndex ++)
      {
        currentShipment = Shipments[shipmentIndex];

        // Calculate the shipment type based on if one or both addresses are sub-delivery addresses
        currentShipment.SHI_STY_Id = currentShipment.GetShipmentTypeBasedOnAddresses();

        // The id is filled from the address object only when it is missing. An existing nonzero id
        // is never overwritten.
        if(currentShipment.SHI_ADR_Id_From == 0 && currentShipment.AddressFrom != null)
        {
          currentShipment.SHI_ADR_Id_From = currentShipment.AddressFrom.ADR_Id;
        }

        if(currentShipment.SHI_ADR_Id_To == 0 && currentShipment.AddressTo != null)
        {
          currentShipment.SHI_ADR_Id_To = currentShipment.AddressTo.ADR_Id;
        }

        // A shipment whose DLC_Id is 0 has its crediting units rebuilt before saving.
        if(currentShipment.DLC_Id == 0)
        {
          currentShipment.UpdateResourceCreditingUnits(true);
        }

        // A trashed or deleted shipment is written with EDT_Id 0 only if it already has a row. A
        // never-saved one is skipped and keeps SHI_Id 0, so the block below ignores it.
        if(currentShipment.SHI_Trashed || currentShipment.Delete)
        {
          if(currentShipment.SHI_Id != 0)
          {
            currentShipment.SaveToDB(0);
          }
        }
        else //also not trash or delete
        {
          bool newShipment = false;

          // A new shipment is tied to this office and delivery and given its initial status before
          // its first save.
          if(currentShipment.SHI_Id == 0)
          {
            currentShipment.OFF_Id = OFF_Id;
            currentShipment.SHI_DEL_Id = DEL_Id;
            newShipment = currentShipment.SetStatus();
          }

          // A live shipment must have a destination address id. The message reports whether
          // AddressTo was null and how many addresses the delivery holds.
          if(currentShipment.SHI_ADR_Id_To == 0)
          {
            throw new InvalidOperationException("SaveShipmentsToDB: SHI_ADR_Id_To is not set. shi.AddressTo == null ? " + (currentShipment.AddressTo == null) + "\nthis.Addresses.Count = " + Addresses.Count);
          }

          currentShipment.SaveToDB(EDT_Id);
        }

        // Runs for every shipment that has an id after the steps above, including existing trashed
        // ones. Their crediting units and extra resources are therefore still written.
        if(currentShipment.SHI_Id != 0)
        {
          LogShipmentSaving(currentShipment.SHI_Id, USR_Id);

          #region RCUs

          // create and save first rcu:s and afterwards secondary rcu:s
          for(int j = 0;j < currentShipment.ResourceCreditingUnits.Count;j++)
          {
            var currentRCU = currentShipment.ResourceCreditingUnits[j];
            // Non-discount units are saved in this first pass so that each gets its RCU_Id before
            // any discount unit refers to it. Prices are saved only for transport units with a
            // valid price.
            if(currentRCU.RCU_RCT_Id != (int)RCT_ResourceCreditingUnitType.Discount)
            {
              currentRCU.OFF_Id = currentShipment.OFF_Id;
              currentRCU.RCU_DEL_Id = currentShipment.SHI_DEL_Id;
              currentRCU.RCU_SHI_Id = currentShipment.SHI_Id;

              currentRCU.SaveToDB();
              if(currentRCU.RCU_RCT_Id == (int)RCT_ResourceCreditingUnitType.Transport && currentRCU.RCU_HasValidPrice)
              {
                currentRCU.ResourcePrice.SavePrices(currentRCU.OFF_Id, currentRCU.RCU_DEL_Id);
              }
            }
          }

          for(int j = 0;j < currentShipment.ResourceCreditingUnits.Count;j++)
          {
            var currentRCU = currentShipment.ResourceCreditingUnits[j];
            // Second pass for discount units. Each one records the RCU_Id of its original
            // main-shipment unit, which the first pass has already saved.
            if(currentRCU.RCU_RCT_Id == (int)RCT_ResourceCreditingUnitType.Discount)
            {
              currentRCU.OFF_Id = currentShipment.OFF_Id;
              currentRCU.RCU_DEL_Id = currentShipment.SHI_DEL_Id;
              currentRCU.RCU_SHI_Id = currentShipment.SHI_Id;

              currentRCU.RCU_RCU_Id_MainShipmentDeductionOriginal = currentRCU.MainShipmentDeductionOriginalCreditingUnit.RCU_Id;

              currentRCU.SaveToDB();
              // Unlike the first pass, any discount unit with a valid price saves its prices,
              // whatever its kind.
              if(currentRCU.RCU_HasValidPrice)
              {
                currentRCU.ResourcePrice.SavePrices(currentRCU.OFF_Id, currentRCU.RCU_DEL_Id);
              }
            }
          }

          #endregion

          #region Extra resources

          ShipmentExtraResource extraResource;
          for(int j = 0;j < currentShipment.ExtraResources.Count;j++)
          {
            extraResource = currentShipment.ExtraResources[j];
            extraResource.OFF_Id = currentShipment.OFF_Id;
            // Set to delete straight away, in case not already deleted
            if(extraResource.SER_EMP_Id == 0 && extraResource.SER_VHC_Id == 0 && extraResource.SER_SCO_Id == 0)
            {
              // A resource with no employee, vehicle or subcontractor is removed from the database
              // if it has a row. It is then skipped, so it is never linked to the shipment or
              // saved.
              if(extraResource.SER_Id != 0)
              {
                extraResource.DeleteFromDB();
              }
              continue;
            }

            // The shipment id is set here because a new shipment only gets SHI_Id from its
            // SaveToDB above.
            extraResource.SER_SHI_Id = currentShipment.SHI_Id;

            extraResource.SaveToDB();
          }

          #endregion
        }
      }

      #endregion
    }

    /// <summary>
    /// Stamps every address with this office and delivery before saving. An address owned by this
    /// delivery is skipped only when it is marked Delete and already has a row. For example, Delete
    /// with ADR_Id 0 is still saved, while Delete with ADR_Id 12 is not. Addresses owned by another
    /// delivery are always saved.
    /// </summary>
    internal void SaveAddresses()
    {
      for(int i = 0;i < Addresses.Count;i++)
      {
        Address address = Addresses[i];
        address.OFF_Id = OFF_Id;
        address.ADR_DEL_Id = DEL_Id;

        if(address.Delivery == this)
        {
          if(!address.Delete || address.ADR_Id == 0)
          {
            address.SaveToDB();
          }
        }
        else
        {
          address.SaveToDB();
        }

        // Locks are handled only for addresses that have an id. Each lock is either deleted or
        // linked to the address's office, delivery and id and then saved.
        if(address.ADR_Id != 0)
        {
          for(int k = 0;k < address.Locks.Count;k++)
          {
            Lock l = address.Locks[k];
            if(l.Delete)
            {
              l.DeleteFromDB();
            }
            else
            {
              l.OFF_Id = address.OFF_Id;
              l.LOC_DEL_Id = address.ADR_DEL_Id;
              l.LOC_ADR_Id = address.ADR_Id;
              l.SaveToDB();
            }
          }
        }
      }
    }

    /// <summary>
    /// Takes a snapshot of price, valid-order flag and DEL_DIS_Id as the baseline for later
    /// comparison. The price is 0 when there is no price object or the delivery has not been saved.
    /// </summary>
    internal void SetOriginalValues()
    {
      if (_deliveryPrice == null || DEL_Id == 0)
      {
        _origPrice = default(decimal);
      }
      else
      {
        _origPrice = _deliveryPrice.SumPrice(false);
      }

      _origDEL_ValidOrder = DEL_ValidOrder;
      _origDEL_DIS_Id = DEL_DIS_Id;
    }

    /// <summary>
    /// The active shipments' sharing factors and the address sharing factors together make
    /// exactly 1 (100 %), the total AdjustShipmentSharingFactors aims at.
    /// </summary>
    private bool CheckIfShipmentsAddUpToHundredPercent()
    {
      // Uses exact decimal equality. Shipments 0.5 and 0.3 plus an address factor of 0.2 give
      // true, while three factors of 0.3333 plus nothing give false.
      return Shipments.ActiveItems.Sum(s => s.SHI_SharingFactor) + Addresses.ActiveItems.Sum(a => a.ADR_SharingFactor ?? 0) == decimal.One;
    }

    /// <summary>
    /// Update shipment sharing factors. 
    /// </summary>
    /// <param name="force100percent">
    /// True if sharing factor should be updated even if all shipments are manual edited.
    /// </param>
    public void AdjustShipmentSharingFactors(bool force100percent = false)
    {
      // Starts from 1 and subtracts the factors of manually edited shipments and all address
      // factors. The remainder is shared among the other active shipments, either by distance or
      // by their current proportions.
      decimal totalSharingFactor = decimal.One;
      decimal total = 0;
      decimal totalCalculatedDistance = 0;
      List<Shipment> shipments = new List<Shipment>();
      
      bool balanceSharingFactorsUsingDistance = _cache.Offices.GetSingle(OFF_Id)?.OFF_BalanceSharingFactorsUsingDistance ?? false;

      // Manual flags are ignored only when the call is forced and every active shipment is manual;
      // in that case all shipments are rebalanced. All returns true for an empty list, but the
      // loops then do nothing.
      bool allShipmentsManuallyEdit = force100percent && this.Shipments.ActiveItems.All(s => s.SHI_SharingFactorManualEdit);

      foreach (Shipment shipment in Shipments.ActiveItems)
      {
        if (shipment.SHI_SharingFactorManualEdit && !allShipmentsManuallyEdit)
        {
          // A manual shipment keeps its factor and reduces what is left for the others, for
          // example 1 − 0.4 = 0.6.
          totalSharingFactor -= shipment.SHI_SharingFactor;
        }
        else
        {
          shipments.Add(shipment);
          total += shipment.SHI_SharingFactor;
          totalCalculatedDistance += shipment.SHI_CalculatedDistanceKM.GetValueOrDefault();
        }
      }

      // Take away the adjusted address shipping factors before balancing
      foreach (Address address in Addresses.ActiveItems)
      {
        // If sender and receiver are of the same type (one shipment only) the sending factor never has a value
        totalSharingFactor -= (address.ADR_SharingFactor ?? 0);
      }
      
      bool firstPass = true;

      // Clamped at zero. For example, manual 0.7 plus address 0.5 gives −0.2, which becomes 0, and
      // every balanced shipment is then set to 0.
      totalSharingFactor = Math.Max(totalSharingFactor, 0);

      foreach (Shipment shipment in shipments)
      {
        // The manual-edit flag is captured here and restored after the new factor is assigned, so
        // balancing leaves each shipment's flag as it was.
        bool sharingEdit = shipment.SHI_SharingFactorManualEdit;
        if (totalSharingFactor == 0)
        {
          shipment.SHI_SharingFactor = 0;
        }
        else
        {
          if (balanceSharingFactorsUsingDistance)
          {
            // Distance mode splits in proportion to SHI_CalculatedDistanceKM. With 0.6 left and
            // distances 30 and 10, the shares are 0.45 and 0.15. A shipment with no distance gets
            // 0, and when the total distance is 0 the split is even. The list is non-empty inside
            // this loop, so dividing by its count is defined.
            if (totalCalculatedDistance == 0)
            {
              shipment.SHI_SharingFactor = totalSharingFactor / shipments.Count;
            }
            else
            {
              shipment.SHI_SharingFactor = totalSharingFactor*(shipment.SHI_CalculatedDistanceKM ?? 0)/ totalCalculatedDistance;
            }
          }
          else
          {
            if (total == 0)
            {
              // If no total set the sharing factors evenly.
              shipment.SHI_SharingFactor = totalSharingFactor/shipments.Count;
              // Only the first balanced shipment absorbs the rounding gap. For example, 1/3 in
              // decimal times 3 falls short of 1 by 0.0000000000000000000000000001, which is added
              // to the first shipment.
              if (firstPass)
              {
                // Avoid possible problems with rounding errors by adjusting the first shipment sharing factor.
                decimal payingFactorTotal = shipment.SHI_SharingFactor*shipments.Count;
                if (payingFactorTotal != totalSharingFactor)
                {
                  decimal adj = totalSharingFactor - payingFactorTotal;
                  shipment.SHI_SharingFactor += adj;
                }

                firstPass = false;
              }
            }
            else
            {
              // Rescales the current factors to the remainder. Factors 0.2 and 0.6 (total 0.8)
              // with 1 left become 0.25 and 0.75.
              shipment.SHI_SharingFactor = totalSharingFactor*(shipment.SHI_SharingFactor/total);
            }
          }
        }
        shipment.SHI_SharingFactorManualEdit = sharingEdit;
      }

      // Marks the sharing data as processed once all factors are set.
      SharingDataChanged = false;
    }

    /// <summary>
    /// Update ResourceCreditingUnits on shipments etc
    /// </summary>
    /// <returns>True when succefull. Fals otherwise</returns>
    public bool UpdateResourceCreditingUnits()
    {
      // Uses the backing _shipments collection, so every shipment is updated, not only the active
      // ones. The method always returns true.
      foreach (Shipment shipment in _shipments)
      {
        shipment.UpdateResourceCreditingUnits();
      }

      RefreshResourceCreditingUnitsLists();

      return true;
    }

    /// <summary>
    /// Fire events to removing and inserting items to the gird
    /// due to items in the list being replaced.
    /// </summary>
    internal void RefreshResourceCreditingUnitsLists()
    {
      // Raises change notices for both the full and the active crediting-unit lists so that bound
      // views reload them.
      OnPropertyChanged("ResourceCreditingUnits");
      OnPropertyChanged("ActiveResourceCreditingUnits");
    }

    /// <summary>
    /// Set the internal Web Handler for PropertyChanged when the delivery is running in WebMode
    /// </summary>
    /// <param name="handler"> The new handler </param>
    public void SetWebHandler(Web.Interfaces.IHandlePropertyChanged handler)
    {
      // Switches the delivery into web mode with WebWait set. Each call adds
      // del_PropertyChangedWeb to the event again, so calling it twice subscribes the handler
      // twice.
      this.WebPropertyChangedHandler = handler;
      this.WebMode = true;
      this.WebWait = true;
      this.PropertyChangedWeb += del_PropertyChangedWeb;
    }

    /// <summary>
    /// Modify some properties on the Delivery so automatically created deliveries can get correct data according to their current situation
    /// </summary>
    /// <param name="setPriceList"> Shall it use Office Setting PriceList or provided PriceList </param>
    /// <param name="previousOrder"> The order we create this order from, if any</param>
    /// <param name="performPendingTasks">Optional! Defaults to true.</param>
    internal void PostCreateExtraActions(bool setPriceList, Delivery previousOrder, bool performPendingTasks = true)
    {
      var office = _cache.Offices.GetSingle(OFF_Id);
      // Remembers whether the tasks were already suspended, so that only a suspension made by this
      // method is resumed below.
      bool workerTasksWasSuspended = WorkerTasksSuspended;
      Settings.NoUserQuestions = true;
      if (!workerTasksWasSuspended)
      {
        //Suspend and then later on Resume and PerformWorkerTimerTasks to avoid throwing an exception if the tasks are performed within a transaction
        SuspendWorkerTimerTasks();
      }
      // Nonzero setting ids for region and TRA_Id override the office defaults. Otherwise the
      // office values are used.
      if (_settings.REG_Id != 0)
      {
        DEL_REG_Id = _settings.REG_Id;
      }
      else
      {
        DEL_REG_Id = office.OFF_REG_Id;
      }
      if (_settings.TRA_Id != 0)
      {
        DEL_TRA_Id = _settings.TRA_Id;
      }
      else
      {
        DEL_TRA_Id = office.OFF_TRA_Id;
      }
      // When requested, takes the office price list and the default or first service and vehicle
      // types.
      if (setPriceList)
      {
        DEL_PLI_Id = office.OFF_PLI_Id;
        DEL_PST_Id = PriceListHelper.GetDefaultOrFirstServiceType();
        DEL_PVT_Id = PriceListHelper.GetDefaultOrFirstVehicleType();
      }
      // A configured service type overrides the choice above, even when setPriceList is false, but
      // only if the price list helper knows it.
      if(_settings.PST_Id != 0 && PriceListHelper.ServiceTypeExists(_settings.PST_Id))
      {
        DEL_PST_Id = _settings.PST_Id;
      }

      // Flags are re-evaluated only after the region, TRA_Id and price-list ids are set.
      UpdateValidOrderAndSimilarFlags(FlagsToCheck.All);
      DontSetManualOrderDate = false;

      // The order date comes from the previous order only when it exists and KeepOrderDate is set.
      // In every other case it is today's local date.
      if(previousOrder != null)
      {
        if(_settings.KeepOrderDate)
        {
          DEL_OrderDate = previousOrder.DEL_OrderDate;
        }
        else
        {
          DEL_OrderDate = Time.TodayLocalDate;
        }

        if(_settings.KeepSendersReferenceDate)
        {
          DEL_SenderReferenceDate = previousOrder.DEL_SenderReferenceDate;
        }

        if(_settings.CopyPreviousCustomerCodes)
        {
          // CustomerCode is retrieved from the customer by default, so needs to be explicitly set when "copying" the value from the origin order
          CustomerCode = previousOrder.CUS_CustomerCode;
          // The payer is loaded from the previous order's customer id after CustomerCode has been
          // copied across.
          LoadPayerAsSender(previousOrder.DEL_CUS_Id);
          ReferenceCustomerCode = previousOrder.CUS_CustomerCodeReference;

          // Address customer codes are copied only for the previous order's start and end
          // addresses that exist. This order's start and end addresses receive the values.
          if (previousOrder.StartAddress != null)
          {
            StartAddress.CustomerCode = previousOrder.StartAddress.CustomerCode;
          }
          if (previousOrder.EndAddress != null)
          {
            EndAddress.CustomerCode = previousOrder.EndAddress.CustomerCode;
          }
        }
      }
      else
      {
        DEL_OrderDate = Time.TodayLocalDate;
      }
      // Office auto-dispatch runs while worker tasks are still suspended.
      OfficeAutoDispatch();

      // When performPendingTasks is false and this method did the suspending, the worker tasks
      // remain suspended when it returns.
      if (performPendingTasks)
      {
        PerformWorkerTimerTasks(_globalData.USR_Id);
      }
      // NoUserQuestions is set back to false whatever its value was on entry.
      Settings.NoUserQuestions = false;
      if (!workerTasksWasSuspended && performPendingTasks)
      {
        ResumeWorkerTimerTasks();
      }
      // The price is marked as not calculated because ids and dates may have changed above.
      PriceState = PriceStates.NotCalculated;
    }

    /// <summary>
    /// Returns the id of the first item marked Default, or else the id of the first item, or 0 for
    /// an empty list. For [A id 3, B id 7 default] the result is 7.
    /// </summary>
    private static int GetDefaultOrFirst(dynamic list)
    {
      ICacheItemInterface first = null;
      foreach (dynamic o in list)
      {
        ICacheItemInterface item = (ICacheItemInterface)o;
        if (first == null)
        {
          first = item;
        }
        if (item.Default)
        {
          return item.Id;
        }
      }
      return first == null ? 0 : first.Id;
    }

    #endregion

    #region CollectionFreight

    /// <summary>
    /// Update Collection freight dimensions.
    /// </summary>
    /// <returns>True when succefull. Fals otherwise</returns>
    public bool UpdateCollectionFreightDimensions()
    {
      // A fresh helper is created for each call, and its result is returned unchanged.
      var fillCollectionFreightHelper = _collectionFreightFactory.Create();
      return fillCollectionFreightHelper.UpdateCollectionFreightDimensions(this);
    }

    /// <summary>
    /// Update Collection freight dimensions.
    /// </summary>
    /// <returns>True when succefull. Fals otherwise</returns>
    public bool UpdateCollectionFreightDimensions(Delivery childDelivery)
    {
      var fillCollectionFreightHelper = _collectionFreightFactory.Create();
      return fillCollectionFreightHelper.UpdateCollectionFreightDimensions(this, childDelivery);
    }

    /// <summary>
    /// Adds the sub-order's dimensions, recalculates weights, and records the sub-order without
    /// saving anything.
    /// </summary>
    public void AddOrderToCollectionFreight(int USR_Id, Delivery subOrder)
    {
      AddSubOrderDimensions(subOrder);
      CalculateWeights();
      _subOrdersCollectionFreight.Add(subOrder, false);
    }

    public void RemoveOrderFromCollectionFreight(int USR_Id, Delivery subOrder)
    {
      // Removes the dimensions and the recorded sub-order. Unlike the add path, weights are not
      // recalculated here.
      RemoveSubOrderDimensions(subOrder);
      _subOrdersCollectionFreight.Remove(subOrder);
    }

    /// <summary>
    /// Weights and price are refreshed before this order is saved. Sub-orders are processed only if
    /// that save succeeds, and the result reflects only this order's save.
    /// </summary>
    public bool SaveCollectionFreight(int USR_Id)
    {
      CalculateWeights();
      CalculatePrice(USR_Id);

      if (Save(USR_Id))
      {
        foreach (Delivery subOrder in _subOrdersCollectionFreight)
        {
          // Only sub-orders not yet linked to a collection-freight order are processed, so a
          // repeated save leaves already linked ones alone.
          if (subOrder.DEL_DEL_Id_CollectionFreight == 0)
          {
            subOrder.DEL_DEL_Id_CollectionFreight = DEL_Id;
            // The sub-order is tied to this order and to the terminal at this order's end address.
            // Its shipments leading up to that terminal are then removed.
            subOrder.DEL_HUB_Id_CollectionFreight = EndAddress.ADR_HUB_Id;

            // Kill preexisting shipments to terminal.
            subOrder.DeleteShipmentsBeforeTerminal(EndAddress.ADR_HUB_Id);

            // Dispatch order if the terminal of the order receiver isn't part of the route.
            bool hasTerminalOnFirstLink = subOrder.Shipments.ActiveItems.Any(x => x.AddressFrom.ADR_HUB_Id == EndAddress.ADR_HUB_Id);
            // Auto-dispatch runs only when no active shipment of the sub-order leaves from that
            // terminal.
            if (!hasTerminalOnFirstLink)
            {
              subOrder.AutoDispatch();
            }

            // Recalculate price, and save.
            subOrder.CalculateWeights();
            subOrder.CalculatePrice(USR_Id);
            // Each linked sub-order is recalculated and saved on its own. Its save result does not
            // affect the return value.
            subOrder.Save(USR_Id);
          }
        }
        return true;
      }

      return false;
    }

    #endregion

    #region Consolidation

    public void AddOrderToConsolidation(Delivery subOrder)
    {
      // Wraps a single sub-order in a list for the batch method.
      AddOrdersToConsolidation(new List<Delivery> { subOrder });
    }

    public void AddOrdersToConsolidation(List<Delivery> subOrders)
    {
      // The consolidation type for this office and DEL_OCT_Id decides which kinds of items are
      // copied from each sub-order.
      var orderConsolidationType = _cache.OrderConsolidationTypes.GetSingle(
        OFF_Id, DEL_OCT_Id);

      bool temp = Settings.ApplyActions;
      // Actions are switched off while items are copied in, and the earlier value is restored
      // after all sub-orders are processed.
      Settings.ApplyActions = false;

      foreach (var subOrder in subOrders)
      {
        // Maps each dangerous-goods DGO_Id to the package copies made from this sub-order. The map
        // is filled only when packages are copied, and it is used below to link new
        // dangerous-goods records to those copies.
        var packageGuidsPerProductId = new Dictionary<int, List<Package>>();

        if (orderConsolidationType.OCT_CopyPackages)
        {
          foreach (var package in subOrder.Packages.ActiveItems)
          {
            // Add a copy of the package for every package
            var newPackage = package.Copy(this, CopyMode.NewWithPrice);
            newPackage.PAC_PAC_Id_Combination = package.PAC_Id; // For package product quantity calculation

            if (orderConsolidationType.OCT_CopyOrdernumberToPackageId)
            {
              // When configured, the copied package's id becomes the source order number.
              newPackage.PAC_PackageId = subOrder.DEL_Id.ToString();
            }

            foreach (var packageScan in package.PackageScans)
            {
              // Each scan is copied under the new package rather than the original.
              newPackage.PackageScans.Add(packageScan.Copy(this, newPackage, CopyMode.NewWithPrice), false);
            }

            foreach (var dangerousGoods in package.DangerousGoods)
            {
              if (!packageGuidsPerProductId.TryGetValue(dangerousGoods.DGO_Id, out var packages))
              {
                packages = new List<Package>();
                packageGuidsPerProductId.Add(dangerousGoods.DGO_Id, packages);
              }
              packages.Add(newPackage);
            }

            Packages.Add(newPackage, false);
          }
        }

        // PODs
        if (orderConsolidationType.OCT_CopyPods)
        {
          foreach (var podItem in subOrder.PODs.ActiveItems)
          {
            var newPodItem = podItem.Copy(this, CopyMode.NewWithPrice);
            newPodItem.POD_POD_Id_Combination = podItem.POD_Id;
            // The description is prefixed with the source delivery id. For example, "Signed" from
            // delivery 1042 becomes "1042 Signed".
            newPodItem.POD_Descr = podItem.POD_DEL_Id + " " + newPodItem.POD_Descr;
            PODs.Add(newPodItem, false);
          }
        }

        // Add Services
        if (orderConsolidationType.OCT_CopyAddServices)
        {
          foreach (var addServiceItem in subOrder.AddServices.ActiveItems)
          {
            var newAddServiceItem = addServiceItem.Copy(this, CopyMode.NewWithPrice);
            newAddServiceItem.PAS_PAS_Id_Combination = addServiceItem.PAS_Id;
            AddServices.Add(newAddServiceItem, false);
          }
        }

        // Options
        if (orderConsolidationType.OCT_CopyOptions)
        {
          foreach (var deliveryOptionItem in subOrder.DeliveryOptions.ActiveItems)
          {
            // Options are de-duplicated by DDO_DEO_Id. An option already on this order, or copied
            // from an earlier sub-order, is not added again.
            bool alreadyExistsOnThisOrder =
              DeliveryOptions.ActiveItems.Any(deo => deo.DDO_DEO_Id == deliveryOptionItem.DDO_DEO_Id);
            if (!alreadyExistsOnThisOrder)
            {
              var newDeliveryOptionItem = deliveryOptionItem.Copy(this, CopyMode.NewWithPrice);
              newDeliveryOptionItem.DDO_DDO_Id_Combination = deliveryOptionItem.DDO_Id;
              DeliveryOptions.Add(newDeliveryOptionItem, false);
            }
          }
        }

        // PriceItems
        if (orderConsolidationType.OCT_CopyPriceItems || orderConsolidationType.OCT_CopyAddServices || orderConsolidationType.OCT_CopyOptions)
        {
          int mainPriceItemId = 0;
          Guid? mainPriceItemGuid = null;
          foreach (var priceItem in subOrder.PriceItems.ActiveItems)
          {
            // Automatic and product price items are never copied.
            if (priceItem.PIT_Automatic || priceItem.PIT_PIY_Id == PIY_PriceItemType.Product)
            {
              continue;
            }

            // && binds tighter than ||, so this is three alternatives. Postpaid items need the
            // price-item flag, add-service items need the add-service flag, and option items need
            // the option flag plus a zero PIT_DCO_Id.
            if (
              // Work around for checbox on PriceItem page without setting
              priceItem.PIT_PIY_Id == PIY_PriceItemType.Postpaid && orderConsolidationType.OCT_CopyPriceItems
              // Copy Add Service Pis
              || orderConsolidationType.OCT_CopyAddServices && priceItem.PIT_PIY_Id == PIY_PriceItemType.AddService
              // Copy Option items last
              || orderConsolidationType.OCT_CopyOptions && priceItem.PIT_PIY_Id == PIY_PriceItemType.Option && priceItem.PIT_DCO_Id == 0)
            {
              var newPriceItem = priceItem.Copy(this, CopyMode.NewWithPrice);
              newPriceItem.PIT_PIT_Id_Combination = priceItem.PIT_Id;
              // An item with no parent is a main item, and the tmpGuid of its copy is remembered.
              // A later item whose parent id equals the last main's id gets that guid. Only the
              // most recent main item is tracked, so a child must follow its main in list order.
              if (priceItem.PIT_PIT_Id == 0)
              {
                mainPriceItemId = priceItem.PIT_Id;
                mainPriceItemGuid = newPriceItem.tmpGuid;
              }
              else if (priceItem.PIT_PIT_Id == mainPriceItemId)
              {
                newPriceItem.MainPriceItemGuid = mainPriceItemGuid;
              }
              PriceItems.Add(newPriceItem, false);
            }
          }
        }

        // Notification Requests
        if (orderConsolidationType.OCT_CopyNotifications)
        {
          foreach (var notification in subOrder.NotificationRequests.ActiveItems)
          {
            // Only notifications already copied from a consolidation child count as duplicates.
            // One added directly to this order does not stop a child's copy. The flag set below
            // lets later sub-orders match against this copy.
            if (FindNotificationRequestInList(notification, NotificationRequests, true) == null)
            {
              var newNotification = notification.Copy(this, CopyMode.NewWithPrice);
              newNotification.NOR_CopiedFromConsolidationChild = true;
              NotificationRequests.Add(newNotification, false);
            }
          }
        }

        if (orderConsolidationType.OCT_CopyProducts)
        {
          // Products and Packages are separate removeable/editable units so there is no need to match quantities across them.
          foreach (var product in subOrder.DeliveryProducts)
          {
            // Every product on the sub-order must have a wrapper in this order's price list
            // helper. Otherwise adding the order fails.
            var thisOrderProduct = PriceListHelper.Products.FirstOrDefault(x => x.Product.PRO_Id == product.DPR_PRO_Id);
            if (thisOrderProduct == null)
            {
              throw new InvalidOperationException($"No product wrapper found in consolidation for PRO_Id {product.DPR_PRO_Id} while adding order {product.DPR_DEL_Id}");
            }
            
            // No point in touching non-manual quantity if packages are copied
            if (!product.DPR_QuantityManualEdit && orderConsolidationType.OCT_CopyPackages && thisOrderProduct.ManualQuantity == null)
            {
              continue;
            }

            // Adds the sub-order's quantity to the current one as a manual value. For example, 4 +
            // 3 gives a ManualQuantity of 7.
            thisOrderProduct.ManualQuantity = (thisOrderProduct.Quantity ?? 0) + product.DPR_Quantity;
          }
        }

        foreach (var subOrderDangerousGoods in subOrder.DangerousGoods)
        {
          // Matching uses Equals on non-deleted records. A match has its amounts and package
          // counts summed (for example, amounts 2 + 5 = 7), and otherwise a copy is added.
          var existingDangerousGoods = DangerousGoods.FirstOrDefault(d => d.Equals(subOrderDangerousGoods) && !d.Delete);
          DangerousGoods currentConsolidationDangerousGoods = null;
          if (existingDangerousGoods != null)
          {
            existingDangerousGoods.DGO_Amount += subOrderDangerousGoods.DGO_Amount;
            existingDangerousGoods.DGO_BqAmount += subOrderDangerousGoods.DGO_BqAmount;
            existingDangerousGoods.DGO_PackageCount = existingDangerousGoods.DGO_PackageCount + subOrderDangerousGoods.DGO_PackageCount;
            currentConsolidationDangerousGoods = existingDangerousGoods;
          }
          else
          {
            var newDangerousGoods = subOrderDangerousGoods.Copy(this, CopyMode.NewWithPrice);
            DangerousGoods.Add(newDangerousGoods, false);
            currentConsolidationDangerousGoods = newDangerousGoods;
          }

          // Links every package copied from this sub-order that carried this DGO_Id to the merged
          // or new dangerous-goods record.
          if (packageGuidsPerProductId.TryGetValue(subOrderDangerousGoods.DGO_Id, out var packages))
          {
            foreach (var package in packages)
            {
              var newPackage = _dangerousGoodsPackageFactory.Create(this, null);
              newPackage.Package = package;
              newPackage.DangerousGoods = currentConsolidationDangerousGoods;
              currentConsolidationDangerousGoods.DangerousGoodsPackages.Add(newPackage, false);
            }
          }
        }

        // A non-empty reference not already contained in this order's reference is appended,
        // separated by a comma. For example, "A1" followed by "B2" gives "A1,B2".
        if (_settings.KeepSendersRef.GetValueOrDefault()
            && !string.IsNullOrEmpty(subOrder.DEL_SenderReference)
            && !DEL_SenderReference.Contains(subOrder.DEL_SenderReference))
        {
          if (string.IsNullOrEmpty(DEL_SenderReference))
          {
            DEL_SenderReference += subOrder.DEL_SenderReference;
          }
          else
          {
            DEL_SenderReference = DEL_SenderReference + "," + subOrder.DEL_SenderReference;
          }
        }

        if (_settings.KeepReceiversRef.GetValueOrDefault()
            && !string.IsNullOrEmpty(subOrder.DEL_ReceiverReference)
            && !DEL_ReceiverReference.Contains(subOrder.DEL_ReceiverReference))
        {
          if (string.IsNullOrEmpty(DEL_ReceiverReference))
          {
            DEL_ReceiverReference += subOrder.DEL_ReceiverReference;
          }
          else
          {
            DEL_ReceiverReference = DEL_ReceiverReference + "," + subOrder.DEL_ReceiverReference;
          }
        }

        // Address info on the start and end addresses is merged the same way as the references
        // above.
        if (_settings.KeepSendersInfo.GetValueOrDefault()
            && !string.IsNullOrEmpty(subOrder.StartAddress.ADR_Info)
            && !StartAddress.ADR_Info.Contains(subOrder.StartAddress.ADR_Info))
        {
          if (string.IsNullOrEmpty(StartAddress.ADR_Info))
          {
            StartAddress.ADR_Info += subOrder.StartAddress.ADR_Info;
          }
          else
          {
            StartAddress.ADR_Info += "," + subOrder.StartAddress.ADR_Info;
          }
        }

        if (_settings.KeepReceiversInfo.GetValueOrDefault()
            && !string.IsNullOrEmpty(subOrder.EndAddress.ADR_Info)
            && !EndAddress.ADR_Info.Contains(subOrder.EndAddress.ADR_Info))
        {
          if (string.IsNullOrEmpty(EndAddress.ADR_Info))
          {
            EndAddress.ADR_Info += subOrder.EndAddress.ADR_Info;
          }
          else
          {
            EndAddress.ADR_Info += "," + subOrder.EndAddress.ADR_Info;
          }
        }

        // The sub-order takes this order's consolidation type.
        subOrder.DEL_OCT_Id = DEL_OCT_Id;
        subOrder.DEL_CombinationOrder = false; // Consolidation orders can't be combination orders

        // Dimensions are added to this order only when the type asks for summarized dimensions.
        if (orderConsolidationType.OCT_SummarizeDimensions)
        {
          AddSubOrderDimensions(subOrder);
        }

        // Records the sub-order without raising change handling, which matches the other Add calls
        // with false.
        SubOrdersConsolidation.Add(subOrder, false);
      }

      Settings.ApplyActions = temp;

      // Weights are recalculated once, after every sub-order has been merged.
      CalculateWeights();
    }

    /// <summary>
    /// Returns the first request whose address, attachment flags, group, type and report ids all
    /// equal those of nor, or null if none does. With requireCopiedFromConsolidationChild set, only
    /// requests marked as copied from a consolidation child can match.
    /// </summary>
    private static NotificationRequest FindNotificationRequestInList(
      NotificationRequest nor,
      ListBase<NotificationRequest> list,
      bool requireCopiedFromConsolidationChild)
    {
      foreach (var notificationRequest in list)
      {
        if (notificationRequest.NOR_Address == nor.NOR_Address
            && notificationRequest.NOR_AttachFreightBill == nor.NOR_AttachFreightBill
            && notificationRequest.NOR_AttachPackageLabels == nor.NOR_AttachPackageLabels)
        {
          if (!notificationRequest.NOR_CopiedFromConsolidationChild && requireCopiedFromConsolidationChild)
          {
            continue;
          }

          if (notificationRequest.NOR_NOG_Id == nor.NOR_NOG_Id
              && notificationRequest.NOR_IsAutoCustomerQueryNotification == nor.NOR_IsAutoCustomerQueryNotification
              && notificationRequest.NOR_NOT_Id == nor.NOR_NOT_Id
              && notificationRequest.NOR_REP_Id == nor.NOR_REP_Id
              && notificationRequest.NOR_REP_Id_FreightBill == nor.NOR_REP_Id_FreightBill
              && notificationRequest.NOR_REP_Id_PackageLabel == nor.NOR_REP_Id_PackageLabel)
          {
            return notificationRequest;
          }
        }
      }
      return null;
    }
    #endregion
  }
}

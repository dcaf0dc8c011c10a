/*
 * Handles the server-side work of a delivery order: invoice validity, view and shipment logging,
 * dispatch window updates, invoice and crediting status, add services, trashing and missing,
 * customer reference and project saving, freight bill numbers, and freight bill and package label
 * documents. Dispatch window updates compare the REG_Id values in _loadedREG_Ids with those the
 * shipments use now, and send the ones no longer used. UpdateInvoiceStatus writes DEL_DIS_Id,
 * which UpdateShipmentsCreditingStatus then reads, so invoice status should be worked out before
 * crediting status. Trash and Miss follow the same order: a data source call, local flags, price
 * recalculation and saving, a dispatch window update, revoking driver messages, and notifications.
 */
using AsyncAwaitBestPractices.MVVM;
using Microsoft.Maui.Graphics;
using NodaTime;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.DispatchV2.Action;
using Cyritia.Main.Order.Lists;
using Cyritia.Main.Order.Price;
using Cyritia.Main.Order.Price.PriceContainers;
using Cyritia.Main.Report;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Cyritia.Main.Order.Data;

public partial class Delivery : OrderDataItem<Model.Order.Delivery>, IDisposable
{
    [MethodAccess(ACL_AccessLevel.UpdateData)]
    public void UpdateInvoiceValidity(int PIT_Id)
    {
        // Does nothing while either id is 0, so an unsaved order neither calls the data source nor
        // throws.
        if (this.OFF_Id != 0 && this.DEL_Id != 0)
        {
            // The data source signals failure by returning false, and that is raised as
            // ErrorSavingException so callers cannot ignore it.
            if (!_orderDataStructureDataSource.UpdateInvoiceValidity(this.OFF_Id, this.DEL_Id, PIT_Id))
            {
                throw new ErrorSavingException(true, "UpdateInvoiceValidity");
            }
        }
    }

    public bool LogOrderViewing(int USR_Id, [CallerFilePath] string callerFilePath = "", [CallerLineNumber] long callerLineNumber = 0, [CallerMemberName] string callerMemberName = "")
    {
        // The caller attributes are filled in at the call site, so the context reads like "path
        // line member", for example "Orders.cs 120 Open", and records where the view was logged
        // from.
        string context = callerFilePath + " " + callerLineNumber.ToString() + " " + callerMemberName;
        return _orderDataStructureDataSource.LogDelivery(this.OFF_Id, this.DEL_Id, 0, USR_Id, false, true, context);
    }

    private bool LogShipmentSaving(int SHI_Id, int USR_Id, [CallerFilePath] string callerFilePath = "", [CallerLineNumber] long callerLineNumber = 0, [CallerMemberName] string callerMemberName = "")
    {
        // Uses the same context format as LogOrderViewing, so shipment saves can be traced to the
        // calling member.
        string context = callerFilePath + " " + callerLineNumber.ToString() + " " + callerMemberName;
        return _orderDataStructureDataSource.LogShipment(this.OFF_Id, SHI_Id, USR_Id, true, context);
    }


    public bool ReactivateOrder()
    {
        // A closed invoice blocks reactivation outright. Otherwise DEL_ValidOrder is set only
        // after the dispatch window update with reactivate=true succeeds, so a failed update
        // leaves the flag as it was.
        if (!InvoiceClosed)
        {
            if (UpdateDispatchWindow(true))
            {
                DEL_ValidOrder = true;
                return true;
            }
            else
            {
                return false;
            }
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Collects the distinct REG_Id values the shipments use now. A shipment with SHI_REG_Id 0
    /// counts as the delivery's DEL_REG_Id. Example: shipments with 5, 0 and 5, and DEL_REG_Id 7,
    /// give [5, 7].
    /// </summary>
    private List<int> GetCurrentREG_Ids()
    {
        List<int> currentREG_Ids = new List<int>();

        foreach (Shipment shipment in Shipments.ItemsClone)
        {
            int newREG_Id = shipment.SHI_REG_Id;
            if (newREG_Id == 0)
            {
                newREG_Id = this.DEL_REG_Id;
            }

            if (!currentREG_Ids.Contains(newREG_Id))
            {
                currentREG_Ids.Add(newREG_Id);
            }
        }

        return currentREG_Ids;
    }

    /// <summary>
    /// Batch variant. It builds one dispatch window parameter per delivery and one resource sync
    /// parameter per qualifying shipment, then sends each list in a single call instead of calling
    /// once per delivery.
    /// </summary>
    [MethodAccess(ACL_AccessLevel.UpdateData)]
    public bool UpdateDispatchWindow(List<Delivery> deliveries)
    {
        List<UpdateDispatchWindowDeliveriesParameters> parameters = new();
        List<UpdateShipmentsResourceSyncParameters> parametersUpdateShipmentsResourceSync = new();

        foreach (Delivery del in deliveries)
        {
            parameters.Add(new()
            {
                OFF_Id = del.OFF_Id,
                DEL_Id = del.DEL_Id,
                Reactivate = false,
                OldREG_Ids = del.GetOldREG_Ids()
            });
            foreach (Shipment shipment in del.Shipments)
            {
                // A shipment whose loaded and current SCO ids are both 0 needs no sync and is
                // skipped.
                if (shipment.LoadedSHI_SCO_Id != 0 || shipment.SHI_SCO_Id != 0)
                {
                    // A shipment with SHI_Id 0 is logged and left out of the batch. The
                    // single-delivery overload below logs it too, but still makes the call.
                    if (shipment.SHI_Id == 0)
                    {
                        _cyritiaLogger.LogError(new InvalidOperationException($"Attempt to UpdateShipmentResourceSync with SHI_Id=0. DEL_Id={del.DEL_Id}"));
                    }
                    else
                    {
                        parametersUpdateShipmentsResourceSync.Add(new()
                        {
                            OFF_Id = shipment.OFF_Id,
                            SHI_Id = shipment.SHI_Id,
                            SCO_Id_Previous = shipment.LoadedSHI_SCO_Id,
                            SCO_Id_Current = shipment.SHI_SCO_Id,
                            USR_Id = _globalData.USR_Id
                        });
                    }
                }
            }
        }

        // The sync list is sent even if this call fails. The &= that follows makes the result true
        // only when both calls succeed.
        bool result = _shipmentAction.UpdateDispatchWindowDeliveries(parameters);

        //Update Driver Login - Trip Schedule Synchronization
        result &= _orderDataStructureDataSource.UpdateShipmentsResourceSync(parametersUpdateShipmentsResourceSync);

        return result;
    }

    /// <summary>
    /// Single-delivery variant. ReactivateOrder passes reactivate=true through it. The return value
    /// reflects only the dispatch window call; the per-shipment sync calls do not change it.
    /// </summary>
    [MethodAccess(ACL_AccessLevel.UpdateData)]
    public bool UpdateDispatchWindow(bool reactivate = false)
    {
        List<int> oldREG_Ids = GetOldREG_Ids();

        bool result = _shipmentAction.UpdateDispatchWindowDelivery(this.OFF_Id, this.DEL_Id, reactivate, oldREG_Ids);

        //Update Driver Login - Trip Schedule Synchronization
        foreach (var shipment in Shipments)
        {
            // As in the batch overload, sync is needed only when the shipment had or now has an
            // SCO id.
            if (shipment.LoadedSHI_SCO_Id != 0 || shipment.SHI_SCO_Id != 0)
            {
                if (shipment.SHI_Id == 0)
                {
                    _cyritiaLogger.LogError(new InvalidOperationException($"Attempt to UpdateShipmentResourceSync with SHI_Id=0. DEL_Id={this.DEL_Id}"));
                }
                // This runs for every qualifying shipment, including one with SHI_Id 0 that was
                // just logged. It sends both the loaded and the current SCO id so the old and new
                // assignment can both be handled.
                _orderDataStructureDataSource.UpdateShipmentResourceSync(shipment.OFF_Id, shipment.SHI_Id, shipment.LoadedSHI_SCO_Id, shipment.SHI_SCO_Id, _globalData.USR_Id);
            }
        }

        return result;
    }

    /// <summary>
    /// Returns the loaded REG_Ids that no shipment uses any more, without duplicates. Example:
    /// loaded [5, 7, 9] and current [5, 7] give [9]. Both dispatch window overloads send this list
    /// as the old REG_Ids.
    /// </summary>
    private List<int> GetOldREG_Ids()
    {
        List<int> oldREG_Ids = new List<int>();

        List<int> currentREG_Ids = GetCurrentREG_Ids();

        foreach (int loadedREG_Id in _loadedREG_Ids)
        {
            if (!currentREG_Ids.Contains(loadedREG_Id))
            {
                if (!oldREG_Ids.Contains(loadedREG_Id))
                {
                    oldREG_Ids.Add(loadedREG_Id);
                }
            }
        }

        return oldREG_Ids;
    }

    // Service item pricing, invoice status and credit status
    #region Invoice and credit status

    public void UpdateInvoiceStatus()
    {
        // Nothing is recalculated while _isLoading is set, so DEL_DIS_Id keeps the loaded value.
        if (_isLoading)
        {
            return;
        }

        // Lock manual invoice statuses
        switch (DEL_DIS_Id)
        {
            // InvoiceCompleted and Trashed are final. The method returns before touching either
            // DEL_DIS_Id or the add service statuses.
            case DIS_DeliveryInvoiceStatus.InvoiceCompleted:
            case DIS_DeliveryInvoiceStatus.Trashed:
                return;
            default:
                break;
        }

        bool allShipmentsInvoicedInstead = CheckAllShipmentsInvoicedInstead();

        // The order is not invoiced to the customer when it is flagged so, or when every shipment
        // is invoiced through a consignment. It then becomes NotInvoiced, unless a price item
        // still has to be credited, which gives ContractorInvoice.
        if (DEL_NotToBeInvoiced || allShipmentsInvoicedInstead)
        {
            if (DEL_NotToBeCredited || CheckPriceItemsToBeCredited() == false)
            {
                DEL_DIS_Id = DIS_DeliveryInvoiceStatus.NotInvoiced;
            }
            else
            {
                DEL_DIS_Id = DIS_DeliveryInvoiceStatus.ContractorInvoice;
            }
        }
        else
        {
            // With service item pricing, the status comes from the price items, and a
            // ContractorInvoice result drops to NotInvoiced when the order is not to be credited.
            // Without it, the status is always CustomerInvoice.
            if (ServiceItemPricing)
            {
                // DEL_LOGIC.UpdateInvoiceStatus: If not InvoiceManualEdit it comes from ServiceItemList_Changed and CheckPriceItemsInvoiceStatus has been done by _model.PriceItems.LoadPriceItems
                DIS_DeliveryInvoiceStatus PID_DIS_Id = CheckPriceItemsInvoiceStatus();
                if (DEL_NotToBeCredited && PID_DIS_Id == DIS_DeliveryInvoiceStatus.ContractorInvoice)
                {
                    DEL_DIS_Id = DIS_DeliveryInvoiceStatus.NotInvoiced;
                }
                else
                {
                    DEL_DIS_Id = PID_DIS_Id;
                }
            }
            else
            {
                DEL_DIS_Id = DIS_DeliveryInvoiceStatus.CustomerInvoice;
            }
        }

        // Set status to all addservices which are not Trashed or InvoiceCompleted.
        // This lock manual ajustments from balance order
        foreach (AddService add in AddServices.ActiveItems)
        {
            // Each active add service takes the new DEL_DIS_Id, except those already
            // InvoiceCompleted or Trashed, which keep their status.
            switch (add.PAS_DIS_Id)
            {
                case DIS_DeliveryInvoiceStatus.InvoiceCompleted:
                case DIS_DeliveryInvoiceStatus.Trashed:
                    continue;
                default:
                    add.PAS_DIS_Id = DEL_DIS_Id;
                    break;
            }
        }
    }

    /// <summary>
    /// True only when every active shipment points to a consignment whose information is loaded,
    /// whose type has CNT_InvoiceInstead, whose customer equals DEL_CUS_Id, and whose status is
    /// CustomerInvoice or InvoiceCompleted. The first shipment that fails any check stops the loop
    /// with false. With no active shipments the loop never runs, and the result stays true.
    /// </summary>
    private bool CheckAllShipmentsInvoicedInstead()
    {
        bool allShipmentsInvoicedInstead = true;
        foreach (Shipment shipment in GetActiveShipments())
        {
            int DEL_Id_Consignment = shipment.SHI_DEL_Id_StatisticsConsignment;
            // The statistics consignment id takes precedence. SHI_DEL_Id_Consignment is used only
            // when that id is 0.
            if (DEL_Id_Consignment == 0)
            {
                DEL_Id_Consignment = shipment.SHI_DEL_Id_Consignment;
            }

            if (DEL_Id_Consignment != 0)
            {
                ConsignmentInformation ci;
                if (ConsignmentInformations.TryGetValue(DEL_Id_Consignment, out ci))
                {
                    if (ci.ConsignmentType.CNT_InvoiceInstead)
                    {
                        if (ci.CUS_Id == DEL_CUS_Id)
                        {
                            if (ci.DIS_Id != DIS_DeliveryInvoiceStatus.CustomerInvoice && ci.DIS_Id != DIS_DeliveryInvoiceStatus.InvoiceCompleted)
                            {
                                allShipmentsInvoicedInstead = false;
                                break;
                            }
                        }
                        else
                        {
                            allShipmentsInvoicedInstead = false;
                            break;
                        }
                    }
                    else
                    {
                        allShipmentsInvoicedInstead = false;
                        break;
                    }
                }
                else
                {
                    // A consignment id with no loaded information is logged and treated as not
                    // invoiced instead, which makes the whole result false.
                    _cyritiaLogger.LogWarning($"ConsignmentInformations did not contain data for DEL_Id_Consignment={DEL_Id_Consignment} in order {DEL_Id}.");
                    allShipmentsInvoicedInstead = false;
                    break;
                }
            }
            else
            {
                allShipmentsInvoicedInstead = false;
                break;
            }
        }
        return allShipmentsInvoicedInstead;
    }

    /// <summary>
    /// Scans the active price items that are not surcharges. The first CustomerInvoice returns at
    /// once; otherwise ContractorInvoice outranks NotInvoiced whatever their order. Example:
    /// [NotInvoiced, ContractorInvoice] gives ContractorInvoice, and [ContractorInvoice,
    /// CustomerInvoice] gives CustomerInvoice. Items with any other status are ignored.
    /// </summary>
    private DIS_DeliveryInvoiceStatus CheckPriceItemsInvoiceStatus()
    {
        DIS_DeliveryInvoiceStatus? PID_DIS_Id = null;
        foreach (var item in this.PriceItems.ActiveItems.Where(p => p.PIT_PIY_Id != PIY_PriceItemType.Surcharge).ToList())
        {
            switch (item.PIT_DIS_Id)
            {
                case DIS_DeliveryInvoiceStatus.NotInvoiced: // Zero priceitem, create empty balance order if no other priceitems
                    // NotInvoiced is taken only while nothing has been found, so it never
                    // overwrites an earlier ContractorInvoice.
                    if (PID_DIS_Id == null)
                    {
                        PID_DIS_Id = DIS_DeliveryInvoiceStatus.NotInvoiced;
                    }
                    break;
                case DIS_DeliveryInvoiceStatus.CustomerInvoice: // Customer invoice
                    return DIS_DeliveryInvoiceStatus.CustomerInvoice;
                case DIS_DeliveryInvoiceStatus.ContractorInvoice: // Only customer 0 priceitem
                    PID_DIS_Id = DIS_DeliveryInvoiceStatus.ContractorInvoice; // Continue searching for Customer
                    break;
            }
        }

        if (PID_DIS_Id != null)
        {
            return PID_DIS_Id.Value;
        }
        else
        {
            // Also reached when the only items are surcharges or items with unlisted statuses.
            return DIS_DeliveryInvoiceStatus.CustomerInvoice; // All charges are surcharges. Make sure they are calculated.
        }
    }

    /// <summary>
    /// Only active non-surcharge items with a nonzero PIT_PCC_Id and NoResource true count. A
    /// ToBeCredited item ends the scan with true. An expense with DoNotCredit sets false, but
    /// scanning continues, so a later ToBeCredited still wins. With no counted item the ?? gives
    /// true. Example: [expense DoNotCredit] gives false, and an empty list gives true.
    /// </summary>
    private bool CheckPriceItemsToBeCredited()
    {
        bool? needCreditCost = null;
        foreach (PriceItem item in PriceItems.ActiveItems.Where(p => p.PIT_PIY_Id != PIY_PriceItemType.Surcharge).ToList())
        {
            if (item.PIT_PCC_Id != 0)
            {
                if (item.NoResource == true)
                {
                    if (item.PIT_PIY_Id == PIY_PriceItemType.Expense && item.PIT_RCS_Id == (int)Cyritia.Main.Model.Tables.RCS_ResourceCreditingStatus.DoNotCredit)
                    {
                        needCreditCost = false;
                    }
                    if (item.PIT_RCS_Id == (int)Cyritia.Main.Model.Tables.RCS_ResourceCreditingStatus.ToBeCredited)
                    {
                        needCreditCost = true;
                        break;
                    }
                }
            }
        }

        return needCreditCost ?? true;
    }

    /// <summary>
    /// Works out whether the delivery is creditable, then applies that to the resource crediting
    /// units that belong to neither an add service nor a price item. It reads DEL_DIS_Id, so
    /// UpdateInvoiceStatus has to run first for the result to be current.
    /// </summary>
    public void UpdateShipmentsCreditingStatus()
    {
        bool deliveryCreditable;
        PriceItem priceItem = null;

        // NotInvoiced or DEL_NotToBeCredited rules out crediting. A manual price makes the
        // delivery creditable whatever the price items say. Otherwise CheckPriceItemsToBeCredited
        // decides.
        if (DEL_DIS_Id == DIS_DeliveryInvoiceStatus.NotInvoiced || DEL_NotToBeCredited)
        {
            deliveryCreditable = false;
        }
        else if (DEL_ManualPrice != null)
        {
            deliveryCreditable = true;
        }
        else
        {
            deliveryCreditable = CheckPriceItemsToBeCredited();
        }

        foreach (ResourceCreditingUnit resourceCredittingUnit in ResourceCreditingUnits)
        {
            if (resourceCredittingUnit.AddService == null && resourceCredittingUnit.PriceItem == null)
            {
                bool creditable = deliveryCreditable;

                if (resourceCredittingUnit.Shipment != null)
                {
                    // A shipment's own flag can only narrow creditability, never widen it.
                    creditable = creditable && resourceCredittingUnit.Shipment.SHI_NotToBeCredited == false;
                }

                Cyritia.Main.Model.Tables.RCS_ResourceCreditingStatus resourceCreditingStatus = (Cyritia.Main.Model.Tables.RCS_ResourceCreditingStatus)resourceCredittingUnit.RCU_RCS_Id;

                switch (resourceCreditingStatus)
                {
                    // All three statuses are reset to ToBeCredited or DoNotCredit from the current
                    // creditability, so NotToBeCreditedFileOnly does not survive a pass.
                    case Cyritia.Main.Model.Tables.RCS_ResourceCreditingStatus.DoNotCredit:
                    case Cyritia.Main.Model.Tables.RCS_ResourceCreditingStatus.ToBeCredited:
                    case Cyritia.Main.Model.Tables.RCS_ResourceCreditingStatus.NotToBeCreditedFileOnly:
                        // Keep inner setting because shipment can be added. Order could be in other setting
                        if (creditable)
                        {
                            resourceCredittingUnit.RCU_RCS_Id = (int)Cyritia.Main.Model.Tables.RCS_ResourceCreditingStatus.ToBeCredited;
                        }
                        else
                        {
                            resourceCredittingUnit.RCU_RCS_Id = (int)Cyritia.Main.Model.Tables.RCS_ResourceCreditingStatus.DoNotCredit;
                        }
                        break;
                    // ForcedCreditable is never promoted. It drops to DoNotCredit only when the
                    // order is not creditable and there is no automatic cost price item, or that
                    // item's contractor invoice was not manually edited. Any other status is left
                    // untouched.
                    case Cyritia.Main.Model.Tables.RCS_ResourceCreditingStatus.ForcedCreditable:
                        priceItem = resourceCredittingUnit.GetAutomaticCostPriceItem();
                        if (priceItem == null || !priceItem.PIT_ContractorInvoiceManualEdit)
                        {
                            if (!creditable)
                            {
                                resourceCredittingUnit.RCU_RCS_Id = (int)Cyritia.Main.Model.Tables.RCS_ResourceCreditingStatus.DoNotCredit;
                            }
                        }
                        break;
                }
            }
        }
    }

    #endregion

    // Addservices
    #region Add services

    public bool CreateAddAndSaveNewAddService(Shipment shi, int PAT_Id, int USR_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id, decimal PAS_Quantity, string PAS_Descr)
    {
        // The add service is added to AddServices before it is saved, so it stays in the
        // collection even when SaveAddServiceObject returns false.
        AddService pas = CreateAddServiceObject(shi, PAT_Id, USR_Id, OFF_Id_Resource, EMP_Id, VHC_Id, SCO_Id, PAS_Quantity, PAS_Descr);
        AddServices.Add(pas, false);
        return SaveAddServiceObject(pas);
    }

    public AddService CreateAddServiceObject(Shipment shi, int PAT_Id, SystemUser.SystemUserType systemUser, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id, decimal PAS_Quantity, string PAS_Descr)
    {
        // Turns the system user type into a USR_Id for this office, then delegates to the int
        // overload.
        int USR_Id = _systemUser.GetSystemUser(this.OFF_Id, systemUser);
        return CreateAddServiceObject(shi, PAT_Id, USR_Id, OFF_Id_Resource, EMP_Id, VHC_Id, SCO_Id, PAS_Quantity, PAS_Descr);
    }

    public AddService CreateAddServiceObject(Shipment shi, int PAT_Id, int USR_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id, decimal PAS_Quantity, string PAS_Descr)
    {
        // Builds the object in memory only, with nothing saved here. A null shipment gives
        // PAS_SHI_Id 0, and Delivery is linked back to this order.
        AddService pas = _dataAddServiceFactory.Create(this, null);
        pas.OFF_Id = OFF_Id;
        pas.PAS_DEL_Id = DEL_Id;
        pas.PAS_SHI_Id = shi?.SHI_Id ?? 0;
        pas.PAS_PAT_Id = PAT_Id;
        pas.PAS_USR_Id = USR_Id;
        pas.PAS_Quantity = PAS_Quantity;
        pas.PAS_Descr = PAS_Descr;
        pas.Shipment = shi;
        pas.SetInitialResource(OFF_Id_Resource, EMP_Id, VHC_Id, SCO_Id);
        pas.Delivery = this;

        return pas;
    }

    public bool SaveAddServiceObject(AddService pas, bool noDispatchWindowUpdate = false)
    {
        // Steps run in this order: add service price, resource prices, save, save prices, replace
        // this add service's rows in _deliveryPrice, recalculate income and cost, notify, then
        // optionally update the dispatch window. Any false return stops the chain, but steps
        // already saved stay saved.
        Price.CustomerPrice priceCalculation = _customerPriceFactory.Create();

        // The price calculation runs as the user who created the add service, not the current
        // global user.
        priceCalculation.USR_Id = pas.PAS_USR_Id;

        if (!priceCalculation.CalculateAddServicePrice(pas))
        {
            return false;
        }

        foreach (ResourceCreditingUnit resourceCreditingUnit in pas.ResourceCreditingUnits)
        {
            resourceCreditingUnit.CalculateResourcePrice();
        }

        if (!pas.Save())
        {
            return false;
        }

        if (!pas.Price.SavePrices(this.OFF_Id, this.DEL_Id))
        {
            return false;
        }

        // Removing the rows with this PAS_Id before adding them again keeps a re-saved add service
        // from having its prices counted twice.
        _deliveryPrice.RemovePrices(p => p.PRI_PAS_Id == pas.PAS_Id);

        _deliveryPrice.AddPrices(pas.Price.GetPrices());

        CalculateIncomeAndCost();
        
        SaveLookupValuesAndNotify();

        // Callers that update the dispatch window themselves can pass true to skip this extra
        // call.
        if (!noDispatchWindowUpdate)
        {
            _shipmentAction.UpdateDispatchWindowDelivery(pas.OFF_Id, pas.PAS_DEL_Id, false);
        }

        return true;
    }

    public bool UpdateAddServiceObject(AddService pas)
    {
        // The result of Update is not checked, so this method always returns true.
        pas.Update();

        _shipmentAction.UpdateDispatchWindowDelivery(pas.OFF_Id, pas.PAS_DEL_Id, false);

        return true;
    }

    #endregion

    // Trash and missed
    #region Trash and missed

    public bool Trash(SystemUser.SystemUserType systemUser, int EDT_Id, bool applyFee)
    {
        // System-user variant. It passes DEL_Id_Combination 0, so the order is not trashed as part
        // of a combination.
        int USR_Id = _systemUser.GetSystemUser(this.OFF_Id, systemUser);
        return Trash(USR_Id, 0, EDT_Id, applyFee);
    }

    public bool Trash(int USR_Id, int DEL_Id_Combination, int EDT_Id, bool applyFee)
    {
        //Invoice completed/proposal or balance order invoice created
        if (InvoiceClosed || BillNo != "" || ConsignmentInvoicedCredited)
        {
            // An order with a closed invoice, a bill number, or an invoiced or credited
            // consignment is refused before anything is written.
            return false;
        }

        if (DEL_CombinationOrder)
        {
            // Fills SubOrdersConsolidation, which the check here and the detach loop below both
            // depend on.
            LoadSubOrdersConsolidation();
            // Already invoice or credit order
            if (SubOrdersConsolidationInvoicedCredited())
            {
                return false;
            }
        }

        // Do database stuff
        if (!_trashDataSource.TrashDelivery(this.OFF_Id, this.DEL_Id, DEL_Id_Combination, USR_Id, EDT_Id, applyFee))
        {
            // The database trash comes first. If it fails, no local state has been changed yet.
            return false;
        }
        // With applyFee, DEL_DIS_Id is not set to Trashed here.
        if (!applyFee)
        {
            DEL_DIS_Id = DIS_DeliveryInvoiceStatus.Trashed;
        }

        foreach (Delivery del in SubOrdersConsolidation)
        {
            // Sub orders that are already trashed are left as they are. The rest are detached from
            // this order.
            if (!del.DEL_Trashed)
            {
                del.RemoveSubOrderConsolidation(USR_Id);
            }
        }

        // A consignment order (DEL_CNT_Id > 0) releases every shipment consigned to it.
        if (DEL_CNT_Id > 0)
        {
            _shipmentAction.RemoveAllFromConsignment(this.OFF_Id, this.DEL_Id, USR_Id);
        }

        // Each shipment consigned here loses its consignment id, and its own delivery's invoice
        // status is worked out again and saved. That status depends on the consignment through
        // CheckAllShipmentsInvoicedInstead.
        foreach (Shipment consShi in this.ConsignedShipments)
        {
            consShi.SHI_DEL_Id_Consignment = 0;
            
            consShi.Delivery.UpdateInvoiceStatus();
            _shipmentAction.UpdateDeliveryInvoiceStatus(this.OFF_Id, consShi.SHI_DEL_Id, consShi.Delivery.DEL_DIS_Id);
        }

        // This order's own shipments are also taken out of any consignment that holds them.
        foreach (Shipment shipment in Shipments)
        {
            if (shipment.SHI_DEL_Id_Consignment != 0)
            {
                _shipmentAction.RemoveFromConsignment(this.OFF_Id, shipment.SHI_Id, USR_Id, false);
            }
        }

        // Set before the price is recalculated and saved below.
        DEL_Trashed = true;

        // Update the delivery price
        if (!CalculatePrice(USR_Id))
        {
            return false;
        }
        if (!DeliveryPrice.SavePrices(this.OFF_Id, this.DEL_Id))
        {
            return false;
        }

        // The dispatch window result is ignored, so the trash still counts as successful.
        UpdateDispatchWindow();

        _driverMessageAction.RevokeDeliveryShipments(OFF_Id, DEL_Id);

        HandleNotifications();

        UpdateConsignmentsForShipments(USR_Id);
        
        // Cleared only at the very end. Any earlier false return leaves DataChanged as it was.
        DataChanged = false;

        return true;
    }

    public bool Miss(int USR_Id, decimal? MissedFactor)
    {
        //Invoice completed/proposal
        if (InvoiceClosed)
        {
            return false;
        }

        // Unlike Trash, consignment removal happens before the data source call, so it takes
        // effect even when MissDelivery then fails.
        if (DEL_CNT_Id > 0)
        {
            _shipmentAction.RemoveAllFromConsignment(this.OFF_Id, this.DEL_Id, USR_Id);
        }

        if (!_trashDataSource.MissDelivery(this.OFF_Id, this.DEL_Id, USR_Id, MissedFactor))
        {
            return false;
        }

        DEL_Missed = true;
        DEL_MissedFactor = MissedFactor;

        //If the delivery has been trashed prior to being set as missed,
        //don't reinvoice, reservice or recredit
        if (DEL_Trashed)
        {
            // The missed flags are still set locally, but a trashed order skips recrediting,
            // repricing and the dispatch window update.
            return true;
        }

        foreach (Shipment shipment in Shipments)
        {
            // Copies the shipment's resource onto its crediting units before their prices are
            // invalidated.
            shipment.PropagateResourceToCreditUnits();

            // Set all resourceCredittingUnits to not valid, to force creation of 
            // new ResourceCreditingUnitPrices with changed prices for missed orders
            foreach (ResourceCreditingUnit ressourceCredittingUnit in shipment.ResourceCreditingUnits)
            {
                // Each unit is saved right away with its price marked invalid, so the
                // recalculation below has to build new unit prices.
                ressourceCredittingUnit.RCU_HasValidPrice = false;
                ressourceCredittingUnit.Save();
            }
        }

        //Update the deliveryprice
        if (!CalculatePrice(USR_Id) || !DeliveryPrice.SavePrices(this.OFF_Id, this.DEL_Id))
        {
            // The || short-circuits, so SavePrices is not tried when CalculatePrice fails.
            return false;
        }

        UpdateDispatchWindow();

        _driverMessageAction.RevokeDeliveryShipments(OFF_Id, DEL_Id);

        HandleNotifications();

        return true;
    }

    #endregion

    #region OLD CODE

    [MethodAccess(ACL_AccessLevel.UpdateData)]
    public void SaveCustomerReference()
    {
        try
        {
            // An empty name clears the reference id and saves nothing.
            if (CustomerReferenceName == null || CustomerReferenceName == "")
            {
                DEL_CRE_Id = 0; // Reset, to make sure no old references are used
                return;
            }

            // Only a name without an id is sent, and the data source returns the CRE_Id for it. An
            // existing id is kept without calling the server.
            if (DEL_CRE_Id == 0)
            {
                // If an entry is specified, but the ID is 0, then check for existence before saving.
                DataSet retVal = _orderDataStructureDataSource.SaveCustomerReference(OFF_Id, DEL_CUS_Id, CustomerReferenceName);
                // An empty result set raises here and is handled by the catch, which resets the
                // id.
                _model.DEL_CRE_Id = (int)retVal.Tables[0].Rows[0]["CRE_Id"];

                if (DEL_CRE_Id != 0)
                {
                    // The shared cache is refreshed only when an id came back.
                    _cache.CustomerReferences.TriggerGlobalCacheRefresh(OFF_Id, DEL_CRE_Id, DEL_CUS_Id, false);
                }
            }
        }
        catch (Exception ex)
        {
            _cyritiaLogger.LogError(ex);
            // Any failure leaves the order without a customer reference rather than with a partial
            // one.
            DEL_CRE_Id = 0;
        }
    }

    [MethodAccess(ACL_AccessLevel.UpdateData)]
    private void SaveCustomerProject()
    {
        try
        {
            // Same pattern as SaveCustomerReference: an empty name clears DEL_CPR_Id.
            if (CPR_Name == null || CPR_Name == "")
            {
                DEL_CPR_Id = 0; // Reset, to make sure no old references are used
                return;
            }

            // A new project is saved with the start address fields, so StartAddress must not be
            // null here. A null address raises and ends up in the catch.
            if (DEL_CPR_Id == 0)
            {
                // If an entry is specified, but the ID is 0, then check for existence before saving.
                DataSet retVal = _orderDataStructureDataSource.SaveCustomerProject(OFF_Id, DEL_CUS_Id, CPR_Name,
                    StartAddress.ADR_COU_Id, StartAddress.ADR_Company, StartAddress.ADR_AddrLine1,
                    StartAddress.ADR_AddrLine2, StartAddress.ADR_AddrLine3, StartAddress.ADR_Street,
                    StartAddress.ADR_StreetNo, StartAddress.ADR_ZipCode, StartAddress.ADR_City,
                    StartAddress.ADR_State, StartAddress.ADR_EntreCode, StartAddress.ADR_Phone, StartAddress.ADR_Fax);
                DEL_CPR_Id = (int)retVal.Tables[0].Rows[0]["CPR_Id"];

                if (DEL_CPR_Id != 0)
                {
                    _cache.CustomerProjects.TriggerGlobalCacheRefresh(this.OFF_Id, DEL_CPR_Id, DEL_CUS_Id);
                }
            }
        }
        catch (Exception ex)
        {
            _cyritiaLogger.LogError(ex);
            // Any failure resets DEL_CPR_Id to 0.
            DEL_CPR_Id = 0;
        }
    }

    [MethodAccess(ACL_AccessLevel.UpdateData)]
    private void SaveCustomerProjectNumber()
    {
        try
        {
            // An empty project number does nothing. Otherwise the number is saved for the customer
            // and the current DEL_CPR_Id.
            if (!String.IsNullOrEmpty(DEL_ProjectNumber))
            {
                DataSet retVal = _orderDataStructureDataSource.SaveCustomerProjectNumber(this.OFF_Id, DEL_CUS_Id, DEL_CPR_Id, DEL_ProjectNumber);
                int? tmpCPN_Id = Util.CheckForNullableInteger(retVal.Tables[0].Rows[0]["CPN_Id"]);
                bool tmpNew = Convert.ToBoolean(retVal.Tables[0].Rows[0]["New"]);
                // The cache is refreshed only when the server reports a new row with a non-null
                // CPN_Id.
                if (tmpNew && tmpCPN_Id != null)
                {
                    _cache.ProjectNumbers.TriggerGlobalCacheRefresh(this.OFF_Id, tmpCPN_Id.Value, DEL_CUS_Id);
                }
            }
        }
        catch (Exception ex)
        {
            // Errors are only logged. No id is reset here, unlike the two methods above.
            _cyritiaLogger.LogError(ex);
        }
    }

    public void AssignFreightBillNumber()
    {
        // Default call: PCA_Id 0, and an existing freight bill number is kept.
        AssignFreightBillNumber(0, false);
    }

    internal void AssignFreightBillNumber(int PCA_Id, bool forceAssignment)
    {
        // A new number is fetched only when forced, or when DEL_FreightBill is null, empty or
        // whitespace.
        if (forceAssignment || String.IsNullOrWhiteSpace(DEL_FreightBill))
        {
            DEL_FreightBill = _orderDataStructureDataSource.GetFreightBillNumber(this.OFF_Id, DEL_CUS_Id, DEL_PST_Id, PCA_Id);
        }
    }

    public byte[] GetFreightBillPdfByteArray(int REP_Id)
    {
        // REP_Id 0 selects the default freight bill report.
        if (REP_Id == 0)
        {
            REP_Id = REP_Id_FreightBill;
        }

        // Returns null when the order is unsaved, no report id is available, or report creation
        // fails.
        if (DEL_Id != 0 && REP_Id != 0)
        {
            Report.Report report = _reportReportFactory.Create();

            if (report.CreateReport(OFF_Id, REP_Id, this, true))
            {
                // The cached report setting decides whether the PDF is produced in reduced size.
                bool reducePdfFileSize = _cache.Reports.GetSingle(OFF_Id, REP_Id, true).REP_ReducePdfFileSize;

                CreatePdfReport createPdfReport = _createPdfReportFactory.Create(report, reducePdfFileSize);

                return createPdfReport.GetPDFReport();
            }
        }

        return null;
    }

    public byte[] GetFreightBillTiffByteArray(int REP_Id)
    {
        // The PDF may be null. It is handed to the converter unchanged.
        byte[] pdfByteArray = GetFreightBillPdfByteArray(REP_Id);

        ImageToPDFConverter imageToPDFConverter = _imageToPDFConverterFactory.Create();

        return imageToPDFConverter.ConvertPdfToTiff(pdfByteArray);
    }

    public byte[] GetFreightBillImageByteArray(int REP_Id, ImageFormat imageFormat)
    {
        // Only the first page of the PDF is turned into an image.
        byte[] pdfByteArray = GetFreightBillPdfByteArray(REP_Id);

        ImageToPDFConverter imageToPDFConverter = _imageToPDFConverterFactory.Create();
     
        return imageToPDFConverter.ConvertFirstPageOfPdfToImage(pdfByteArray, imageFormat);
    }

    public byte[] GetPackageLabelPdfByteArray(int REP_Id)
    {
        Report.Report report = null;

        // REP_Id 0 selects the default package label report. The rest mirrors the freight bill PDF
        // method.
        if (REP_Id == 0)
        {
            REP_Id = REP_Id_PackageLabel;
        }

        if (DEL_Id != 0 && REP_Id != 0)
        {
            report = _reportReportFactory.Create();

            if (report.CreateReport(OFF_Id, REP_Id, this, true))
            {
                bool reducePdfFileSize = _cache.Reports.GetSingle(OFF_Id, REP_Id, true).REP_ReducePdfFileSize;

                CreatePdfReport createPdfReport = _createPdfReportFactory.Create(report, reducePdfFileSize);

                return createPdfReport.GetPDFReport();
            }
        }

        return null;
    }

    public byte[] GetPackageLabelTiffByteArray(int REP_Id)
    {
        // Same null behaviour as the freight bill TIFF conversion.
        byte[] pdfByteArray = GetPackageLabelPdfByteArray(REP_Id);

        ImageToPDFConverter imageToPDFConverter = _imageToPDFConverterFactory.Create();

        return imageToPDFConverter.ConvertPdfToTiff(pdfByteArray);
    }

    public byte[] GetPackageLabelImageByteArray(int REP_Id, ImageFormat imageFormat)
    {
        byte[] pdfByteArray = GetPackageLabelPdfByteArray(REP_Id);

        ImageToPDFConverter imageToPDFConverter = _imageToPDFConverterFactory.Create();

        return imageToPDFConverter.ConvertFirstPageOfPdfToImage(pdfByteArray, imageFormat);
    }

    public bool CheckExternalIdExists(int EDT_Id, string CUS_Guid, int DuplicateUpdateDays)
    {
        // Without an external id there is nothing to match, so false is returned with no query.
        if (!String.IsNullOrEmpty(_model.DEL_ExternalId))
        {
            return _orderDataStructureDataSource.CheckExternalIdExists(OFF_Id, EDT_Id, _model.DEL_ExternalId, _model.DEL_ExternalSubId, CUS_Guid, DuplicateUpdateDays);
        }

        return false;
    }

    public bool CheckFreightBillExists(int CUS_Id, int DEL_Id, string freightBill, int EDT_DuplicateUpdateDays, bool OnlyCheckOtherDEL_Ids = false)
    {
        // A null or empty freight bill returns false without asking the data source.
        if (freightBill != null && freightBill != "")
        {
            return _orderDataStructureDataSource.CheckFreightBillExists(this.OFF_Id, CUS_Id, DEL_Id, freightBill, EDT_DuplicateUpdateDays, OnlyCheckOtherDEL_Ids);
        }

        return false;
    }

    /// <summary>Connect the unknown attachments from the employee to a order and/or a shipment.</summary>
    public void ConnectUnknownAttachments()
    {
        // Works on this order's OFF_Id and DEL_Id only.
        _orderDataStructureDataSource.ConnectUnknownAttachments(this.OFF_Id, this.DEL_Id);
    }
    #endregion
}

/*
 * Saves a delivery order and the records that hang off it. Save prepares the in-memory order
 * (packages, addresses, schedule, shipments, price items, damages, PODs), writes the whole model
 * in one SaveOrder call, swaps in the returned model and reloads from it. It then refreshes
 * consignment and lookup data and sends notifications, with worker timer tasks suspended for the
 * whole run. UpdateOrder writes an already saved order through separate update calls instead, and
 * throws ErrorSavingException at the first failed write. Both paths end in HandlePostSaveActions,
 * which consumes the PostSaveActionsExpected flags set before the write.
 */
using Newtonsoft.Json;
using NodaTime;
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Message.Server.Library;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Model.Orders;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Model.Web;
using Cyritia.Main.Utility;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Data;
using System.Diagnostics;
using System.Linq;

namespace Cyritia.Main.Order.Data
{

    [ClassAccess(Main.Model.Tables.AOB_AccessObject.Delivery)]
    public partial class Delivery : OrderDataItem<Model.Order.Delivery>, IDisposable
    {
        /// <summary>
        /// Returns true only when every step completes; returns false when SaveOrder gives back
        /// null or when any step throws. Most parameters pass straight to SaveOrder.
        /// noConsignmentUpdate skips the consignment refresh after the write, and callerHashCode is
        /// handed to HandlePostSaveActions.
        /// </summary>
        [MethodAccess(ACL_AccessLevel.Write)]
        private bool Save(int USR_Id, bool savePrices, bool? validateNewOrder, int EDT_Id, int DCT_Id, bool clearValidation, bool noConsignmentUpdate, bool reply, string messageType, Guid? PartnerGuid_EdiImport, string callingSource, bool failIfNewerChangeExists = false, int? callerHashCode = null)
        {
            // starttimeAll is reported once, as the level 5 total at the end. starttime is passed
            // by ref to each level 6 step entry.
            long starttimeAll = Stopwatch.GetTimestamp();

            long starttime = Stopwatch.GetTimestamp();
            if (Util.TimeOutputDebugLevelActive(5))
                Util.AddTimeOutputDebug(5, "Save");

            // Records whether worker tasks were already suspended, so the finally block resumes
            // them only if this call suspended them. A caller that suspended them itself keeps
            // them suspended.
            bool wasSnoozed = WorkerTasksSuspended;
            SuspendWorkerTimerTasks(true);
            try
            {
                Util.AddTimeOutputDebug(ref starttime, 6, "Save.SuspendWorkerTimerTasks");

                // Stays true for the whole pipeline and is cleared in finally on every exit path,
                // including early returns and exceptions.
                _isSaving = true;

                CheckSaveAsConsignment();
                Util.AddTimeOutputDebug(ref starttime, 6, "Save.CheckSaveAsConsignment");

                SaveCustomerProject();
                Util.AddTimeOutputDebug(ref starttime, 6, "Save.SaveCustomerProject");

                SaveCustomerProjectNumber();
                Util.AddTimeOutputDebug(ref starttime, 6, "Save.SaveCustomerProjectNumber");

                SaveCustomerReference();
                Util.AddTimeOutputDebug(ref starttime, 6, "Save.SaveCustomerReference");

                // May create or split packages; weights are recalculated only when one of those
                // steps reports a change.
                HandlePackages();

                Util.AddTimeOutputDebug(ref starttime, 6, "Save.HandlePackages");

                CheckHideUntilScanned();

                Util.AddTimeOutputDebug(ref starttime, 6, "Save.CheckHideUntilScanned");

                // Just in case no number have been assigned yet and the setting AutoFreightBillNumber is activated.
                if (_settings.AutoFreightBillNumber && string.IsNullOrWhiteSpace(DEL_FreightBill) && !DEL_ScheduledTemplate)
                {
                    // Runs before the DEL_WebTemplate check further down, so a web template not
                    // yet flagged as scheduled can still get a freight bill number here.
                    AssignFreightBillNumber();
                    Util.AddTimeOutputDebug(ref starttime, 6, "Save.AssignFreightBillNumber");
                }

                // Check and save addresses if created through web order page
                if (_settings.SaveNewAddressesOnSave && !string.IsNullOrWhiteSpace(StartAddress.CustomerCode) && StartAddress.ADR_HUB_Id == 0)
                {
                    // The bool result is ignored here: a failed customer code check skips storing
                    // that address but does not stop the order save.
                    SaveAddressCustomer(StartAddress);
                    Util.AddTimeOutputDebug(ref starttime, 6, "Save.SaveAddressCustomer");
                }

                if (_settings.SaveNewAddressesOnSave && !string.IsNullOrWhiteSpace(EndAddress.CustomerCode) && EndAddress.ADR_HUB_Id == 0)
                {
                    SaveAddressCustomer(EndAddress);
                    Util.AddTimeOutputDebug(ref starttime, 6, "Save.SaveAddressCustomer");
                }

                // Saves the schedule before the order so that DEL_OSC_Id carries the schedule's
                // OSC_Id in the model that SaveOrder writes.
                if (ObjectSchedule != null && ObjectSchedule.DataChanged)
                {
                    ObjectSchedule.Save();
                    DEL_OSC_Id = ObjectSchedule.OSC_Id;
                }

                // Set before SaveOrder so the template flag is written with the order.
                if (DEL_WebTemplate)
                {
                    DEL_ScheduledTemplate = true;
                }

                // Shipments with DLC_Id 0 get their resource crediting units updated, and new
                // shipments (SHI_Id 0) get a status before they are written.
                foreach (var shi in Shipments)
                {
                    if (shi.DLC_Id == 0)
                    {
                        shi.UpdateResourceCreditingUnits(false);
                        Util.AddTimeOutputDebug(ref starttime, 6, "Save.Shipment.UpdateResourceCreditingUnits");
                    }

                    if (shi.SHI_Id == 0)
                    {
                        shi.SetStatus();
                        Util.AddTimeOutputDebug(ref starttime, 6, "Save.Shipment.SetStatus");
                    }
                }

                UpdateModelListsFromViewModels();

                Util.AddTimeOutputDebug(ref starttime, 6, "Save.UpdateModelListsFromViewModels");

                // Only damages whose model is marked for saving are flagged, so
                // HandlePostSaveActions runs their post-save actions once the write has succeeded.
                foreach (Damage dmg in Damages.Where(x => x.Model.SaveAction == Main.Model.ModelBase.SaveActions.Save))
                    dmg.PostSaveActionsExpected = true;

                StoreShipmentsToTerminalNotify();
                Util.AddTimeOutputDebug(ref starttime, 6, "Save.StoreShipmentsToTerminalNotify");

                // Must run before the price item loop below, so new automatic items already carry
                // their database PIT_Id when they are given save actions.
                EnsureAutomaticPriceItemsAreUpdatedFromDB();
                Util.AddTimeOutputDebug(ref starttime, 6, "Save.EnsureAutomaticPriceItemsAreUpdatedFromDB");

                // Items belonging to a sub-order are forced to Nothing and skip the other rules.
                // Items with PIT_PCC_Id 0 are forced to Save. Items with NoResource that are not
                // of type Credit also mark their resource crediting unit for saving.
                foreach (PriceItem pac in PriceItems)
                {
                    if (pac.BelongsToSubOrder)
                    {
                        // Do not allow manual changes on resources that are part of a customproject
                        pac.Model.SaveAction = Main.Model.ModelBase.SaveActions.Nothing;
                        continue;
                    }

                    if (pac.PIT_PCC_Id == 0)
                        pac.Model.SaveAction = Main.Model.ModelBase.SaveActions.Save;

                    if (pac.NoResource && pac.PIT_PIY_Id != PIY_PriceItemType.Credit)
                    {
                        pac.ResourceCreditingUnit.Model.SaveAction = Main.Model.ModelBase.SaveActions.Save;
                    }
                }

                PrepareQueryRepliesForSave();
                Util.AddTimeOutputDebug(ref starttime, 6, "Save.PrepareQueryRepliesForSave");

                // Only new PODs (POD_Id 0) that are marked for saving are flagged, so their
                // post-save actions run after the write.
                foreach (POD pod in PODs.Where(x => x.POD_Id == 0 && x.Model.SaveAction == Main.Model.ModelBase.SaveActions.Save))
                    pod.PostSaveActionsExpected = true;

                // Writes the whole model in one call. A null result means the save failed; Save
                // then returns false and the finally block still restores state.
                var result = _orderDataStructureDataSource.SaveOrder(Model, USR_Id, validateNewOrder, DCT_Id,
                    clearValidation,
                    messageType, EDT_Id, reply, PartnerGuid_EdiImport, savePrices, failIfNewerChangeExists , callingSource);

                Util.AddTimeOutputDebug(ref starttime, 6, "Save.SaveOrder");

                if (result == null)
                    return false;

                // From here on, _model is the saved copy returned by the data source, so the later
                // steps work on saved ids and values.
                _model = result;

                if (!noConsignmentUpdate)
                {
                    UpdateConsignmentsForShipments(USR_Id);
                    Util.AddTimeOutputDebug(ref starttime, 6, "Save.UpdateConsignmentsForShipments");
                }

                // Writes emission estimates only for consigned shipments whose consignment is this
                // delivery. The flag is then cleared so the next save does not write them again.
                if (_consignedShipmentEmissionsChanged)
                {
                    foreach (Shipment consignedShipment in ConsignedShipments.Where(shi => shi.SHI_DEL_Id_Consignment == DEL_Id))
                    {
                        _orderDataStructureDataSource.SaveConsolidatedShipmentEmissionValue(consignedShipment.OFF_Id, consignedShipment.SHI_Id, consignedShipment.SHI_CalculatedEmissionEstimate);
                    }
                    _consignedShipmentEmissionsChanged = false;
                }


                _orderDataStructureDataSource.RefreshShipmentLocked(OFF_Id, DEL_Id); 
                Util.AddTimeOutputDebug(ref starttime, 6, "Save.UpdateConsignmentsForShipments");

                // Update SHI_Ids on new, un-saved shipments for statuslogs to be saved (automatic time updates)
                foreach (var shi in Shipments.Where(s => s.SHI_Id == 0))
                {
                    // New shipments are matched to their saved copies by IdentityId. A shipment
                    // with no match keeps SHI_Id 0.
                    var savedShipment = result.Shipments.FirstOrDefault(s => s.IdentityId == shi.Model.IdentityId);
                    shi.SHI_Id = savedShipment?.SHI_Id ?? 0;
                }

                UpdateDispatchWindow();
                Util.AddTimeOutputDebug(ref starttime, 6, "Save.UpdateDispatchWindow");

                SaveConsignedShipmentsLookup();
                Util.AddTimeOutputDebug(ref starttime, 6, "Save.SaveConsignedShipmentsLookup");

                // With the TargetCostAsActualCost office attribute, this delivery's lookup price
                // is flagged for refresh using DEL_Id from the saved model, so a new delivery is
                // flagged under its new id.
                if (_cache.RoutingAttributesCache.ContainsOfficeAttribute(OFF_Id, "TargetCostAsActualCost"))
                {
                    _orderDataStructureDataSource.SetDeliveryLookupPriceRefreshNeeded(OFF_Id, _model.DEL_Id);
                }

                // Rebuilds the page data from the saved model. The price baseline and
                // notifications below rely on this reloaded state.
                LoadWithExtraTasks(_model);

                Util.AddTimeOutputDebug(ref starttime, 6, "Save.LoadWithExtraTasks");

                // Stores the reloaded standard price without kickback as the baseline for later
                // comparisons.
                LoadedDeliveryPrice = DeliveryPrice.DeliveryPriceWithoutKickBack_Standard;

                HandleNotifications();
                Util.AddTimeOutputDebug(ref starttime, 6, "Save.HandleNotifications");

                SendTerminalNotifications();
                Util.AddTimeOutputDebug(ref starttime, 6, "Save.SendTerminalNotifications");

                SendSubcontractorAlertNotifications();
                Util.AddTimeOutputDebug(ref starttime, 6, "Save.SendSubcontractorAlertNotifications");

                // Runs after the reload, once the deferred POD, query reply and damage actions
                // have ids to work with.
                HandlePostSaveActions(USR_Id, callerHashCode);
                Util.AddTimeOutputDebug(ref starttime, 6, "Save.HandlePostSaveActions");

                LogEmailOrderTrainingDataIfAny();
                Util.AddTimeOutputDebug(ref starttime, 6, "Save.LogEmailOrderTrainingDataIfAny");


                Util.AddTimeOutputDebug(ref starttimeAll, 5, "Save (total)");
                return true;
            }

            catch (Exception ex)
            {
                // Any exception from any step is logged and reported as false instead of being
                // rethrown.
                _cyritiaLogger.LogError(ex, "");
                return false;
            }

            finally
            {
                // Runs on every exit path. It clears the saving flag and resumes worker tasks only
                // when this call suspended them.
                _isSaving = false;
                if (!wasSnoozed)
                {
                    ResumeWorkerTimerTasks();
                }

            }



        }
        /// <summary>
        /// Id of the AI training entry (ATD_Id) the e-mail order import built this delivery from;
        /// null for any other delivery.
        /// </summary>
        public int? FAQ_ATD_Id { get; set; }

        /// <summary>
        /// After the first save of a delivery built from an analysed e-mail, sends the saved order
        /// to the training entry as its end result. A failure is only logged.
        /// </summary>
        private void LogEmailOrderTrainingDataIfAny()
        {
            // Extracts the id when it is set; otherwise no training data is sent.
            if (FAQ_ATD_Id is not int ATD_Id)
            {
                return;
            }
            // Cleared before sending, so only the first successful save after the id is set
            // reports the order.
            FAQ_ATD_Id = null;
            // The update is not awaited, so Save does not wait for it. The continuation runs only
            // when the task faults, and it only logs the exception.
            _logicClient.UpdateTrainingDataEndResultAsync(ATD_Id, _globalData.WSE_Id.ToString(), JsonConvert.SerializeObject(Model))
                .ContinueWith(t => _cyritiaLogger.LogError(t.Exception, ""), TaskContinuationOptions.OnlyOnFaulted);
        }
        /// <summary>
        /// Copies the current income, cost and resource value figures of this delivery's resource
        /// crediting units and shipments into plain lookup records. It sends them under OFF_Id and
        /// DEL_Id, and for a consignment it also sends the figures of the shipments consigned to
        /// it.
        /// </summary>
        public void SaveLookupValuesAndNotify()
        {
            // Save the lookupvalues in the database
            var rcuLookupValues = ResourceCreditingUnits
                .Select(r => new ResourceCreditingUnitLookupValues
                {
                    RCU_Id = r.RCU_Id,
                    RCU_Income = r.RCU_Income,
                    RCU_IndirectIncome = r.RCU_IndirectIncome,
                    RCU_Cost = r.RCU_Cost,
                    RCU_IndirectCost = r.RCU_IndirectCost,
                    RCU_CostFuelExtra = r.RCU_CostFuelExtra,
                    RCU_CostCurrencyExtra = r.RCU_CostCurrencyExtra,
                    RCU_ResourceValue = r.RCU_ResourceValue,
                    RCU_ResourceValueFuelExtra = r.RCU_ResourceValueFuelExtra,
                    RCU_ResourceValueCurrencyExtra = r.RCU_ResourceValueCurrencyExtra,
                    RCU_HasValidPrice = r.RCU_HasValidPrice
                })
                .ToList();

            var shipmentLookupValues = Shipments
                .Select(s => new ShipmentLookupValues
                {
                    SHI_Id = s.SHI_Id,
                    SHI_Income = s.SHI_Income,
                    SHI_IndirectIncome = s.SHI_IndirectIncome,
                    SHI_InternalIndirectIncome = s.SHI_InternalIndirectIncome,
                    SHI_Cost = s.SHI_Cost,
                    SHI_IndirectCost = s.SHI_IndirectCost,
                    SHI_InternalIndirectCost = s.SHI_InternalIndirectCost,
                    SHI_ResourceValue = s.SHI_ResourceValue,
                    SHI_InternalIndirectResourceValue = s.SHI_InternalIndirectResourceValue
                })
                .ToList();

            // One call carries both lists; the data source receives the whole set for this
            // delivery at once.
            _shipmentAction.SaveLookupValuesAndNotify(
              OFF_Id,
              DEL_Id,
              rcuLookupValues,
              shipmentLookupValues);

            // Save calls SaveConsignedShipmentsLookup without this check; that method returns
            // early itself when there are no consigned shipments.
            if (IsConsignment)
            {
                SaveConsignedShipmentsLookup();
            }
        }

        /// <summary>
        /// Gathers each consigned shipment and the resource crediting units under it. It sends them
        /// with 0 in place of a delivery id, because the shipments can belong to different
        /// deliveries, as the SHI_DEL_Id grouping below shows.
        /// </summary>
        public void SaveConsignedShipmentsLookup()
        {
            // Null or empty means there is nothing to send, and no refresh flags are set either.
            if (ConsignedShipments == null || !ConsignedShipments.Any())
            {
                return;
            }

            var shipmentLookupValues = new List<ShipmentLookupValues>();
            var rcuLookupValues = new List<ResourceCreditingUnitLookupValues>();

            foreach (var shipment in ConsignedShipments)
            {
                shipmentLookupValues.Add(new ShipmentLookupValues
                {
                    SHI_Id = shipment.SHI_Id,
                    SHI_Income = shipment.SHI_Income,
                    SHI_IndirectIncome = shipment.SHI_IndirectIncome,
                    SHI_InternalIndirectIncome = shipment.SHI_InternalIndirectIncome,
                    SHI_Cost = shipment.SHI_Cost,
                    SHI_IndirectCost = shipment.SHI_IndirectCost,
                    SHI_InternalIndirectCost = shipment.SHI_InternalIndirectCost,
                    SHI_ResourceValue = shipment.SHI_ResourceValue,
                    SHI_InternalIndirectResourceValue = shipment.SHI_InternalIndirectResourceValue
                });

                // The resource crediting units of every consigned shipment are flattened into one
                // list sent with the shipments.
                rcuLookupValues.AddRange(
                    shipment.ResourceCreditingUnits.Select(rcu => new ResourceCreditingUnitLookupValues
                    {
                        RCU_Id = rcu.RCU_Id,
                        RCU_Income = rcu.RCU_Income,
                        RCU_IndirectIncome = rcu.RCU_IndirectIncome,
                        RCU_Cost = rcu.RCU_Cost,
                        RCU_IndirectCost = rcu.RCU_IndirectCost,
                        RCU_CostFuelExtra = rcu.RCU_CostFuelExtra,
                        RCU_CostCurrencyExtra = rcu.RCU_CostCurrencyExtra,
                        RCU_ResourceValue = rcu.RCU_ResourceValue,
                        RCU_ResourceValueFuelExtra = rcu.RCU_ResourceValueFuelExtra,
                        RCU_ResourceValueCurrencyExtra = rcu.RCU_ResourceValueCurrencyExtra,
                        RCU_HasValidPrice = rcu.RCU_HasValidPrice
                    })
                );
            }

            _shipmentAction.SaveLookupValuesAndNotify(
                OFF_Id,
                0,
                rcuLookupValues,
                shipmentLookupValues
            );

            if (_cache.RoutingAttributesCache.ContainsOfficeAttribute(OFF_Id, "TargetCostAsActualCost"))
            {
                // Each owning delivery is flagged once. For example, consigned shipments from
                // deliveries 10, 10 and 12 lead to two calls, for 10 and 12.
                ConsignedShipments.Select(shi => shi.SHI_DEL_Id).Distinct().ToList().ForEach(delId => _orderDataStructureDataSource.SetDeliveryLookupPriceRefreshNeeded(OFF_Id, delId));
            }
        }

        /// <summary>
        /// Each step uses non-short-circuit |=, so every enabled step runs even after an earlier
        /// one reported a change. Weights are recalculated once if any step created packages or
        /// weight.
        /// </summary>
        private void HandlePackages()
        {
            bool createdPackagesOrWeight = false;

            // This one if order is created from an order
            if (_settings.AutoCreatePackages)
            {
                createdPackagesOrWeight |= CreatePackages();
            }

            // This one if packages were deleted in an incorrect way in the web order page
            if (WebMode && Office.OFF_SplitPackages)
            {
                createdPackagesOrWeight |= SplitAllPackages();
            }

            // Sets the PACKAGE-property of those packages that are missing them and splits those packages that are
            // compounds containing identical packages and identical weights
            if (_settings.AutoPackageIds)
            {
                createdPackagesOrWeight |= UpdatePackageIdsAndSplit();
            }

            if (createdPackagesOrWeight)
            {
                CalculateWeights();
            }
        }

        /// <summary>
        /// The trimmed customer code is checked against the address's customer first. When the
        /// check fails, nothing is saved and false is returned.
        /// </summary>
        private bool SaveAddressCustomer(Address adr)
        {
            bool result = _addressDataSource.CheckCustomerCode(OFF_Id, adr.ADR_CUS_Id, adr.CustomerCode.Trim());
            if (!result)
                return false;

            return adr.SaveCustomer(null);
        }

        /// <summary>
        /// Runs the actions deferred by the PostSaveActionsExpected flags, applies the status
        /// changes for unconsigned and directly dispatched shipments, and then tells this office's
        /// listeners that the delivery was modified.
        /// </summary>
        private void HandlePostSaveActions(int USR_Id, int? callerHashCode)
        {
            // Iterates over a list copy, so the loop works on a snapshot even if an action changes
            // the POD collection.
            foreach (POD pod in PODs.Where(p => p.PostSaveActionsExpected).ToList())
                pod.PerformPostSaveActions(USR_Id);

            // Only the first active query reply with the flag set is processed; the break ends the
            // loop there.
            foreach (QueryReply qr in QueryReplies.ActiveItems)
            {
                if (qr.PostSaveActionsExpected)
                {
                    qr.PerformPostSaveActions();
                    break;
                }
            }

            foreach (Damage damage in Damages.ActiveItems)
            {
                if (damage.PostSaveActionsExpected)
                {
                    damage.PerformPostSaveActions();
                }
            }

            // changing status to unconsign
            foreach (Shipment shi in Shipments.ActiveItems)
            {
                // Writes the shipment's current SHI_STS_Id with zeros in all five resource id
                // slots, then clears the flag so a later call does not repeat it.
                if (shi.ResetStatusAndResourceDueToUnconsign)
                {
                    _shipmentAction.Update(shi.OFF_Id, shi.SHI_Id, shi.SHI_STS_Id, 0, 0, 0, 0, 0, shi.SHI_ROU_OFF_Id, shi.SHI_ROU_Id, USR_Id, false, null, false);
                    shi.ResetStatusAndResourceDueToUnconsign = false;
                }
                // Applies only when a primary or secondary resource is set and the shipment is not
                // credited. It writes status 0 together with the shipment's resource ids.
                if (shi.ReadyForDirectDispatch)
                {
                    // changing status to read for dispatch + resourses picked from street (from saved unconsign shipment)
                    if (shi.Resource != null || shi.SecondaryResource != null)
                    {
                        if (!shi.Credited)
                        {
                            _shipmentAction.Update(shi.OFF_Id, shi.SHI_Id, 0, shi.SHI_OFF_Id_Resource, shi.SHI_EMP_Id, shi.SHI_VHC_Id, shi.SHI_WSE_Id, shi.SHI_SCO_Id, shi.SHI_ROU_OFF_Id, shi.SHI_ROU_Id, USR_Id, true, null, false);
                        }
                    }
                }
            }

            // The user name comes from the current user's EmployeeName. Failing that, it comes
            // from the cached application user when USR_Id is above 0. Otherwise it stays empty.
            string username = string.Empty;

            if (!string.IsNullOrWhiteSpace(_globalData.CurrentUser?.EmployeeName))
            {
                username = _globalData.CurrentUser.EmployeeName;
            }
            else if (_globalData.USR_Id > 0)
            {
                username = _cache.ApplicationUsers.GetSingle(_globalData.OFF_Id_Default, _globalData.USR_Id)?.Name ?? string.Empty;
            }

            List<IOffice> offices = _cache.Offices.GetAll();

            // The message is addressed by the OFF_Guid of this delivery's office, found in the
            // cached office list.
            string sendTo = offices.FirstOrDefault(o => o.OFF_Id == OFF_Id).OFF_Guid.ToString();

            // OrderPageHashCode is this instance's own hash code, sent with the Modify operation
            // and DEL_Id.
            _messageServer.Send(sendTo, Cyritia.Main.Message.Server.Library.MessageType.OrderInUseOrModifiedByUser, new Model.Orders.OrderInUseOrModified()
            {
                TimeStamp = Time.CyritiaToUniversalTime(Time.Now),
                Username = username,
                OrderPageHashCode = GetHashCode(),
                Operation = Main.Model.Orders.Operation.Modify,
                Id = DEL_Id
            });
        }

        /// <summary>
        /// Attachments flagged for deletion are removed from the database and skipped. New ones
        /// (DEA_Id 0) are bound to this office and delivery before Save, and existing ones keep
        /// their ids.
        /// </summary>
        private void InnerSaveAttachments()
        {
            foreach (var doc in Attachments)
            {
                if (doc.Delete)
                {
                    doc.DeleteFromDB();
                    continue;
                }

                if (doc.DEA_Id == 0)
                {
                    doc.OFF_Id = OFF_Id;
                    doc.DEA_DEL_Id = DEL_Id;
                }
                doc.Save();
            }
        }
        /// <summary>
        /// Deleted items are removed and nothing else happens. Otherwise the item is bound to this
        /// office and delivery, keeps an existing PIT_USR_Id, and takes the id that Save returns.
        /// </summary>
        private void InnerSavePriceItem(PriceItem pit, int USR_Id)
        {
            if (pit.Delete)
            {
                pit.DeleteFromDB();
                return;
            }
            pit.OFF_Id = OFF_Id;
            pit.PIT_DEL_Id = DEL_Id;
            if(pit.PIT_USR_Id == 0)
            {
                pit.PIT_USR_Id = USR_Id;
            }
            pit.PIT_Id = pit.Save();
        }

        /// <summary>
        /// Automatic price items are recreated on load with PIT_Id 0. Here they take the PIT_Id of
        /// the stored automatic item with the same PIT_RCU_Id. For example, a stored item with
        /// PIT_Id 57 and PIT_RCU_Id 9 gives 57 to the new automatic item with PIT_RCU_Id 9.
        /// </summary>
        private void EnsureAutomaticPriceItemsAreUpdatedFromDB()
        {
            // When there is no active automatic item, the database is not queried at all.
            if (!PriceItems.ActiveItems.Any(p => p.PIT_Automatic))
                return;

            // Gather price items created in the database, identified by RCU_Id as automatic price items are re-created on saving
            var automaticPriceItemsFromDB = new Dictionary<int, Model.Order.PriceItem>();
            var ds = _orderDataStructureDataSource.GetOrderPriceItems(OFF_Id, DEL_Id);
            if (!Util.DataSetEmpty(ds))
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    var tmpPriceItem = new Model.Order.PriceItem();
                    tmpPriceItem.Load(row);
                    // Rows with PIT_RCU_Id 0 cannot be matched and are skipped. TryAdd keeps the
                    // first row for each PIT_RCU_Id.
                    if (tmpPriceItem.PIT_RCU_Id != 0 && tmpPriceItem.PIT_Automatic)
                        automaticPriceItemsFromDB.TryAdd(tmpPriceItem.PIT_RCU_Id, tmpPriceItem);
                }
            }

            // Update the PIT_Id in newly created automatic price items (from ListToObjectsInitialize) with the PIT_Id of price items found in the database, identified by RCU_Id 
            foreach (PriceItem tmpPriceItem in PriceItems.ActiveItems.Where(p => p.PIT_Automatic && p.PIT_Id == 0))
            {
                if (automaticPriceItemsFromDB.TryGetValue(tmpPriceItem.PIT_RCU_Id, out var item))
                {
                    tmpPriceItem.PIT_Id = item.PIT_Id;
                }
            }
        }
        /// <summary>
        /// A new notifier is created for each call and given the delivery's current DEL_STS_Id.
        /// </summary>
        private void HandleNotifications()
        {
            var notifier = _statusNotificationFactory.Create();
            notifier.HandleNotifications(OFF_Id, DEL_Id, DEL_STS_Id);
        }

        /// <summary>
        /// Updates an existing order part by part: delivery fields, damages, shipments, addresses,
        /// crediting units, attachments, services, packages, PODs and price items. A failed write
        /// throws ErrorSavingException, which is not caught here. It ends with the same post-save,
        /// income, lookup, consignment and dispatch window steps as Save.
        /// </summary>
        [MethodAccess(ACL_AccessLevel.Write)]
        public bool UpdateOrder(int USR_Id, int? callerHashCode = null, bool forceUpdatePackage = false)
        {
            // These track the last saved main price item (its id and its PIT_PCC_Id) so that the
            // child items after it can be linked to it.
            int lastPITParentId = 0;
            int tmpPitId = 0;
            int lastPITRcuParentId = 0;

            if (!_orderDataStructureDataSource.UpdateDelivery(OFF_Id, DEL_Id, USR_Id, DEL_TRA_Id, DEL_TFR_Id, DEL_ProjectNumber,
                DEL_GoodsType, DEL_Text, DEL_ExtraText, DEL_SenderInstruction, DEL_ExternalMessage, DEL_FreightBill, DEL_SenderReference, DEL_ReceiverReference,
                DEL_ExtraId1, DEL_ExtraId2, DEL_ExtraId3, DEL_ExtraId4, DEL_ExtraId5, DEL_ValidOrder, DEL_ReadyForInvoicing, DEL_NotToBeCredited, DEL_ExcludeFromTimeFailure,
                DEL_HideUntilScanned, DEL_TimeFailureComment, DEL_IncludeInStatistics))
            {
                throw new ErrorSavingException(true, "UpdateDelivery");
            }

            // Every damage is saved, whether or not it changed.
            foreach (var dmg in Damages)
            {
                dmg.Save();
            }

            foreach (var shi in Shipments)
            {
                if (shi.DataChanged)
                {
                    if (!_orderDataStructureDataSource.UpdateShipment(shi.OFF_Id, shi.SHI_Id, USR_Id,
                        shi.SHI_DEL_Id_Consignment, shi.SHI_DEL_Id_StatisticsConsignment,
                        shi.SHI_OFF_Id_Resource,
                        shi.SHI_EMP_Id, shi.SHI_VHC_Id, shi.SHI_WSE_Id, shi.SHI_SCO_Id, shi.SHI_PST_Id_ResourcePricing, shi.SHI_ManualPrice, shi.SHI_SharingFactor, shi.SHI_SharingFactorManualEdit, shi.SHI_ValidOrder, shi.SHI_NotToBeCredited, shi.SHI_NoFuelExtra, shi.SHI_NoCurrencyExtra, shi.SHI_DoNotAutoConsign, shi.SHI_MainShipment, shi.SHI_MainShipmentDeductionShare, shi.SHI_ShipmentDate))
                    {

                        throw new ErrorSavingException(true, "UpdateShipment");
                    }
                }

                // Prices are saved only when the first price has PRI_Id 0, that is, when it has
                // not been stored yet.
                foreach (var rcu in shi.ResourceCreditingUnits)
                {
                    if (rcu.ResourcePrice.PriceObjectCount > 0 && rcu.ResourcePrice.Prices[0].PRI_Id == 0)
                        rcu.ResourcePrice.SavePrices(OFF_Id, DEL_Id);
                }
            }

            foreach (var adr in Addresses)
            {
                if (adr.DataChanged)
                {
                    if (!_orderDataStructureDataSource.UpdateAddress(adr.OFF_Id, adr.ADR_Id, adr.ADR_Info, adr.ADR_SharingFactor, adr.ADR_ManualResourcePrice, adr.ADR_ManualEdit))
                    {
                        throw new ErrorSavingException(true, "UpdateAddress");
                    }
                }

                foreach (var rcu in adr.ResourceCreditingUnits)
                {
                    // Same rule as for shipments: the address's crediting unit prices are saved
                    // only while the first price has no PRI_Id.
                    if (rcu.ResourcePrice.PriceObjectCount > 0 && rcu.ResourcePrice.Prices[0].PRI_Id == 0)
                        rcu.ResourcePrice.SavePrices(OFF_Id, DEL_Id);
                }
            }

            foreach (var rcu in ResourceCreditingUnits)
            {
                // Changed units are written unless their original status was ManualByUser or
                // ManualByUserFixedResource. Units whose original status was
                // ManualByUserFixedResourceAndPartner are written even when unchanged.
                if ((rcu.DataChanged && rcu.RCU_RCS_Id_Original != (int)RCS_ResourceCreditingStatus.ManualByUser && rcu.RCU_RCS_Id_Original != (int)RCS_ResourceCreditingStatus.ManualByUserFixedResource) || rcu.RCU_RCS_Id_Original == (int)RCS_ResourceCreditingStatus.ManualByUserFixedResourceAndPartner)
                {
                    if (!_orderDataStructureDataSource.UpdateResourceCreditingUnit(rcu.OFF_Id, rcu.RCU_Id, rcu.RCU_RCS_Id,
                        rcu.RCU_OFF_Id_Resource, rcu.RCU_EMP_Id, rcu.RCU_SCO_Id, rcu.RCU_VHC_Id, rcu.RCU_WSE_Id, rcu.RCU_CreditPart, rcu.RCU_ManualEditResource, rcu.RCU_ManualEditCreditPart))
                    {
                        throw new ErrorSavingException(true, "UpdateResourceCreditingUnit");
                    }
                }
            }

            InnerSaveAttachments();

            foreach (var pac in AddServices)
            {
                if (pac.DataChanged)
                {
                    pac.Update();
                }
            }

            /**** Save packages ****/
            if (forceUpdatePackage || _cache.Offices.GetSingle(OFF_Id).OFF_AllowPackageChangeInvoiceClosed)
            {
                // This loop runs only when forced by the caller or when the office allows package
                // changes after the invoice is closed.
                foreach (var pac in Packages)
                {
                    if (pac.Delete)
                    {
                        pac.DeleteFromDB();
                        continue;
                    }
                    pac.OFF_Id = OFF_Id;
                    pac.PAC_DEL_Id = DEL_Id;
                    pac.Save();
                }
            }

            foreach (var pod in PODs)
            {
                if (pod.DataChanged)
                {
                    // New PODs are flagged before SaveWithoutActions, so their actions run later
                    // in HandlePostSaveActions.
                    if (pod.POD_Id == 0)
                    {
                        pod.PostSaveActionsExpected = true;
                    }
                    pod.POD_DEL_Id = DEL_Id;
                    pod.SaveWithoutActions(USR_Id);
                }
            }

            for (int i = 0; i < PriceItems.Count; i++)
            {
                var pit = PriceItems[i];

                // For closed or saved-price items, only the copy mode is updated, and only when
                // SBI_BillNo is an empty string. Each price takes the item's PIT_RPC_Id, or the
                // PCC_RPC_Id of its price collection calculation when the item's mode is NoCopy.
                if (pit.InvoiceClosed || pit.UseSavedPrice)
                {
                    if (pit.SBI_BillNo == "")
                    {
                        _orderDataStructureDataSource.UpdatePriceItem(pit.OFF_Id, pit.PIT_Id, (int)pit.PIT_RPC_Id, pit.PIT_RPS_Id);
                        foreach (var pri in pit.Price.GetPrices())
                        {
                            if (pit.PIT_RPC_Id != RPC_ResourcePriceCopyMode.NoCopy)
                            {
                                pri.PRI_RPC_Id = pit.PIT_RPC_Id;
                            }
                            else
                            {
                                pri.PRI_RPC_Id = _cache.PriceCollectionCalculations.GetSingle(pit.OFF_Id, pit.PIT_PCC_Id).PCC_RPC_Id;
                            }
                            _orderDataStructureDataSource.UpdatePrice(pri.OFF_Id, pri.PRI_Id, (int)pri.PRI_RPC_Id);
                        }
                    }
                    continue;
                }

                // An item with PIT_PCC_Id 0 is never saved; it is deleted if it already has a
                // PIT_Id.
                if (pit.PIT_PCC_Id == 0)
                {
                    if (pit.PIT_Id != 0)
                        pit.DeleteFromDB();
                }
                else if (pit.Delete)
                {
                    pit.DeleteFromDB();
                }
                else if (!pit.UseSavedPrice)
                {
                    pit.OFF_Id = OFF_Id;
                    pit.PIT_DEL_Id = DEL_Id;

                    if (pit.PIT_USR_Id == 0)
                    {
                        pit.PIT_USR_Id = USR_Id;
                    }

                    // Children must follow their main item in list order. For example, a main item
                    // with PIT_PCC_Id 40 saved as 500 makes the next item with PIT_PCC_Id_MainItem
                    // 40 and PIT_PIT_Id 0 take PIT_PIT_Id 500. An item already pointing at 500
                    // gets its PIT_PCC_Id_MainItem set to 40.
                    if (lastPITParentId != 0 && pit.PIT_PCC_Id_MainItem != 0)
                    {
                        if (pit.PIT_PIT_Id == 0 && pit.PIT_PCC_Id_MainItem == lastPITRcuParentId)
                        {
                            pit.PIT_PIT_Id = lastPITParentId;
                        }
                        else if (pit.PIT_PIT_Id == lastPITParentId)
                        {
                            pit.PIT_PCC_Id_MainItem = lastPITRcuParentId;
                        }
                    }

                    if (pit.PIT_PCC_Id_MainItem == 0)
                    {
                        lastPITParentId = pit.Save();
                        lastPITRcuParentId = pit.PIT_PCC_Id;
                    }
                    else
                    {
                        tmpPitId = pit.Save();
                    }

                    // Each price gets the item's PIT_Id before SavePrices, so the stored prices
                    // point at this item.
                    foreach (var pri in pit.Price.GetPrices())
                    {
                        pri.PRI_PIT_Id = pit.PIT_Id;
                    }

                    // Prices are skipped when saved prices were loaded. A failed SavePrices throws
                    // with false as its first argument, unlike the other failures here.
                    if (!pit.Price.SavedPricesLoaded && !pit.Price.SavePrices(OFF_Id, DEL_Id))
                    {
                        throw new ErrorSavingException(false, "UpdateOrder pit.Price.SavePrices");
                    }
                }

                // Every item with a PIT_Id, including the closed and saved-price items skipped
                // above, gets its invoice validity updated.
                if (pit.PIT_Id != 0)
                {
                    UpdateInvoiceValidity(pit.PIT_Id);
                }
            }

            // Post-save actions run before the income and cost recalculation, so the lookup values
            // sent next reflect the recalculated figures.
            HandlePostSaveActions(USR_Id, callerHashCode);
            CalculateIncomeAndCost();
            SaveLookupValuesAndNotify();
            UpdateConsignmentsForShipments(USR_Id);
            UpdateDispatchWindow(false);
            return true;
        }
        /// <summary>
        /// Calls the overload with 0 and turns an ErrorSavingException into a logged false. Any
        /// other exception type propagates to the caller.
        /// </summary>
        public bool UpdateInvoiceValidity()
        {
            try
            {
                UpdateInvoiceValidity(0);
                return true;
            }
            catch (ErrorSavingException ex)
            {
                _cyritiaLogger.LogError(ex, "");
                return false;
            }

        }

    }
}

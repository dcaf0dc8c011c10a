/*
 * Supports a delivery acting as a main order that combines sub-orders, driven by a consolidation
 * type read from the cache by OFF_Id and DEL_OCT_Id. RemoveOrderFromConsolidation undoes what the
 * type says was copied from a sub-order: linked packages, PODs, add services, options, price
 * items, notifications and product quantities, then optionally its dimensions. SaveConsolidation
 * saves the main order first and only then attaches a snapshot of SubOrdersConsolidation, either
 * by trashing each sub-order, by repricing and saving it, or through one data source call.
 * RemoveSubOrderConsolidation runs on a sub-order to detach it again. LoadWithExtraTasks loads a
 * model while actions and worker timer tasks are held back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.Lists;
using Cyritia.Main.Server.Interfaces.Orders;

namespace Cyritia.Main.Order.Data
{
    public partial class Delivery : OrderDataItem<Model.Order.Delivery>, IDisposable
    {
        /// <summary>
        /// Copies in this order point back to the sub-order's items through their *_Combination id,
        /// so each kind is matched by that link and handled only when the type's matching Copy flag
        /// is set. Each match with a nonzero id is a stored row and is only flagged Delete, so the
        /// save removes it. Each match with id 0 exists only in memory and is removed from its
        /// collection at once.
        /// </summary>
        public void RemoveOrderFromConsolidation(Delivery subOrder)
        {
            // Matches are gathered first and deleted in a second loop, so no collection is changed
            // while it is being enumerated.
            var packagesToDelete = new List<Package>();
            var podsToDelete = new List<POD>();
            var addServicesToDelete = new List<AddService>();
            var deliveryOptionsToDelete = new List<DeliveryDeliveryOption>();
            var priceItemsToDelete = new List<PriceItem>();
            var notificationsRequestToDelete = new List<NotificationRequest>();
            var deliveryProductToDelete = new List<DeliveryProduct>();

            // The same type must still be set on this order, because its flags tell which kinds
            // were copied when the sub-order was added.
            var orderConsolidationType = _cache.OrderConsolidationTypes.GetSingle(OFF_Id, DEL_OCT_Id, true);

            if (orderConsolidationType.OCT_CopyPackages)
            {
                foreach (var subOrderPackage in subOrder.Packages)
                {
                    foreach (var orderPackage in Packages)
                    {
                        // More than one package of this order can point at the same sub-order
                        // package, and every one of them is collected.
                        if (subOrderPackage.PAC_Id == orderPackage.PAC_PAC_Id_Combination)
                        {
                            packagesToDelete.Add(orderPackage);
                        }
                    }
                }

                foreach (var packageToDelete in packagesToDelete)
                {
                    // A nonzero id means the package is stored, so it is flagged and left in place
                    // until the save removes it.
                    if (packageToDelete.PAC_Id != 0)
                    {
                        packageToDelete.Delete = true;
                    }
                    else
                    {
                        Packages.Delete(packageToDelete);
                    }
                }
            }

            if (orderConsolidationType.OCT_CopyPods)
            {
                foreach (var subOrderPod in subOrder.PODs)
                {
                    foreach (var orderPod in PODs)
                    {
                        if (subOrderPod.POD_Id == orderPod.POD_POD_Id_Combination)
                        {
                            podsToDelete.Add(orderPod);
                        }
                    }
                }

                foreach (var podToDelete in podsToDelete)
                {
                    if (podToDelete.POD_Id != 0)
                    {
                        podToDelete.Delete = true;
                    }
                    else
                    {
                        PODs.Delete(podToDelete);
                    }
                }
            }

            if (orderConsolidationType.OCT_CopyAddServices)
            {
                foreach (var subOrderAddService in subOrder.AddServices)
                {
                    foreach (var orderAddService in AddServices)
                    {
                        if (subOrderAddService.PAS_Id == orderAddService.PAS_PAS_Id_Combination)
                        {
                            addServicesToDelete.Add(orderAddService);
                        }
                    }
                }

                foreach (var addService in addServicesToDelete)
                {
                    if (addService.PAS_Id != 0)
                    {
                        addService.Delete = true;
                    }
                    else
                    {
                        AddServices.Delete(addService);
                    }
                }
            }

            if (orderConsolidationType.OCT_CopyOptions)
            {
                foreach (var subOrderDeliveryOption in subOrder.DeliveryOptions)
                {
                    foreach (var orderDeliveryOption in DeliveryOptions)
                    {
                        if (subOrderDeliveryOption.DDO_Id == orderDeliveryOption.DDO_DDO_Id_Combination)
                        {
                            deliveryOptionsToDelete.Add(orderDeliveryOption);
                        }
                    }
                }

                foreach (var deliveryOption in deliveryOptionsToDelete)
                {
                    if (deliveryOption.DDO_Id != 0)
                    {
                        deliveryOption.Delete = true;
                    }
                    else
                    {
                        DeliveryOptions.Delete(deliveryOption);
                    }
                }
            }

            if (orderConsolidationType.OCT_CopyPriceItems)
            {
                foreach (var subOrderPriceItem in subOrder.PriceItems)
                {
                    foreach (var orderPriceItem in PriceItems)
                    {
                        if (subOrderPriceItem.PIT_Id == orderPriceItem.PIT_PIT_Id_Combination)
                        {
                            priceItemsToDelete.Add(orderPriceItem);
                        }
                    }
                }

                // Price items skip the id check and all go through DeletePriceItem, which is
                // called with false as its second argument.
                foreach (var priceItem in priceItemsToDelete)
                {
                    PriceItems.DeletePriceItem(priceItem, false);
                }
            }

            // Notification requests have no combination link and are matched by
            // FindNotificationRequestInList. One copy on this order can stand for the same request
            // on several sub-orders, so it is kept while any other sub-order still carries a
            // match.
            if (orderConsolidationType.OCT_CopyNotifications)
            {
                foreach (var subOrderNotificationRequest in subOrder.NotificationRequests)
                {
                    var isSubOrderNotificationRequestStillUsed = false;

                    foreach (var subOrderFromConsolidation in SubOrdersConsolidation)
                    {
                        // The sub-order being removed is still in SubOrdersConsolidation here,
                        // because it is only taken out at the end, so it must be skipped.
                        if (subOrderFromConsolidation.DEL_Id != subOrder.DEL_Id)
                        {
                            var orderNotificationRequest = FindNotificationRequestInList(subOrderNotificationRequest, subOrderFromConsolidation.NotificationRequests, false);

                            if (orderNotificationRequest != null)
                            {
                                isSubOrderNotificationRequestStillUsed = true;
                                break;
                            }
                        }
                    }

                    if (isSubOrderNotificationRequestStillUsed)
                    {
                        continue;
                    }

                    // Only requests that no other sub-order still uses reach this lookup against
                    // this order's own list, and the last argument here is true rather than false.
                    var orderNotificationRequestToDelete = FindNotificationRequestInList(subOrderNotificationRequest, NotificationRequests, true);

                    if (orderNotificationRequestToDelete != null)
                    {
                        notificationsRequestToDelete.Add(orderNotificationRequestToDelete);
                    }
                }

                foreach (var notificationRequest in notificationsRequestToDelete)
                {
                    if (notificationRequest.NOR_Id != 0)
                    {
                        notificationRequest.Delete = true;
                    }
                    else
                    {
                        NotificationRequests.Delete(notificationRequest);
                    }
                }
            }

            // Products are matched by product id, not by a combination link, and quantities are
            // subtracted. Example: this order has 5 of a product and the sub-order 3, leaving 2.
            // If the sub-order has 5, the result is 0, which is below 1, so the line is deleted.
            // Sub-order products missing here are ignored.
            if (orderConsolidationType.OCT_CopyProducts)
            {
                foreach (var subOrderProduct in subOrder.DeliveryProducts)
                {
                    var orderProduct = DeliveryProducts.FirstOrDefault(d => d.DPR_PRO_Id == subOrderProduct.DPR_PRO_Id);

                    if (orderProduct != null)
                    {
                        orderProduct.DPR_Quantity -= subOrderProduct.DPR_Quantity;

                        if (orderProduct.DPR_Quantity < 1)
                        {
                            deliveryProductToDelete.Add(orderProduct);
                        }
                    }
                }

                foreach (var deliveryProduct in deliveryProductToDelete)
                {
                    if (deliveryProduct.DPR_Id != 0)
                    {
                        deliveryProduct.Delete = true;
                    }
                    else
                    {
                        DeliveryProducts.Delete(deliveryProduct);
                    }
                }
            }

            // The sub-order's consolidation type is cleared before its dimensions are taken off
            // and before it leaves the list.
            subOrder.DEL_OCT_Id = 0;

            if (orderConsolidationType.OCT_SummarizeDimensions)
            {
                // Dimensions are only subtracted when the type summed them when the sub-order was
                // added.
                RemoveSubOrderDimensions(subOrder);
            }

            SubOrdersConsolidation.Remove(subOrder);
        }

        /// <summary>
        /// Each DEL_* value is set to this order's calculated value plus the sub-order's. A null
        /// main value counts as zero, and a null sub-order value leaves the field as it is.
        /// Example: DEL_CalculatedWeight null and sub-order 12.5 gives DEL_Weight 12.5. The sum
        /// starts from the calculated value, not from the current DEL_* value.
        /// </summary>
        private void AddSubOrderDimensions(Delivery subOrder)
        {
            if (subOrder.DEL_CalculatedWeight != null)
            {
                DEL_Weight = (DEL_CalculatedWeight ?? decimal.Zero) + subOrder.DEL_CalculatedWeight;
            }

            if (subOrder.DEL_CalculatedVolume != null)
            {
                DEL_Volume = (DEL_CalculatedVolume ?? decimal.Zero) + subOrder.DEL_CalculatedVolume;
            }

            if (subOrder.DEL_CalculatedArea != null)
            {
                DEL_Area = (DEL_CalculatedArea ?? decimal.Zero) + subOrder.DEL_CalculatedArea;
            }

            if (subOrder.DEL_CalculatedLoadMeter != null)
            {
                DEL_LoadMeter = (DEL_CalculatedLoadMeter ?? decimal.Zero) + subOrder.DEL_CalculatedLoadMeter;
            }

            if (subOrder.DEL_CalculatedLength != null)
            {
                DEL_Length = (DEL_CalculatedLength ?? decimal.Zero) + subOrder.DEL_CalculatedLength;
            }

            if (subOrder.DEL_CalculatedWidth != null)
            {
                DEL_Width = (DEL_CalculatedWidth ?? decimal.Zero) + subOrder.DEL_CalculatedWidth;
            }

            if (subOrder.DEL_CalculatedPackages != null)
            {
                DEL_Packages = (DEL_CalculatedPackages ?? 0) + subOrder.DEL_CalculatedPackages;
            }

            if (subOrder.DEL_CalculatedExtraDimension1 != null)
            {
                DEL_ExtraDimension1 = (DEL_CalculatedExtraDimension1 ?? decimal.Zero) + subOrder.DEL_CalculatedExtraDimension1;
            }

            if (subOrder.DEL_CalculatedExtraDimension2 != null)
            {
                DEL_ExtraDimension2 = (DEL_CalculatedExtraDimension2 ?? decimal.Zero) + subOrder.DEL_CalculatedExtraDimension2;
            }

            if (subOrder.DEL_CalculatedExtraDimension3 != null)
            {
                DEL_ExtraDimension3 = (DEL_CalculatedExtraDimension3 ?? decimal.Zero) + subOrder.DEL_CalculatedExtraDimension3;
            }

            if (subOrder.DEL_CalculatedExtraDimension4 != null)
            {
                DEL_ExtraDimension4 = (DEL_CalculatedExtraDimension4 ?? decimal.Zero) + subOrder.DEL_CalculatedExtraDimension4;
            }

            if (subOrder.DEL_CalculatedExtraDimension5 != null)
            {
                DEL_ExtraDimension5 = (DEL_CalculatedExtraDimension5 ?? decimal.Zero) + subOrder.DEL_CalculatedExtraDimension5;
            }
        }

        /// <summary>
        /// Subtracts the sub-order's calculated values from this order's and stores them in the
        /// DEL_* fields. There is no zero fallback here, so nullable arithmetic yields null when
        /// this order's calculated value is null. Example: calculated weight 40 and sub-order 15
        /// gives 25, while null and 15 gives null. Weights are then recalculated.
        /// </summary>
        private void RemoveSubOrderDimensions(Delivery subOrder)
        {
            if (subOrder.DEL_CalculatedWeight != null)
            {
                DEL_Weight = DEL_CalculatedWeight - subOrder.DEL_CalculatedWeight;
            }

            if (subOrder.DEL_CalculatedVolume != null)
            {
                DEL_Volume = DEL_CalculatedVolume - subOrder.DEL_CalculatedVolume;
            }

            if (subOrder.DEL_CalculatedArea != null)
            {
                DEL_Area = DEL_CalculatedArea - subOrder.DEL_CalculatedArea;
            }

            if (subOrder.DEL_CalculatedLoadMeter != null)
            {
                DEL_LoadMeter = DEL_CalculatedLoadMeter - subOrder.DEL_CalculatedLoadMeter;
            }

            if (subOrder.DEL_CalculatedLength != null)
            {
                DEL_Length = DEL_CalculatedLength - subOrder.DEL_CalculatedLength;
            }

            if (subOrder.DEL_CalculatedWidth != null)
            {
                DEL_Width = DEL_CalculatedWidth - subOrder.DEL_CalculatedWidth;
            }

            if (subOrder.DEL_CalculatedPackages != null)
            {
                DEL_Packages = DEL_CalculatedPackages - subOrder.DEL_CalculatedPackages;
            }

            if (subOrder.DEL_CalculatedExtraDimension1 != null)
            {
                DEL_ExtraDimension1 = DEL_CalculatedExtraDimension1 - subOrder.DEL_CalculatedExtraDimension1;
            }

            if (subOrder.DEL_CalculatedExtraDimension2 != null)
            {
                DEL_ExtraDimension2 = DEL_CalculatedExtraDimension2 - subOrder.DEL_CalculatedExtraDimension2;
            }

            if (subOrder.DEL_CalculatedExtraDimension3 != null)
            {
                DEL_ExtraDimension3 = DEL_CalculatedExtraDimension3 - subOrder.DEL_CalculatedExtraDimension3;
            }

            if (subOrder.DEL_CalculatedExtraDimension4 != null)
            {
                DEL_ExtraDimension4 = DEL_CalculatedExtraDimension4 - subOrder.DEL_CalculatedExtraDimension4;
            }

            if (subOrder.DEL_CalculatedExtraDimension5 != null)
            {
                DEL_ExtraDimension5 = DEL_CalculatedExtraDimension5 - subOrder.DEL_CalculatedExtraDimension5;
            }

            // Weights are recalculated only after every dimension has been updated.
            CalculateWeights();
        }

        /// <summary>
        /// Pending worker timer tasks run before saving. The caller attributes are joined into one
        /// string that is passed on to Save. Sub-orders are attached only when Save returns true,
        /// and the result of Save is returned.
        /// </summary>
        public bool SaveConsolidation(int USR_Id, [System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "", [System.Runtime.CompilerServices.CallerLineNumber] long callerLineNumber = 0, [System.Runtime.CompilerServices.CallerMemberName] string callerMemberName = "")
        {
            PerformPendingWorkerTimerTasks(USR_Id);

            // The list is copied before Save, so the sub-orders attached afterwards are exactly
            // those present before saving.
            var subOrdersToSave = SubOrdersConsolidation.ToList();

            if (Save(USR_Id, true, null, 0, 0, false, false, false, "", null,
                $"{callerFilePath} {callerLineNumber} {callerMemberName}"))
            {
                // Attaching needs this order's DEL_Id, which is why it follows the save.
                AddSubOrdersConsolidation(USR_Id, subOrdersToSave);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Only sub-orders with no combination id yet are handled, so ones already linked are not
        /// touched again. Each is linked in one of three ways: by trashing it, by a full reprice
        /// and save, or through a single data source call.
        /// </summary>
        private void AddSubOrdersConsolidation(int USR_Id, List<Delivery> subOrdersToSave)
        {
            var orderConsolidationType = _cache.OrderConsolidationTypes.GetSingle(OFF_Id, DEL_OCT_Id, true);

            foreach (var subOrder in subOrdersToSave)
            {
                if (subOrder.DEL_DEL_Id_Combination == 0)
                {
                    // Trash is only called when the type asks for it, because && short-circuits.
                    // If Trash returns false, the sub-order falls through to the else branch and
                    // is kept as an active sub-order.
                    if (orderConsolidationType.OCT_TrashSubOrders && subOrder.Trash(USR_Id, DEL_Id, 0, false))
                    {
                        subOrder.DEL_DEL_Id_Combination = DEL_Id;
                    }
                    else
                    {
                        // The type's settings go onto the sub-order object. The nullable ones are
                        // applied only when the type sets a value.
                        subOrder.DEL_NotToBeInvoiced = orderConsolidationType.OCT_NotToBeInvoicedSubOrders;
                        subOrder.DEL_NotToBeCredited = orderConsolidationType.OCT_NotToBeCreditedSubOrders;

                        subOrder.DEL_ConsolidateOnInscan = false;

                        if (orderConsolidationType.OCT_ValidOrderSubOrders != null)
                        {
                            subOrder.DEL_ValidOrder = orderConsolidationType.OCT_ValidOrderSubOrders.Value;
                        }

                        if (orderConsolidationType.OCT_ReadyForInvoicingSubOrders != null)
                        {
                            subOrder.DEL_ReadyForInvoicing = orderConsolidationType.OCT_ReadyForInvoicingSubOrders.Value;
                        }

                        if (orderConsolidationType.OCT_ManualPriceSubOrders != null)
                        {
                            subOrder.DEL_ManualPrice = orderConsolidationType.OCT_ManualPriceSubOrders;
                        }

                        if (orderConsolidationType.OCT_ManualShipmentPriceSubOrders != null)
                        {
                            foreach (var shipment in subOrder.Shipments.ActiveItems)
                            {
                                shipment.SHI_ManualPrice = orderConsolidationType.OCT_ManualShipmentPriceSubOrders;
                            }
                        }

                        subOrder.DEL_TRA_Id = DEL_TRA_Id;

                        // Manual prices or the not-to-be-credited flag require the sub-order to be
                        // repriced and saved through its object, which uses _globalData.USR_Id
                        // rather than the USR_Id argument. Otherwise one data source call updates
                        // the stored sub-order.
                        if (orderConsolidationType.OCT_ManualPriceSubOrders != null || orderConsolidationType.OCT_ManualShipmentPriceSubOrders != null || orderConsolidationType.OCT_NotToBeCreditedSubOrders)
                        {
                            subOrder.DEL_DEL_Id_Combination = DEL_Id;
                            subOrder.CalculatePrice(_globalData.USR_Id);
                            subOrder.Save(_globalData.USR_Id);
                        }
                        else
                        {
                            var affectedRows = _orderDataStructureDataSource.AddSubOrderConsolidation(
                                OFF_Id,
                                subOrder.DEL_Id,
                                DEL_Id,
                                DEL_TRA_Id,
                                DEL_OCT_Id,
                                (int)subOrder.DEL_DIS_Id,
                                orderConsolidationType.OCT_ValidOrderSubOrders,
                                orderConsolidationType.OCT_ReadyForInvoicingSubOrders,
                                orderConsolidationType.OCT_NotToBeInvoicedSubOrders,
                                orderConsolidationType.OCT_NotToBeCreditedSubOrders
                            );

                            // The in-memory link is set only when the data source reports affected
                            // rows, so a zero result leaves the sub-order unlinked.
                            if (affectedRows != 0)
                            {
                                subOrder.DEL_DEL_Id_Combination = DEL_Id;
                            }
                        }
                    }
                }
            }

            // The dispatch window is updated with the whole snapshot, including sub-orders that
            // were already linked and so skipped above.
            UpdateDispatchWindow(subOrdersToSave);
        }

        /// <summary>
        /// Runs on the sub-order itself. If it is not trashed, its link, type and invoicing flags
        /// are cleared, and manual prices are reset only where the type had set them. It is then
        /// repriced and saved. A trashed sub-order only gets the data source call.
        /// </summary>
        public void RemoveSubOrderConsolidation(int USR_Id)
        {
            // This is read before DEL_OCT_Id is cleared below, because the cleared id could not
            // find the type.
            var orderConsolidationType = _cache.OrderConsolidationTypes.GetSingle(OFF_Id, DEL_OCT_Id, true);

            if (!DEL_Trashed)
            {
                DEL_DEL_Id_Combination = 0;
                DEL_OCT_Id = 0;
                DEL_NotToBeInvoiced = false;
                DEL_NotToBeCredited = false;

                // With ?., a type missing from the cache skips both manual price resets.
                if (orderConsolidationType?.OCT_ManualPriceSubOrders != null)
                {
                    DEL_ManualPrice = null;
                }

                if (orderConsolidationType?.OCT_ManualShipmentPriceSubOrders != null)
                {
                    foreach (var shipment in Shipments.ActiveItems)
                    {
                        shipment.SHI_ManualPrice = null;
                    }
                }

                CalculatePrice(USR_Id);
                Save(USR_Id);
            }
            else
            {
                _orderDataStructureDataSource.RemoveSubOrderConsolidation(OFF_Id, DEL_Id);
            }
        }

        /// <summary>
        /// Returns true at the first sub-order whose InvoiceNo or BillNo differs from "", and false
        /// for an empty list.
        /// </summary>
        public bool SubOrdersConsolidationInvoicedCredited()
        {
            foreach (var subOrderFromConsolidation in SubOrdersConsolidation)
            {
                if (subOrderFromConsolidation.InvoiceNo != "" || subOrderFromConsolidation.BillNo != "")
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The OFF_Id parameter hides the OFF_Id member here. The deliveries come from the data
        /// source for invoice INH_Id and are built by _deliveryHelper.
        /// </summary>
        public List<Delivery> LoadMultiple(int OFF_Id, int INH_Id)
        {
            return _deliveryHelper.LoadMultiple(_orderDataStructureDataSource.GetInvoiceDeliveries(OFF_Id, INH_Id));
        }

        /// <summary>
        /// ApplyActions is switched off and _noManualChangeForValidOrderAndSimilarFlags is set
        /// while loading. Both are restored on each return path. Worker timer tasks are suspended
        /// and resumed only when performPendingTasks is true. On a null model the method returns
        /// false and leaves them suspended.
        /// </summary>
        public bool LoadWithExtraTasks(Model.Order.Delivery? model, bool performPendingTasks = true)
        {
            var applyActionsSaved = Settings.ApplyActions;
            _noManualChangeForValidOrderAndSimilarFlags = true;
            Settings.ApplyActions = false;

            SuspendWorkerTimerTasks();

            if (model == null)
            {
                // re-enable actions
                Settings.ApplyActions = applyActionsSaved;
                _noManualChangeForValidOrderAndSimilarFlags = false;
                return false;
            }

            // This changes the caller's model before Load: a web template with no DEL_OSC_Id is
            // loaded as not scheduled.
            if (model.DEL_WebTemplate && model.DEL_OSC_Id == 0)
            {
                model.DEL_ScheduledTemplate = false;
            }

            Load(model);

            // Price list generation runs per collection, only when ApplyPriceListHelper is set and
            // that collection has items.
            if (Settings.ApplyPriceListHelper && DeliveryProducts.Count > 0)
            {
                PriceListHelper.GenerateProducts();
            }

            if (Settings.ApplyPriceListHelper && DeliveryOptions.Count > 0)
            {
                PriceListHelper.GenerateDeliveryOptions();
            }

            if (Settings.ApplyPriceListHelper && DeliveryCapacities.Count > 0)
            {
                PriceListHelper.GenerateCapacities();
            }

            if (Settings.ApplyPriceListHelper && DeliveryLooseItemBalances.Count > 0)
            {
                PriceListHelper.GenerateLooseItems();
            }

            // The change flags are reset after loading and generation, so neither counts as an
            // edit.
            DataChanged = false;
            PriceDataChanged = false;

            if (performPendingTasks)
            {
                ResumeWorkerTimerTasks();
            }

            OnPropertyChanged(nameof(StartAddress));
            OnPropertyChanged(nameof(EndAddress));

            // The loaded flag is cleared before the notification, which marks the sub-order list
            // as stale for the newly loaded order.
            _subOrdersConsolidationLoaded = false;
            OnPropertyChanged(nameof(SubOrdersConsolidation));

            RefreshResourceCreditingUnitsLists();

            // re-enable actions
            Settings.ApplyActions = applyActionsSaved;
            _noManualChangeForValidOrderAndSimilarFlags = false;
            // The zoom rectangle and price item values are refreshed only after actions are
            // re-enabled.
            CalculateZoomRect();
            UpdatePriceItemsValueAfterPriceCalculation();

            return true;
        }

        #region Properties

        internal bool SkipConsignmentChildAddresses { get; set; }

        #endregion Properties
    }
}

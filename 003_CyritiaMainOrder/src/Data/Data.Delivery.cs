/*
 * These members of the Delivery data object handle consignments, which are deliveries that group
 * shipments from other deliveries. AutoConsignShipment finds or creates a matching consignment for
 * a shipment and attaches it. UpdateConsignmentsForShipments asks the consignment helper to
 * refresh every consignment a shipment entered or left. RefreshConsignmentData recomputes totals,
 * product quantities and child addresses from the data source, then hands off to
 * LoadOrCreateConsignmentAddresses, which links each child address to a consignment stop and
 * prunes stale links and stops. The remaining members expose factories, price events,
 * web-notification deferral and summed consignment figures.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NodaTime;
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;
using ConsignmentType = Cyritia.Main.Common.CacheItems.SelectableItems.ConsignmentType;

namespace Cyritia.Main.Order.Data
{
    public partial class Delivery : OrderDataItem<Model.Order.Delivery>, IDisposable
    {
        /// <summary>
        /// Combines new shipment into a consignment that matches and satisfies the given parameters,
        /// or where possible creates a new consignment.
        /// </summary>
        public bool AutoConsignShipment(int CNT_Id, int USR_Id, DCT_DeliveryCreateType DCT_Id, Shipment shi)
        {
            // Read before the parameter is possibly replaced by the template shipment below, so
            // the EDI import id always comes from the delivery of the incoming shipment.
            int EDT_Id_EdiImport = shi.Delivery.DEL_EDT_Id_EdiImport;
            // Keeps the caller's shipment, because shi may be replaced by the template shipment;
            // the original is what gets attached at the end.
            Shipment shipmentToConsign = shi;
            Delivery deliveryFromTemplateData = null;
            Delivery consignmentDeliveryData = null;

            try
            {
                // An unknown consignment type for this office ends the attempt with false, and
                // nothing is created.
                ConsignmentType cnt = _cache.ConsignmentTypes.GetSingle(OFF_Id, CNT_Id);
                if (cnt == null)
                {
                    return false;
                }
                // Create new delivery from consignment template based on shipment
                if (cnt.CNT_DEL_Id_Template != 0)
                {
                    deliveryFromTemplateData = _dataOrderDeliveryFactory.Create();
                    deliveryFromTemplateData.Load(OFF_Id, cnt.CNT_DEL_Id_Template, false, true);
                    // From here on, matching and creation use the template's shipment type,
                    // addresses and dates instead of the incoming shipment's values.
                    shi = deliveryFromTemplateData.Shipments[0]; // Template only has one shipment
                }

                // Find customer for the consignment
                int CUS_Id = cnt.CNT_CUS_Id_DispatchingConsignment != 0 ? cnt.CNT_CUS_Id_DispatchingConsignment : DEL_CUS_Id;

                // Look for matching consignment
                int DEL_Id_Consignment = _orderDataStructureDataSource.GetMatchingConsignment(OFF_Id, CNT_Id, CUS_Id, (int)shi.SHI_STY_Id, DEL_OrderDate, shi.AddressFrom.ADR_AddrLine1, shi.AddressFrom.ADR_Street, shi.AddressFrom.ADR_StreetNo, shi.AddressFrom.ADR_ZipCode, shi.AddressFrom.ADR_City, shi.AddressTo.ADR_AddrLine1, shi.AddressTo.ADR_Street, shi.AddressTo.ADR_StreetNo, shi.AddressTo.ADR_ZipCode, shi.AddressTo.ADR_City);
                // If no consignment is found, create a new one based on given parameters
                if (DEL_Id_Consignment != 0)
                {
                    // A non-zero id means the data source found an existing consignment with the
                    // same type, customer, shipment type, order date and from/to address fields.
                    // If it cannot be loaded, the method gives up rather than creating a
                    // duplicate.
                    consignmentDeliveryData = _dataOrderDeliveryFactory.Create();
                    if (!consignmentDeliveryData.Load(OFF_Id, DEL_Id_Consignment, false, true))
                    {
                        return false;
                    }
                }
                // Still null only when no match was found, so a new consignment is built from shi
                // and saved before the shipment is attached.
                if (consignmentDeliveryData == null)
                {
                    consignmentDeliveryData = _consignmentHelper.CreateConsignment(shi, CNT_Id);
                    consignmentDeliveryData.DEL_DCT_Id = DCT_Id;
                    if (shi.SHI_STY_Id == STY_ShipmentType.NSTY_LC) // Defaults to the shipment date of the shipment
                    {
                        // The first non-null value wins. Example: with no shipment date and an
                        // earliest pickup date set, the order date becomes the earliest pickup
                        // date. If all three are null, it falls back to the order date of shi's
                        // delivery.
                        consignmentDeliveryData.DEL_OrderDate = shi.SHI_ShipmentDate ?? shi.EarliestPickupDate ?? shi.LatestPickupDate ?? shi.Delivery.DEL_OrderDate;
                    }
                    else
                    {
                        consignmentDeliveryData.DEL_OrderDate = shi.Delivery.DEL_OrderDate;
                    }

                    // Only EDI-created consignments carry the EDI import id captured at the start.
                    if (DCT_Id == DCT_DeliveryCreateType.EDI)
                    {
                        consignmentDeliveryData.DEL_EDT_Id_EdiImport = EDT_Id_EdiImport;
                    }

                    // Pending timer work runs before the save so it is included in what Save
                    // writes. A DEL_Id still 0 afterwards is treated as a failed save.
                    consignmentDeliveryData.PerformPendingWorkerTimerTasks(USR_Id, false);
                    consignmentDeliveryData.Save(USR_Id);
                    if (consignmentDeliveryData.DEL_Id == 0)
                    {
                        return false;
                    }
                }
                // Add shipment to the consignment
                if (!shipmentToConsign.AddToConsignment(consignmentDeliveryData))
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception is logged and reported as false. Work already saved, such as a new
                // consignment, is not rolled back here.
                _cyritiaLogger.LogError(ex);
                return false;
            }
            finally
            {
                // Both loaded deliveries are disposed on every exit path, including the early
                // returns and the catch.
                if (deliveryFromTemplateData != null)
                {
                    deliveryFromTemplateData.Dispose();
                }
                if (consignmentDeliveryData != null)
                {
                    consignmentDeliveryData.Dispose();
                }
            }
        }

        /// <summary>
        /// Checks if this consignment or one of the consignments shipments are invoiced by loading the consignment
        /// </summary>
        /// <returns>Set if consignment or one of the child shipments are invoiced</returns>
        public bool? IsConsignmentInvoicedCredited(int? SHI_Id = null)
        {
            // Stays false when nothing is checked, for example when this delivery is unsaved or no
            // active shipment is consigned. It becomes null only when an error is caught.
            bool? invoiced = false;
            try
            {
                // A null SHI_Id passes this test, because null is not equal to 0. Only an explicit
                // 0 skips the check.
                if (SHI_Id != 0 && DEL_Id != 0)
                {
                    foreach (Shipment shipmentModel in Shipments.ActiveItems)
                    {
                        // With no SHI_Id, every active consigned shipment is checked. With one,
                        // only that shipment's consignment is checked.
                        if (shipmentModel.SHI_DEL_Id_Consignment != 0 && (!SHI_Id.HasValue || shipmentModel.SHI_Id == SHI_Id))
                        {
                            using (var tmpConsignmentDeliveryData  = _dataOrderDeliveryFactory.Create())
                            {
                                tmpConsignmentDeliveryData.Load(OFF_Id, shipmentModel.SHI_DEL_Id_Consignment, false, true);
                                // A consignment counts as invoiced or credited when its invoice is
                                // closed or it carries a non-empty bill number. Each loop step
                                // overwrites the previous result.
                                invoiced = (tmpConsignmentDeliveryData.InvoiceClosed || tmpConsignmentDeliveryData.BillNo != "");
                            }
                            // Stops at the first invoiced consignment, so the result is true if
                            // any checked consignment is invoiced. Otherwise it reflects the last
                            // consignment loaded.
                            if (invoiced == true)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex);
                // Null tells the caller the state could not be determined, which is different from
                // "not invoiced".
                invoiced = null;
            }
            return invoiced;
        }

        private void UpdateConsignmentsForShipments(int USR_Id)
        {
            // Each entry pairs a consignment id with the shipment to update in it. A null shipment
            // id asks for a refresh of the consignment as a whole.
            List<(int ConsignmentId, int? ConsignmentShipmentId)> consignmentIdsToRefresh = [];
            foreach (var shipment in Shipments.ActiveItems)
            {
                if (shipment.SHI_DEL_Id_Consignment != 0)
                {
                    // The shipment id is passed only when the shipment moved into this consignment
                    // since it was loaded. An unchanged membership refreshes the consignment
                    // without naming a shipment.
                    int? consignmentShipmentId = shipment.SHI_DEL_Id_Consignment == shipment.LoadedSHI_DEL_Id_Consignment ? null : shipment.SHI_Id;
                    consignmentIdsToRefresh.Add((shipment.SHI_DEL_Id_Consignment, consignmentShipmentId));
                }
                if (shipment.SHI_DEL_Id_StatisticsConsignment != 0)
                {
                    int? consignmentShipmentId = shipment.SHI_DEL_Id_StatisticsConsignment == shipment.LoadedSHI_DEL_Id_StatisticsConsignment ? null : shipment.SHI_Id;
                    consignmentIdsToRefresh.Add((shipment.SHI_DEL_Id_StatisticsConsignment, consignmentShipmentId));
                }

                // Clear old consignment data from shipment (if no longer active)
                if (shipment.LoadedSHI_DEL_Id_Consignment != 0 && shipment.LoadedSHI_DEL_Id_Consignment != shipment.SHI_DEL_Id_Consignment)
                {
                    // The consignment the shipment left is refreshed as a whole so its totals drop
                    // the shipment. Example: shipment 42 loaded under consignment 100 and now
                    // under 200 yields (200, 42) and (100, null).
                    consignmentIdsToRefresh.Add((shipment.LoadedSHI_DEL_Id_Consignment, null));
                }
                if (shipment.LoadedSHI_DEL_Id_StatisticsConsignment != 0 && shipment.LoadedSHI_DEL_Id_StatisticsConsignment != shipment.SHI_DEL_Id_StatisticsConsignment)
                {
                    consignmentIdsToRefresh.Add((shipment.LoadedSHI_DEL_Id_StatisticsConsignment, null));
                }
            }

            // NOTE: A shipment may be updated for several different consignments, where it is only active for one of them.
            foreach (var consignment in consignmentIdsToRefresh.Distinct())
            {
                int consignmentId = consignment.ConsignmentId;
                int? shipmentIdToUpdate = consignment.ConsignmentShipmentId;

                // This delivery is skipped when it is itself one of the consignments, so the
                // helper does not reload and overwrite the object being saved.
                if (consignmentId != DEL_Id)
                {
                    var shipmentIdsToUpdate = shipmentIdToUpdate.HasValue ? new int[] { shipmentIdToUpdate.Value } : null;
                    _consignmentHelper.RefreshConsignmentData(OFF_Id, consignmentId, USR_Id, shipmentIdsToUpdate);
                }
            }
        }

        /// <summary>
        /// Refreshes consignment data such as total weight etc.  
        /// </summary>
        private void RefreshConsignmentData()
        {
            // Calling this on an ordinary delivery is a programming error, so it throws instead of
            // returning.
            if (DEL_CNT_Id == 0)
            {
                throw new InvalidOperationException("Order is not a consignment");
            }

            // Exit if the consignment is locked for changes by invoice or credit
            if (InvoiceClosed || BillNo != "" || DEL_Trashed)
            {
                // Invoiced, billed or trashed consignments keep their stored totals and addresses
                // untouched.
                return;
            }

            // The result set is read by position. Table 0 holds one summary row, table 1 holds
            // product rows and table 2 holds child address rows.
            var dataSet = _orderDataStructureDataSource.GetConsignmentData(OFF_Id, DEL_Id);

            var dataRow = dataSet.Tables[0].Rows[0];

            // A consignment with fewer children than the type's minimum is marked for trashing on
            // save, but only while its invoice status still allows it. In that case totals are not
            // recalculated.
            if ((int)dataRow["ChildCount"] < ConsignmentType.CNT_LowestChildCount && !(bool)dataRow["Trashed"])
            {
                if (DEL_DIS_Id == DIS_DeliveryInvoiceStatus.TemporarilyClosedItemExported || DEL_DIS_Id == DIS_DeliveryInvoiceStatus.NotInvoiced)
                {
                    TrashEmptyConsignmentOnSave = true;
                    return;
                }
            }
            // Resets the flag so that a consignment regaining enough children, or one with a
            // blocking invoice status, is not trashed.
            TrashEmptyConsignmentOnSave = false;

            DEL_Weight = Util.CheckForNullDecimal(dataRow["DEL_CalculatedWeight"]);
            DEL_Volume = Util.CheckForNullDecimal(dataRow["DEL_CalculatedVolume"]);
            DEL_Area = Util.CheckForNullDecimal(dataRow["DEL_CalculatedArea"]);
            DEL_LoadMeter = Util.CheckForNullDecimal(dataRow["DEL_CalculatedLoadMeter"]);
            DEL_Length = Util.CheckForNullDecimal(dataRow["DEL_CalculatedLength"]);
            DEL_Width = Util.CheckForNullDecimal(dataRow["DEL_CalculatedWidth"]);
            DEL_ExtraDimension1 = Util.CheckForNullDecimal(dataRow["DEL_CalculatedExtraDimension1"]);
            DEL_ExtraDimension2 = Util.CheckForNullDecimal(dataRow["DEL_CalculatedExtraDimension2"]);
            DEL_ExtraDimension3 = Util.CheckForNullDecimal(dataRow["DEL_CalculatedExtraDimension3"]);
            DEL_ExtraDimension4 = Util.CheckForNullDecimal(dataRow["DEL_CalculatedExtraDimension4"]);
            DEL_ExtraDimension5 = Util.CheckForNullDecimal(dataRow["DEL_CalculatedExtraDimension5"]);
            DEL_Packages = Util.CheckForNullInteger(dataRow["DEL_CalculatedPackages"]);
            // The expected freight count is the number of child deliveries reported by the data
            // source.
            DEL_ExpectedFreights = (int)dataRow["ChildCount"];

            // When the type summarizes customer price, the consignment's manual price is the
            // children's total income, and fuel and currency extras are switched off.
            if (ConsignmentType.CNT_SummarizeCustomerPrice == true)
            {
                DEL_NoFuelExtra = true;
                DEL_NoCurrencyExtra = true;

                var incomeSEK = Util.CheckForNullDecimal(dataRow["Income"]);
                // With a price list currency different from the standard currency, income is
                // multiplied by today's rate of the standard currency against the price list
                // currency. The product is then rounded by Util.RoundToUnit using the lowest unit
                // price of the office's currency.
                if (CUR_Id_PriceList != CUR_Id_Standard)
                {
                    var office = _cache.Offices.GetSingle(OFF_Id);
                    var localCurrency = _cache.Currencies.GetSingle(OFF_Id, office.OFF_CUR_Id);
                    var rate = _cache.Currencies.GetSingle(OFF_Id, CUR_Id_Standard).GetCurrencyRate(CUR_Id_PriceList, Time.Now.ToNodaLocalDate());

                    DEL_ManualPrice = Util.RoundToUnit(rate * incomeSEK, localCurrency.CUR_LowestUnitPrice);
                }
                else
                {
                    DEL_ManualPrice = incomeSEK;
                }
            }

            // Summarize products
            var productCounts = new Dictionary<int, int>();
            // Quantities are summed per product id across all child rows. Example: rows (5, 2),
            // (5, 3) and (7, 1) give {5: 5, 7: 1}.
            foreach (System.Data.DataRow row in dataSet.Tables[1].Rows)
            {
                var dpr_pro_id = (int)row["DPR_PRO_Id"];
                var quantity = Util.CheckForNullInteger(row["DPR_Quantity"]);

                if (productCounts.ContainsKey(dpr_pro_id))
                {
                    productCounts[dpr_pro_id] += quantity;
                }
                else
                {
                    productCounts[dpr_pro_id] = quantity;
                }
            }

            foreach (var item in productCounts)
            {
                var dpr_pro_id = item.Key;
                var quantity = item.Value;

                // Only products already present in the price list helper get their quantity set.
                // Product ids with no matching item are ignored.
                var productItem = PriceListHelper.Products.FirstOrDefault(p => p.Product.PRO_Id == dpr_pro_id);

                if (productItem != null)
                {
                    productItem.Quantity = quantity;
                }
            }

            // Child addresses are rebuilt from table 2 and replace the model's list before the
            // consignment stops are relinked.
            var addressModels = new System.Collections.Generic.List<ConsignmentChildAddress>();
            foreach (System.Data.DataRow row in dataSet.Tables[2].Rows)
            {
                var childAddressModel = new ConsignmentChildAddress();
                childAddressModel.Load(row);
                addressModels.Add(childAddressModel);
            }

            Model.ConsignmentChildAddresses = addressModels;
            LoadOrCreateConsignmentAddresses(Model);
        }

        private void EnsureFerryShipmentAddressesConnect()
        {
            var ferryShippments = GetActiveShipments().Where(x => x.ConnectedToFerry);
            foreach (var sh in ferryShippments)
            {
                var ferryDeparture = sh.FerryBooking?.FerryDeparture;
                if (ferryDeparture != null &&
                    ferryDeparture.FDE_HUB_Id_from > 0 &&
                    ferryDeparture.FDE_HUB_Id_To > 0)
                {
                }
            }
        }

        private void LoadOrCreateConsignmentAddresses(Model.Order.Delivery deliveryModel)
        {
            try
            {
                // Non-consignment deliveries have no child addresses to link.
                if (DEL_CNT_Id == 0)
                {
                    return;
                }
                // Make sure addresses are sorted by child delivery and order number (Main needs them in that order for coordinate generation)
                deliveryModel.ConsignmentChildAddresses.Sort(delegate (ConsignmentChildAddress a, ConsignmentChildAddress b)
                {
                    // Sorting by child delivery and then by the address order within it makes
                    // later steps see a child's addresses in route order. The receiver search
                    // relies on that order.
                    int delIdCompare = a.ADR_DEL_Id.CompareTo(b.ADR_DEL_Id);
                    if (delIdCompare == 0)
                    {
                        // compare order of child address within child consignment
                        return a.ADR_Order.CompareTo(b.ADR_Order);
                    }
                    return delIdCompare;
                });
                // Working copy of the existing links. Each link matched below is removed, so
                // whatever remains at the end is no longer served by any child address.
                var carModels = deliveryModel.ConsignmentAddresses.ToList();

                foreach (var childAddressModel in deliveryModel.ConsignmentChildAddresses)
                {
                    var childAddress = _dataAddressFactory.Create(this, null, null, childAddressModel);

                    bool found = false;

                    foreach (var carModel in deliveryModel.ConsignmentAddresses)
                    {
                        // An existing link is recognized by the same child address id and the same
                        // child shipment.
                        if (carModel.CAR_ADR_Id_Child == childAddress.ADR_Id && carModel.CAR_SHI_Id == childAddressModel.SHI_Id_Child)
                        {
                            var addressConsignment = Addresses[OFF_Id, carModel.CAR_ADR_Id_Consignment];
                            if (addressConsignment != null)
                            {
                                // Dont create childconsignmentaddress if the address has been manually replaced and no longer matches
                                if (ConsignmentType.CNT_CreateNewAddresses == false || CheckConsignmentAddressMatch(addressConsignment, childAddress))
                                {
                                    var childDelivery = ConsignedShipments.FirstOrDefault(x => x.SHI_DEL_Id == carModel.DEL_Id_Child)?.Delivery;
                                    // The link is created in the context of the child's delivery
                                    // when that shipment is among the consigned shipments, and in
                                    // this consignment's context otherwise.
                                    var consignmentAddress = _consignmentAddressFactory.Create(childDelivery ?? this, null, carModel);
                                    consignmentAddress.ChildAddress = childAddress;
                                    addressConsignment.Connections.Add(consignmentAddress);
                                }
                            }
                            // The link is marked found even when it is not reconnected, so no new
                            // link is created for it and its model is kept out of the deletion
                            // list.
                            found = true;
                            carModels.Remove(carModel); // Remove carmodel thats found so we have a list of all thats not removed from database, so we can delete them from address if served by only this child address
                            break;
                        }
                    }

                    if (!found)
                    {
                        // Find consignment addresses that matches child address
                        Address addressConsignment = null;
                        bool propagateAddressToConsignmentEnd = false;
                        bool propagateAddressToConsignmentStart = false;
                        if (childAddressModel.IsShipmentSenderAddress)
                        {
                            // Without new-address creation, every sender address is linked to the
                            // consignment's start stop.
                            if (ConsignmentType != null && ConsignmentType.CNT_CreateNewAddresses == false)
                            {
                                addressConsignment = StartAddress;
                            }
                            else
                            {
                                // With new-address creation, the sender links to the first active
                                // stop whose HUB or address body matches.
                                foreach (var addrModel in Addresses.ActiveItems)
                                {
                                    if (CheckConsignmentAddressMatch(addrModel, childAddress))
                                    {
                                        addressConsignment = addrModel;
                                        break;
                                    }
                                }
                                // If the same shipment's receiver address matches the start stop,
                                // a newly created sender stop goes before the start stop instead
                                // of after it.
                                var siblingEnds = deliveryModel.ConsignmentChildAddresses.FirstOrDefault(c => c.SHI_Id_Child == childAddressModel.SHI_Id_Child && !c.IsShipmentSenderAddress);
                                if (siblingEnds != null && CheckConsignmentAddressMatch(StartAddress, _dataAddressFactory.Create(this, null, null, siblingEnds)))
                                {
                                    propagateAddressToConsignmentStart = true;
                                }
                            }
                        }
                        else
                        {
                            // Without new-address creation, every receiver address is linked to
                            // the consignment's end stop.
                            if (ConsignmentType != null && ConsignmentType.CNT_CreateNewAddresses == false)
                            {
                                addressConsignment = EndAddress;
                            }
                            else
                            {
                                // Stops are walked from the end backwards, and each match
                                // overwrites the previous one. The chosen stop is therefore the
                                // earliest matching stop that still lies after this child's
                                // earlier addresses.
                                var addressList = Addresses.ActiveItems.ToList();
                                addressList.Reverse();
                                // Find addresses that matches child address
                                bool hasChildrenWithLaterAddressOrder = false;
                                foreach (var addrModel in addressList)
                                {
                                    foreach (ConsignmentAddress ca in addrModel.Connections)
                                    {
                                        // A stop already linked to an earlier address of the same
                                        // child delivery marks the boundary. The receiver must not
                                        // be placed at or before it.
                                        if (ca.ChildAddress?.ADR_DEL_Id == childAddressModel.ADR_DEL_Id && ca.ChildAddress?.ADR_Order < childAddressModel.ADR_Order)
                                        {
                                            if (ca.ChildAddress != null && CheckConsignmentAddressMatch(EndAddress, ca.ChildAddress))
                                            {
                                                // If that earlier child address matches the end
                                                // stop, a newly created receiver stop goes after the
                                                // end stop.
                                                propagateAddressToConsignmentEnd = true;
                                            }
                                            hasChildrenWithLaterAddressOrder = true;
                                        }
                                    }
                                    // The walk stops at the boundary before testing that stop for
                                    // a match.
                                    if (hasChildrenWithLaterAddressOrder)
                                    {
                                        break;
                                    }

                                    if (CheckConsignmentAddressMatch(addrModel, childAddress))
                                    {
                                        addressConsignment = addrModel;
                                    }
                                }
                            }
                        }
                        if (addressConsignment == null)
                        {
                            // Did not find a previous address, create new one
                            Directions direction;
                            // A new sender stop goes right after the start stop. It goes in front
                            // of all stops, with no anchor, when the start's shipment is on a
                            // ferry or the sibling check asked for it.
                            if (childAddressModel.IsShipmentSenderAddress)
                            {
                                direction = Directions.After;
                                Address adr = StartAddress;
                                if (adr.ShipmentFrom.ConnectedToFerry || propagateAddressToConsignmentStart)
                                {
                                    direction = Directions.Before;
                                    adr = null;
                                }
                                AddShipmentAddress(adr, direction, out addressConsignment);
                            }
                            else
                            {
                                // A new receiver stop goes right before the end stop. It goes
                                // after all stops, with no anchor, when the end's shipment is on a
                                // ferry or the earlier check asked for it.
                                direction = Directions.Before;
                                Address adr = EndAddress;
                                if (adr.ShipmentTo.ConnectedToFerry || propagateAddressToConsignmentEnd)
                                {
                                    direction = Directions.After;
                                    adr = null;
                                }
                                AddShipmentAddress(adr, direction, out addressConsignment);
                            }
                            Address.Copy(childAddress, addressConsignment, CopyMode.Consignment); // Set consignment address data, such as country, city and zipcode 
                        }
                        Model.Order.ConsignmentAddress consignmentAddressModel = new Model.Order.ConsignmentAddress();
                        consignmentAddressModel.OFF_Id = OFF_Id;
                        // CAR_Id 0 together with the Save action marks a new link, which the save
                        // will insert.
                        consignmentAddressModel.CAR_Id = 0;
                        consignmentAddressModel.CAR_ADR_Id_Child = childAddress.ADR_Id;
                        consignmentAddressModel.CAR_ADR_Id_Consignment = addressConsignment.ADR_Id;
                        consignmentAddressModel.CAR_ManuallyAssigned = false;
                        consignmentAddressModel.CAR_SHI_Id = childAddressModel.SHI_Id_Child;
                        consignmentAddressModel.IsShipmentSenderAddress = childAddressModel.IsShipmentSenderAddress;
                        consignmentAddressModel.SaveAction = ModelBase.SaveActions.Save;

                        // Create and save ConsignmentAddress object in consignment Address object
                        var consignmentAddress = _consignmentAddressFactory.Create(this, childAddress, consignmentAddressModel);
                        addressConsignment.Connections.Add(consignmentAddress);
                        deliveryModel.ConsignmentAddresses.Add(consignmentAddressModel);
                    }
                }

                // Remove connections no longer served by child
                List<Address> addressesWithDeletedConnections = new List<Address>();
                // Links left over from the start of the method are detached from every stop and
                // marked for deletion. The backwards index loop keeps RemoveAt from skipping
                // entries.
                foreach (var carModel in carModels)
                {
                    foreach (var address in Addresses)
                    {
                        for (int i = address.Connections.Count - 1; i >= 0; i--)
                        {
                            if (address.Connections[i].Model.CAR_Id == carModel.CAR_Id)
                            {
                                address.Connections.RemoveAt(i);
                                // Stops that lose their last link are remembered only when the
                                // type propagates address changes. These stops may then be removed
                                // even if they were manually edited.
                                if (ConsignmentType.CNT_PropagateAddressChanges && address.Connections.Count == 0 && !addressesWithDeletedConnections.Contains(address))
                                {
                                    addressesWithDeletedConnections.Add(address);
                                }
                            }
                        }
                    }
                    carModel.SaveAction = ModelBase.SaveActions.Delete;
                }

                // Cleanup addresses that are no longer needed
                if (ConsignmentType.CNT_CreateNewAddresses)
                {
                    // Cleanup runs over a reversed sequence of the stops and deletes any stop that
                    // has no links left. It spares manually edited stops that did not just lose
                    // links, start and end stops that did not lose links, and stops whose shipment
                    // is on a ferry.
                    foreach (var address in Addresses.Reverse())
                    {
                        if (address.ADR_ManualEdit == true && addressesWithDeletedConnections.Contains(address) == false) // Dont remove manually edited or created addreses
                        {
                            continue;
                        }
                        if (addressesWithDeletedConnections.Contains(address) || (address != StartAddress && address != EndAddress))
                        {
                            if (address.Connections.Count <= 0)
                            {
                                if (address.ShipmentFrom?.ConnectedToFerry == true)
                                {
                                    continue;
                                }
                                if (address.ShipmentTo?.ConnectedToFerry == true)
                                {
                                    continue;
                                }
                                DeleteShipmentAddress(address); // No child keeping track of them anymore, get rid of them!
                            }
                        }
                    }
                }

                if (ConsignmentType.CNT_ConsignmentShipmentsShareUpdate)
                {
                    // The first active shipment with a vehicle, employee or the third resource id
                    // set provides the resources. The ids are summed, so any positive id
                    // qualifies.
                    var shipmentWithResource = GetActiveShipments().FirstOrDefault(x => (x.SHI_VHC_Id + x.SHI_EMP_Id + x.SHI_SCO_Id) > 0);
                    if (shipmentWithResource != null)
                    {
                        // Only unsaved shipments (SHI_Id 0) get the resource and trailer copied.
                        // Existing shipments keep their own.
                        var newShipments = GetActiveShipments().Where(x => x.SHI_Id == 0).ToList();
                        newShipments.ForEach(y =>
                        {
                            y.SetResource(shipmentWithResource.SHI_OFF_Id_Resource, shipmentWithResource.SHI_EMP_Id, shipmentWithResource.SHI_VHC_Id, shipmentWithResource.SHI_SCO_Id, shipmentWithResource.SHI_WSE_Id, Shipment.UpdateAddServiceResourceModes.IfNotManuallyChanged);
                            y.SetTrailer(shipmentWithResource.SHI_OFF_Id_Resource, shipmentWithResource.SHI_VHC_Id_Trailer);
                        });
                    }
                }

                // Tolls are locked only when stops are fixed by the type and no links were
                // removed.
                if (!ConsignmentType.CNT_CreateNewAddresses && addressesWithDeletedConnections.Count == 0)
                {
                    LockTolls = true;
                }

                // Dependent address and shipment data is recalculated only when some address or
                // link model is pending a save or delete.
                if (deliveryModel.Addresses.Any(adr => adr.SaveAction != ModelBase.SaveActions.Nothing) || deliveryModel.ConsignmentAddresses.Any(car => car.SaveAction != ModelBase.SaveActions.Nothing))
                {
                    UpdateAddressAndShipmentDataAfterChanges();
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so links and stops changed before the failure
                // stay as they are.
                _cyritiaLogger.LogError(ex);
            }
        }

        /// <summary>
        /// A shared non-zero HUB id counts as a match whatever the address fields say. Otherwise
        /// the two Body values must be equal.
        /// </summary>
        private static bool CheckConsignmentAddressMatch(Address addressInConsignment, Address childAddess)
        {
            // Ignore address data if the HUB Id match
            if (addressInConsignment.ADR_HUB_Id != 0 && addressInConsignment.ADR_HUB_Id == childAddess.ADR_HUB_Id)
            {
                return true;
            }
            // Compare address data, but ignore order date to handle for example a load Sweden daily Rome weekly
            if (addressInConsignment.Body == childAddess.Body)
            {
                return true;
            }
            return false;
        }

        public void InsertCARAddressBefore(object param)
        {
            // An Address argument inserts a new empty stop before it. A ConsignmentAddress moves
            // that link to a new stop before its current one. Any other argument is ignored.
            if (param is Address)
            {
                var address = param as Address;
                AddShipmentAddress(address, Directions.Before);
            }
            else if (param is ConsignmentAddress)
            {
                var ca = param as ConsignmentAddress;
                InsertCARAddress(ca, Directions.Before);
            }
        }

        public static bool CanInsertCARAddressBefore
        {
            get
            {
                // Always true, so insertion before a stop is never disabled.
                return true;
            }
        }

        public void InsertCARAddressAfter(object param)
        {
            // Mirror of InsertCARAddressBefore, inserting after the given stop.
            if (param is Address)
            {
                var address = param as Address;
                AddShipmentAddress(address, Directions.After);
            }
            else if (param is ConsignmentAddress)
            {
                var ca = param as ConsignmentAddress;
                InsertCARAddress(ca, Directions.After);
            }
        }

        public static bool CanInsertCARAddressAfter
        {
            get
            {
                // Always true, so insertion after a stop is never disabled.
                return true;
            }
        }

        private void InsertCARAddress(ConsignmentAddress ca, Directions direction)
        {
            // Set first, so the manual stop change does not trigger automatic dispatching.
            _noAutomaticAutoDispatch = true;
            var adr = Addresses[OFF_Id, ca.CAR_ADR_Id_Consignment];
            // The new stop is placed next to the link's current stop and then filled with the
            // child address data, so it describes the child's location.
            AddShipmentAddress(adr, direction, out Address newAddress);
            Address.Copy(ca.ChildAddress, newAddress, CopyMode.Consignment); // Copy child address data into the new address
            // The link is moved from the old stop to the new one, and its consignment address id
            // is updated so the two stay consistent.
            adr.Connections.Remove(ca);
            ca.CAR_ADR_Id_Consignment = newAddress.ADR_Id;
            newAddress.Connections.Add(ca);

            // Notifies listeners that the stop list changed.
            OnPropertyChanged("Addresses");
        }

        public decimal? ConsignmentTotalIncome
        {
            get
            {
                // Null when there are no consigned shipments. Otherwise it is the sum of each
                // shipment's delivery income, for example 100 and 50 give 150.
                decimal? income = null;
                foreach (var shi in ConsignedShipments)
                {
                    income = (income ?? 0) + shi.Delivery.TotalIncome;
                }
                return income;
            }
        }
        public decimal? ConsignmentTotalCost
        {
            get
            {
                // Same rule as the income total, summing each consigned shipment's delivery cost.
                decimal? cost = null;
                foreach (var shi in ConsignedShipments)
                {
                    cost = (cost ?? 0) + shi.Delivery.TotalCost;
                }
                return cost;
            }
        }
        public decimal? ConsignmentTotalResult
        {
            get
            {
                // Null when either total is null, for example with no consigned shipments.
                // Otherwise income minus cost, so 150 and 90 give 60.
                if (ConsignmentTotalIncome == null || ConsignmentTotalCost == null)
                {
                    return null;
                }
                return (ConsignmentTotalIncome ?? 0) - (ConsignmentTotalCost ?? 0);
            }
        }

        public event EventHandler PriceIsChanged;

        /// <summary>
        /// Exposes the injected factories so callers can create child data objects that share this
        /// delivery's dependencies.
        /// </summary>
        public IDangerousGoodsFactory OrderDataDangerousGoodsFactory
        {
            get
            {
                return _dataDangerousGoodsFactory;
            }
        }

        public INotificationRequestFactory OrderDataNotificationRequestFactory
        {
            get
            {
                return _dataNotificationRequestFactory;
            }
        }

        public IPackageFactory OrderDataPackageFactory
        {
            get
            {
                return _dataOrderPackageFactory;
            }
        }
        public IPODFactory OrderDataPODFactory
        {
            get
            {
                return _dataPODFactory;
            }
        }
        public IPriceItemFactory OrderDataPriceItemFactory
        {
            get
            {
                return _dataPriceItemFactory;
            }
        }

        public IExternalCreditDataFactory OrderDataExternalCreditDataFactory
        {
            get
            {
                return _externalCreditDataFactory;
            }
        }

        public override bool DataChanged
        {
            get
            {
                return base.DataChanged;
            }
            set
            {
                // The model's save action follows the changed flag, except while the delivery is
                // marked for deletion, so a pending delete is not overwritten.
                base.DataChanged = value;
                if (!Delete)
                {
                    _model.SaveAction = value == true ? ModelBase.SaveActions.Save : ModelBase.SaveActions.Nothing;
                }
            }
        }


        protected void OnPriceIsChanged()
        {
            try
            {
                // Handler exceptions are logged and swallowed, so a failing subscriber cannot
                // break the price update that raised the event.
                if (PriceIsChanged != null)
                {
                    PriceIsChanged(this, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex);
            }
        }

        public event EventHandler PriceIsBlocked;


        protected void OnPriceBlocked()
        {
            try
            {
                // Same rule as OnPriceIsChanged: handler errors are logged and swallowed.
                if (PriceIsBlocked != null)
                {
                    PriceIsBlocked(this, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex);
            }
        }

        public Model.IUserQuestionHandler UserQuestion { get; set; }

        /// <summary>
        /// Do not automatically update OrderDate if contract dictates
        /// </summary>
        public bool DontSetManualOrderDate
        {
            get;
            set;
        }

        /// <summary>
        /// To decide if we should wait for async web comands and handle errors (like a dialog) or if we should use "incorrect" sync commands internally
        /// This is used in both worker and user mode, to be able to inform the caller of errors
        /// </summary>
        public bool WebMode { get; set; }

        /// <summary>
        /// Deferral nests. Each DeferWebPropertyChanged call must be matched by one
        /// FlushWebPropertyChanged call before the deferred notifications go out.
        /// </summary>
        public bool IsWebPropertyChangedDeferred => _webPropertyChangedDeferDepth > 0;

        public void DeferWebPropertyChanged()
        {
            _webPropertyChangedDeferDepth++;
        }

        public void FlushWebPropertyChanged()
        {
            // The depth never drops below zero. Example: two defers and one flush leave depth 1
            // and send nothing; the second flush reaches 0 and sends.
            if (_webPropertyChangedDeferDepth > 0)
            {
                _webPropertyChangedDeferDepth--;
            }
            if (_webPropertyChangedDeferDepth > 0)
            {
                return;
            }

            // At depth zero, including a flush with no pending defer, each price item flushes its
            // deferred notifications. The loop runs over ItemsClone.
            foreach (var priceItem in PriceItems.ItemsClone)
            {
                priceItem.FlushDeferredWebPropertyChanged();
            }
        }

        public bool WebWait { get; set; }

        public string WebClientConnection { get { return webClientConnection; } set { webClientConnection = value; } }

        public void ResetManualOrderDate()
        {
            // Clearing the stored manual order date lets the order date be set automatically
            // again.
            _manualOrderDate = null;
        }
    }
}

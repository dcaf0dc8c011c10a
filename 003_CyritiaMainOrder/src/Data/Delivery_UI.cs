/*
 * Part of the Delivery class, covering the operations the order screens and dispatch call on a
 * delivery. ApplyShipmentChanges takes a batch of change values, dispatches each by its element id
 * onto the delivery, the given shipment or one of its child records, then runs
 * PerformWorkerTimerTasks and, if a flagged element was touched, clears DEL_ReadyForInvoicing.
 * Package creation and splitting work on snapshots of the package collection, and
 * HandleIdAfterSave passes the rollback flag from the delivery down to every child collection and
 * price object. The selection properties share backing fields and raise change notifications for
 * bindings. The address commands set _noAutomaticAutoDispatch before delegating to
 * AddShipmentAddress or MoveShipmentAddress, and SwitchAddresses swaps the contents of the start
 * and end addresses while each object keeps its own identity.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using AsyncAwaitBestPractices.MVVM;
using NodaTime;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Common.MessageBox;
using Cyritia.Main.FileStorage.Retriever.Core;
using Cyritia.Main.GisProvider;
using Cyritia.Main.Message.Server.Library;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.Lists;
using Cyritia.Main.Order.Price;
using Cyritia.Main.Report;
using Cyritia.Main.Server;
using Cyritia.Main.Utility;
using Newtonsoft.Json;
using PriceItem = Cyritia.Main.Model.Order.PriceItem;
using DeliveryLooseItemBalance = Cyritia.Main.Model.Order.DeliveryLooseItemBalance;

namespace Cyritia.Main.Order.Data
{
    public partial class Delivery
    {
        #region ApplyShipmentChanges


        /// <summary>
        /// Applies every value in the change set in order, so if two values target the same field
        /// the later one wins. Always returns true; a failing cast or conversion throws out of the
        /// loop and leaves the earlier values applied.
        /// </summary>
        public bool ApplyShipmentChanges(ShipmentChange shipmentChange, int USR_Id)
        {
            // Becomes true when any applied element is configured with
            // SCD_MakeOrderNotReadyForInvoicing, and stays true for the rest of the batch.
            bool invoicingControlInfoChanged = false;

            // The shipment is resolved once under the delivery's own OFF_Id and is shared by every
            // shipment-level case below. Child records are instead looked up under each value's
            // own OFF_Id.
            int shipmentId = shipmentChange.SCA_SHI_Id;
            var shipment = Shipments[OFF_Id, shipmentId];
            // The five child references are reset for each value, so a value only affects the
            // child records whose ids it carries itself and never one left over from an earlier
            // value.
            foreach (var shipmentChangeValue in shipmentChange.ShipmentChangeValues)
            {
                Address? changesAddress = null;
                PriceItem? changesPriceItem = null;
                Package? changesPackage = null;
                Damage? changesDamage = null;
                DeliveryLooseItemBalance? changesDeliveryLooseItemBalance = null;
                // Only the element's invoicing flag is read here. The switch below uses the raw
                // SCV_SCE_Id cast to the enum, not this cache entry.
                var shipmentChangeElement = _cache.ShipmentChangeElements.GetSingle(OFF_Id, shipmentChangeValue.SCV_SCE_Id);

                // Clearing DEL_ReadyForInvoicing is deferred until after all values and the worker
                // tasks have run, so the clear is the last step.
                if (shipmentChangeElement.SCD_MakeOrderNotReadyForInvoicing) { invoicingControlInfoChanged = true; }

                // An id of 0 means the value carries no record of that kind. The variable then
                // stays null, and the matching null-checked cases below do nothing.
                if (shipmentChangeValue.SCV_ADR_Id != 0) { changesAddress = Addresses[shipmentChangeValue.OFF_Id, shipmentChangeValue.SCV_ADR_Id]; }
                if (shipmentChangeValue.SCV_PIT_Id != 0) { changesPriceItem = PriceItems[shipmentChangeValue.OFF_Id, shipmentChangeValue.SCV_PIT_Id]; }
                if (shipmentChangeValue.SCV_PAC_Id != 0) { changesPackage = Packages[shipmentChangeValue.OFF_Id, shipmentChangeValue.SCV_PAC_Id]; }
                if (shipmentChangeValue.SCV_DAM_Id != 0) { changesDamage = Damages[shipmentChangeValue.OFF_Id, shipmentChangeValue.SCV_DAM_Id]; }
                if (shipmentChangeValue.SCV_DLB_Id != 0) { changesDeliveryLooseItemBalance = DeliveryLooseItemBalances[shipmentChangeValue.OFF_Id, shipmentChangeValue.SCV_DLB_Id]; }
                // Element ids that match none of the cases fall through the switch without effect,
                // because there is no default branch.
                switch ((SCE_ShipmentChangeElement)shipmentChangeValue.SCV_SCE_Id)
                {
                    case SCE_ShipmentChangeElement.ADR_AddrLine1:
                        // The hard string cast requires SCV_Value to be a string or null; a null
                        // value clears the field, while a boxed number would throw
                        // InvalidCastException.
                        if (changesAddress != null) { changesAddress.ADR_AddrLine1 = (string)shipmentChangeValue.SCV_Value; }
                        break;
                    case SCE_ShipmentChangeElement.ADR_AddrLine2:
                        if (changesAddress != null) { changesAddress.ADR_AddrLine2 = (string)shipmentChangeValue.SCV_Value; }
                        break;
                    case SCE_ShipmentChangeElement.ADR_AddrLine3:
                        if (changesAddress != null) { changesAddress.ADR_AddrLine3 = (string)shipmentChangeValue.SCV_Value; }
                        break;
                    case SCE_ShipmentChangeElement.ADR_Company:
                        if (changesAddress != null) { changesAddress.ADR_Company = (string)shipmentChangeValue.SCV_Value; }
                        break;
                    case SCE_ShipmentChangeElement.ADR_Street:
                        if (changesAddress != null) { changesAddress.ADR_Street = (string)shipmentChangeValue.SCV_Value; }
                        break;
                    case SCE_ShipmentChangeElement.ADR_StreetNo:
                        if (changesAddress != null) { changesAddress.ADR_StreetNo = (string)shipmentChangeValue.SCV_Value; }
                        break;
                    case SCE_ShipmentChangeElement.ADR_ZipCode:
                        if (changesAddress != null) { changesAddress.ADR_ZipCode = (string)shipmentChangeValue.SCV_Value; }
                        break;
                    case SCE_ShipmentChangeElement.ADR_City:
                        if (changesAddress != null) { changesAddress.ADR_City = (string)shipmentChangeValue.SCV_Value; }
                        break;
                    case SCE_ShipmentChangeElement.ADR_State:
                        if (changesAddress != null) { changesAddress.ADR_State = (string)shipmentChangeValue.SCV_Value; }
                        break;
                    case SCE_ShipmentChangeElement.ADR_EntreCode:
                        if (changesAddress != null) { changesAddress.ADR_EntreCode = (string)shipmentChangeValue.SCV_Value; }
                        break;
                    case SCE_ShipmentChangeElement.ADR_Phone:
                        if (changesAddress != null) { changesAddress.ADR_Phone = (string)shipmentChangeValue.SCV_Value; }
                        break;
                    case SCE_ShipmentChangeElement.ADR_Fax:
                        if (changesAddress != null) { changesAddress.ADR_Fax = (string)shipmentChangeValue.SCV_Value; }
                        break;
                    case SCE_ShipmentChangeElement.ADR_EmailAddress:
                        if (changesAddress != null) { changesAddress.ADR_EmailAddress = (string)shipmentChangeValue.SCV_Value; }
                        break;
                    case SCE_ShipmentChangeElement.ADR_Info:
                        if (changesAddress != null) { changesAddress.ADR_Info = (string)shipmentChangeValue.SCV_Value; }
                        break;
                    case SCE_ShipmentChangeElement.DEL_OrderDate:
                        // A DateTime value is used as is; anything else is turned into a string
                        // and parsed with DateTime.Parse under the current culture, then reduced
                        // to a NodaTime LocalDate. SCV_Value must not be null here, because
                        // ToString on null throws.
                        DEL_OrderDate = (shipmentChangeValue.SCV_Value is DateTime ? (DateTime)shipmentChangeValue.SCV_Value : DateTime.Parse(shipmentChangeValue.SCV_Value.ToString()!)).ToNodaLocalDate();
                        break;
                    case SCE_ShipmentChangeElement.DEL_FreightBill:
                        DEL_FreightBill = (string)shipmentChangeValue.SCV_Value;
                        break;
                    case SCE_ShipmentChangeElement.DEL_ProjectNumber:
                        DEL_ProjectNumber = (string)shipmentChangeValue.SCV_Value;
                        break;
                    case SCE_ShipmentChangeElement.SCE_DEL_ProjectName:
                        // This element writes CustomerProjectName rather than a DEL_ field, unlike
                        // its neighbours.
                        CustomerProjectName = (string)shipmentChangeValue.SCV_Value;
                        break;
                    case SCE_ShipmentChangeElement.DEL_GoodsType:
                        DEL_GoodsType = (string)shipmentChangeValue.SCV_Value;
                        break;
                    case SCE_ShipmentChangeElement.DEL_SenderReference:
                        DEL_SenderReference = (string)shipmentChangeValue.SCV_Value;
                        break;
                    case SCE_ShipmentChangeElement.DEL_ReceiverReference:
                        DEL_ReceiverReference = (string)shipmentChangeValue.SCV_Value;
                        break;
                    case SCE_ShipmentChangeElement.DEL_DistanceKm:
                        // Distance is stored on the shipment when PST_PDS_Id is Shipment, or when
                        // this is a consignment and PST_PDS_Id is not None. Otherwise it goes on the
                        // delivery. On the shipment, the driven and customer distances both get
                        // the same value.
                        if (PriceServiceType.PST_PDS_Id == PDS_PriceDistanceSummarising.Shipment || (IsConsignment && PriceServiceType.PST_PDS_Id != PDS_PriceDistanceSummarising.None))
                        {
                            // Both the driven and the customer distance are set from the same
                            // converted value. Convert.ToDecimal turns a null value into 0.
                            shipment.SHI_DistanceKM = Convert.ToDecimal(shipmentChangeValue.SCV_Value);
                            shipment.SHI_CustomerDistanceKM = Convert.ToDecimal(shipmentChangeValue.SCV_Value);
                        }
                        else
                        {
                            DEL_DistanceKM = Convert.ToDecimal(shipmentChangeValue.SCV_Value);
                        }
                        break;
                    case SCE_ShipmentChangeElement.DEL_TimeMinutes:
                        // Routed like distance, but keyed only on PST_PTS_Id equal to 2 after an
                        // int cast, with no consignment clause. With any other value the minutes
                        // go on the delivery.
                        if ((int)PriceServiceType.PST_PTS_Id == 2)
                        {
                            shipment.SHI_TimeMinutes = Convert.ToDecimal(shipmentChangeValue.SCV_Value);
                            shipment.SHI_CustomerTimeMinutes = Convert.ToDecimal(shipmentChangeValue.SCV_Value);
                        }
                        else
                        {
                            DEL_TimeMinutes = Convert.ToDecimal(shipmentChangeValue.SCV_Value);
                        }
                        break;
                    case SCE_ShipmentChangeElement.DEL_Volume:
                        // The dimension fields below use Convert.ToDecimal, so numeric strings and
                        // other numeric types are accepted, and null becomes 0.
                        DEL_Volume = Convert.ToDecimal(shipmentChangeValue.SCV_Value);
                        break;
                    case SCE_ShipmentChangeElement.DEL_Area:
                        DEL_Area = Convert.ToDecimal(shipmentChangeValue.SCV_Value);
                        break;
                    case SCE_ShipmentChangeElement.DEL_LoadMeter:
                        DEL_LoadMeter = Convert.ToDecimal(shipmentChangeValue.SCV_Value);
                        break;
                    case SCE_ShipmentChangeElement.DEL_Weight:
                        DEL_Weight = Convert.ToDecimal(shipmentChangeValue.SCV_Value);
                        break;
                    case SCE_ShipmentChangeElement.DEL_ExtraDimension1:
                        DEL_ExtraDimension1 = Convert.ToDecimal(shipmentChangeValue.SCV_Value);
                        break;
                    case SCE_ShipmentChangeElement.DEL_ExtraDimension2:
                        DEL_ExtraDimension2 = Convert.ToDecimal(shipmentChangeValue.SCV_Value);
                        break;
                    case SCE_ShipmentChangeElement.DEL_ExtraDimension3:
                        DEL_ExtraDimension3 = Convert.ToDecimal(shipmentChangeValue.SCV_Value);
                        break;
                    case SCE_ShipmentChangeElement.DEL_ExtraDimension4:
                        DEL_ExtraDimension4 = Convert.ToDecimal(shipmentChangeValue.SCV_Value);
                        break;
                    case SCE_ShipmentChangeElement.DEL_ExtraDimension5:
                        DEL_ExtraDimension5 = Convert.ToDecimal(shipmentChangeValue.SCV_Value);
                        break;
                    case SCE_ShipmentChangeElement.DEL_Packages:
                        // Convert.ToInt32 rounds a fractional value to the nearest integer and
                        // turns null into 0.
                        DEL_Packages = Convert.ToInt32(shipmentChangeValue.SCV_Value);
                        break;
                    case SCE_ShipmentChangeElement.DEL_ExternalMessage:
                        DEL_ExternalMessage = (string)shipmentChangeValue.SCV_Value;
                        break;
                    case SCE_ShipmentChangeElement.DEL_ExtraId1:
                        DEL_ExtraId1 = (string)shipmentChangeValue.SCV_Value;
                        break;
                    case SCE_ShipmentChangeElement.DEL_ExtraId2:
                        DEL_ExtraId2 = (string)shipmentChangeValue.SCV_Value;
                        break;
                    case SCE_ShipmentChangeElement.DEL_ExtraId3:
                        DEL_ExtraId3 = (string)shipmentChangeValue.SCV_Value;
                        break;
                    case SCE_ShipmentChangeElement.DEL_ExtraId4:
                        DEL_ExtraId4 = (string)shipmentChangeValue.SCV_Value;
                        break;
                    case SCE_ShipmentChangeElement.DEL_ExtraId5:
                        DEL_ExtraId5 = (string)shipmentChangeValue.SCV_Value;
                        break;
                    case SCE_ShipmentChangeElement.DEL_Text:
                        DEL_Text = (string)shipmentChangeValue.SCV_Value;
                        break;
                    case SCE_ShipmentChangeElement.DEL_SenderInstruction:
                        DEL_SenderInstruction = (string)shipmentChangeValue.SCV_Value;
                        break;
                    case SCE_ShipmentChangeElement.DEL_ExtraText:
                        DEL_ExtraText = (string)shipmentChangeValue.SCV_Value;
                        break;
                    case SCE_ShipmentChangeElement.SCE_DEL_TFR_Id:
                        // DEL_TFR_Id is set through Convert.ToInt32, so a null value stores 0
                        // rather than clearing it.
                        DEL_TFR_Id = Convert.ToInt32(shipmentChangeValue.SCV_Value);
                        break;
                    case SCE_ShipmentChangeElement.SCE_DEL_TimeFailureComment:
                        DEL_TimeFailureComment = (string)shipmentChangeValue.SCV_Value;
                        break;
                    case SCE_ShipmentChangeElement.PIT_Quantity:
                        // Quantities are written to the ManualEditValue properties, not to the
                        // quantity fields themselves.
                        if (changesPriceItem != null) { changesPriceItem.PIT_QuantityManualEditValue = Convert.ToDecimal(shipmentChangeValue.SCV_Value); }
                        break;
                    case SCE_ShipmentChangeElement.PIT_Unit1Quantity:
                        if (changesPriceItem != null) { changesPriceItem.PIT_Unit1QuantityManualEditValue = Convert.ToDecimal(shipmentChangeValue.SCV_Value); }
                        break;
                    case SCE_ShipmentChangeElement.PIT_Unit2Quantity:
                        if (changesPriceItem != null) { changesPriceItem.PIT_Unit2QuantityManualEditValue = Convert.ToDecimal(shipmentChangeValue.SCV_Value); }
                        break;
                    case SCE_ShipmentChangeElement.PIT_ExtraId1:
                        if (changesPriceItem != null) { changesPriceItem.PIT_ExtraId1 = (string)shipmentChangeValue.SCV_Value; }
                        break;
                    case SCE_ShipmentChangeElement.PIT_ExtraId2:
                        if (changesPriceItem != null) { changesPriceItem.PIT_ExtraId2 = (string)shipmentChangeValue.SCV_Value; }
                        break;
                    case SCE_ShipmentChangeElement.PIT_ExtraId3:
                        if (changesPriceItem != null) { changesPriceItem.PIT_ExtraId3 = (string)shipmentChangeValue.SCV_Value; }
                        break;
                    case SCE_ShipmentChangeElement.PIT_ExtraId4:
                        if (changesPriceItem != null) { changesPriceItem.PIT_ExtraId4 = (string)shipmentChangeValue.SCV_Value; }
                        break;
                    case SCE_ShipmentChangeElement.PIT_ExtraId5:
                        if (changesPriceItem != null) { changesPriceItem.PIT_ExtraId5 = (string)shipmentChangeValue.SCV_Value; }
                        break;
                    case SCE_ShipmentChangeElement.PIT_ExtraId6:
                        if (changesPriceItem != null) { changesPriceItem.PIT_ExtraId6 = (string)shipmentChangeValue.SCV_Value; }
                        break;
                    case SCE_ShipmentChangeElement.PIT_ExtraId7:
                        if (changesPriceItem != null) { changesPriceItem.PIT_ExtraId7 = (string)shipmentChangeValue.SCV_Value; }
                        break;
                    case SCE_ShipmentChangeElement.PIT_ExtraId8:
                        if (changesPriceItem != null) { changesPriceItem.PIT_ExtraId8 = (string)shipmentChangeValue.SCV_Value; }
                        break;
                    case SCE_ShipmentChangeElement.PIT_Descr:
                        if (changesPriceItem != null) { changesPriceItem.PIT_Descr = (string)shipmentChangeValue.SCV_Value; }
                        break;
                    case SCE_ShipmentChangeElement.PIT_PCC_Id:
                        // Unlike PIT_MAS_Id below, this uses a direct unboxing cast, so SCV_Value
                        // must be a boxed int; a long, a decimal or null would throw.
                        if (changesPriceItem != null) { changesPriceItem.PIT_PCC_Id = (int)shipmentChangeValue.SCV_Value; }
                        break;
                    case SCE_ShipmentChangeElement.PIT_MAS_Id:
                        if (changesPriceItem != null) { changesPriceItem.PIT_MAS_Id = Convert.ToInt32(shipmentChangeValue.SCV_Value); }
                        break;
                    case SCE_ShipmentChangeElement.SCE_PIT_Delete:
                        // Deletion only sets the Delete flag on the price item. The item stays in
                        // PriceItems, and SCV_Value is ignored.
                        if (changesPriceItem != null) { changesPriceItem.Delete = true; }
                        break;

                    case SCE_ShipmentChangeElement.PAC_Quantity:
                        if (changesPackage != null) { changesPackage.PAC_Quantity = Convert.ToInt32(shipmentChangeValue.SCV_Value); }
                        break;
                    case SCE_ShipmentChangeElement.PAC_Weight:
                        if (changesPackage != null) { changesPackage.PAC_Weight = Convert.ToDecimal(shipmentChangeValue.SCV_Value); }
                        break;
                    case SCE_ShipmentChangeElement.PAC_Volume:
                        if (changesPackage != null) { changesPackage.PAC_Volume = Convert.ToDecimal(shipmentChangeValue.SCV_Value); }
                        break;
                    case SCE_ShipmentChangeElement.PAC_LoadMeter:
                        if (changesPackage != null) { changesPackage.PAC_LoadMeter = Convert.ToDecimal(shipmentChangeValue.SCV_Value); }
                        break;
                    case SCE_ShipmentChangeElement.PAC_Width:
                        if (changesPackage != null) { changesPackage.PAC_Width = Convert.ToDecimal(shipmentChangeValue.SCV_Value); }
                        break;
                    case SCE_ShipmentChangeElement.PAC_Height:
                        if (changesPackage != null) { changesPackage.PAC_Height = Convert.ToDecimal(shipmentChangeValue.SCV_Value); }
                        break;
                    case SCE_ShipmentChangeElement.PAC_Depth:
                        if (changesPackage != null) { changesPackage.PAC_Depth = Convert.ToDecimal(shipmentChangeValue.SCV_Value); }
                        break;
                    case SCE_ShipmentChangeElement.PAC_ExtraDimension1:
                        if (changesPackage != null) { changesPackage.PAC_ExtraDimension1 = Convert.ToDecimal(shipmentChangeValue.SCV_Value); }
                        break;
                    case SCE_ShipmentChangeElement.PAC_ExtraDimension2:
                        if (changesPackage != null) { changesPackage.PAC_ExtraDimension2 = Convert.ToDecimal(shipmentChangeValue.SCV_Value); }
                        break;
                    case SCE_ShipmentChangeElement.PAC_ExtraDimension3:
                        if (changesPackage != null) { changesPackage.PAC_ExtraDimension3 = Convert.ToDecimal(shipmentChangeValue.SCV_Value); }
                        break;
                    case SCE_ShipmentChangeElement.PAC_ExtraDimension4:
                        if (changesPackage != null) { changesPackage.PAC_ExtraDimension4 = Convert.ToDecimal(shipmentChangeValue.SCV_Value); }
                        break;
                    case SCE_ShipmentChangeElement.PAC_ExtraDimension5:
                        if (changesPackage != null) { changesPackage.PAC_ExtraDimension5 = Convert.ToDecimal(shipmentChangeValue.SCV_Value); }
                        break;
                    case SCE_ShipmentChangeElement.PAC_Area:
                        if (changesPackage != null) { changesPackage.PAC_Area = Convert.ToDecimal(shipmentChangeValue.SCV_Value); }
                        break;
                    case SCE_ShipmentChangeElement.PAC_Text:
                        if (changesPackage != null) { changesPackage.PAC_Text = (string)shipmentChangeValue.SCV_Value; }
                        break;
                    case SCE_ShipmentChangeElement.PAC_PackageType:
                        if (changesPackage != null) { changesPackage.PAC_PackageType = (string)shipmentChangeValue.SCV_Value; }
                        break;
                    case SCE_ShipmentChangeElement.PAC_GoodsType:
                        if (changesPackage != null) { changesPackage.PAC_GoodsType = (string)shipmentChangeValue.SCV_Value; }
                        break;
                    case SCE_ShipmentChangeElement.PAC_PackageId:
                        if (changesPackage != null) { changesPackage.PAC_PackageId = (string)shipmentChangeValue.SCV_Value; }
                        break;
                    case SCE_ShipmentChangeElement.PAC_ExtraId1:
                        if (changesPackage != null) { changesPackage.PAC_ExtraId1 = (string)shipmentChangeValue.SCV_Value; }
                        break;
                    case SCE_ShipmentChangeElement.PAC_ExtraId2:
                        if (changesPackage != null) { changesPackage.PAC_ExtraId2 = (string)shipmentChangeValue.SCV_Value; }
                        break;
                    case SCE_ShipmentChangeElement.PAC_ExtraId3:
                        if (changesPackage != null) { changesPackage.PAC_ExtraId3 = (string)shipmentChangeValue.SCV_Value; }
                        break;
                    case SCE_ShipmentChangeElement.PAC_ExtraId4:
                        if (changesPackage != null) { changesPackage.PAC_ExtraId4 = (string)shipmentChangeValue.SCV_Value; }
                        break;
                    case SCE_ShipmentChangeElement.PAC_ExtraId5:
                        if (changesPackage != null) { changesPackage.PAC_ExtraId5 = (string)shipmentChangeValue.SCV_Value; }
                        break;
                    case SCE_ShipmentChangeElement.DAM_DAT_Id:
                        // As with PIT_PCC_Id, the unboxing cast requires a boxed int, and
                        // DLB_LIT_Id below carries the same requirement.
                        if (changesDamage != null) { changesDamage.DAM_DAT_Id = (int)shipmentChangeValue.SCV_Value; }
                        break;

                    case SCE_ShipmentChangeElement.DAM_Comment:
                        if (changesDamage != null) { changesDamage.DAM_Comment = (string)shipmentChangeValue.SCV_Value; }
                        break;
                    case SCE_ShipmentChangeElement.DLB_LIT_Id:
                        if (changesDeliveryLooseItemBalance != null) { changesDeliveryLooseItemBalance.DLB_LIT_Id = (int)shipmentChangeValue.SCV_Value; }
                        break;
                    case SCE_ShipmentChangeElement.DLB_StartingQuantity:
                        // Both loose-item quantities go through Util.NumericOrDefault with 0 as
                        // the default argument.
                        if (changesDeliveryLooseItemBalance != null) { changesDeliveryLooseItemBalance.DLB_StartingQuantity = Util.NumericOrDefault(shipmentChangeValue.SCV_Value, 0); }
                        break;
                    case SCE_ShipmentChangeElement.DLB_EndingQuantitiy:
                        if (changesDeliveryLooseItemBalance != null) { changesDeliveryLooseItemBalance.DLB_EndingQuantity = Util.NumericOrDefault(shipmentChangeValue.SCV_Value, 0); }
                        break;

                    case SCE_ShipmentChangeElement.SHI_AddressIndexFrom:
                        // The default passed is a typed null int?, unlike the 0 given for the
                        // loose-item quantities.
                        shipment.SHI_AddressIndexFrom = Util.NumericOrDefault(shipmentChangeValue.SCV_Value, (int?)null);
                        break;
                    case SCE_ShipmentChangeElement.SHI_AddressIndexTo:
                        shipment.SHI_AddressIndexTo = Util.NumericOrDefault(shipmentChangeValue.SCV_Value, (int?)null);
                        break;
                }
            }
            //Eftersom att detta anropas med INOs frn dispatch kan vi inte anropa UpdateAddressAndShipmentDataAfterChanges direkt p adresserna, utan p leveransen, annars s sker inte alla erforderliga uppdateringar
            PerformWorkerTimerTasks(USR_Id);
            // This runs after PerformWorkerTimerTasks, so whatever those tasks set, a flagged
            // change leaves the delivery not ready for invoicing.
            if (invoicingControlInfoChanged)
            {
                DEL_ReadyForInvoicing = false;
            }
            return true;
        }
        #endregion

        #region CheckReadyForInvoicing()
        /// <summary>
        /// True only when all four conditions hold. Example: a price sum of 0 gives false straight
        /// away, and so does a nonzero LoadedDeliveryPrice. Because &amp;&amp; short-circuits,
        /// GetReadyForInvoicingValue is called only when the first three conditions pass.
        /// </summary>
        public bool CheckReadyForInvoicing()
        {
            // Only an exact zero sum blocks readiness, so a negative total still counts as a
            // price.
            bool deliveryHasZeroPrice = DeliveryPrice.SumPrice() == 0;

            // A delivery already marked DEL_ReadyForInvoicing yields false, so this reports
            // readiness only for deliveries that are not yet marked.
            bool readyForInvoicing = !deliveryHasZeroPrice && LoadedDeliveryPrice == 0 && !DEL_ReadyForInvoicing && GetReadyForInvoicingValue();
            return readyForInvoicing;
        }
        #endregion

        #region RoutePlans
        /// <summary>
        /// Moves the selection one step toward the start of RoutePlans and stops at the first entry
        /// without wrapping.
        /// </summary>
        public void SelectPreviousRoutePlan()
        {
            if (RoutePlans == null)
            {
                return;
            }

            int index;
            // With no current plan, the index becomes -1, so nothing is selected. Stepping
            // backward never picks a first plan.
            if (RoutePlan == null)
            {
                index = -1;
            }
            else
            {
                // If RoutePlan is not in the list, IndexOf returns -1 and the index becomes -2,
                // which leaves the selection unchanged.
                index = RoutePlans.IndexOf(RoutePlan) - 1;
            }
            // Example: with three plans and the first selected, the index is -1 and the selection
            // stays on the first plan.
            if (index >= 0)
            {
                RoutePlan = RoutePlans[index];
            }
        }

        /// <summary>
        /// Moves the selection one step toward the end of RoutePlans and stops at the last entry.
        /// </summary>
        public void SelectNextRoutePlan()
        {
            if (RoutePlans == null)
            {
                return;
            }

            int index;
            if (RoutePlan == null)
            {
                // With no current plan, the first plan is selected, if the list has any entries.
                index = 0;
            }
            else
            {
                // A current plan missing from the list gives IndexOf -1, so the index becomes 0
                // and the first plan is selected.
                index = RoutePlans.IndexOf(RoutePlan) + 1;
            }
            // Example: with three plans and the last one (index 2) selected, the index becomes 3,
            // which is not below Count, so the selection stays.
            if (index < RoutePlans.Count)
            {
                RoutePlan = RoutePlans[index];
            }
        }
        #endregion

        #region CreatePackages
        /// <summary>
        /// Adds packages one at a time until ThereAreLessPackagesThanWhatThePackagesFieldSays
        /// returns false. The loop relies on Packages.Add changing what that check sees. Returns
        /// true if at least one package was added.
        /// </summary>
        public bool CreatePackages()
        {
            bool result = false;
            while (ThereAreLessPackagesThanWhatThePackagesFieldSays())
            {
                // Lgger till ny rad
                var newPackage = _dataOrderPackageFactory.Create(this);
                // Each new package gets the delivery's OFF_Id and a back-reference to this
                // delivery before it is added.
                newPackage.OFF_Id = OFF_Id;
                newPackage.Delivery = this;

                // The first package type flagged Default is used. If none is flagged,
                // PAC_PackageType is left as the factory set it.
                var defaultForwarderProduct = PriceListHelper.PackageTypes.FirstOrDefault(x => x.Default);
                if (defaultForwarderProduct is not null)
                {
                    newPackage.PAC_PackageType = defaultForwarderProduct.Name;
                }

                Packages.Add(newPackage, false);
                result = true;
            }
            return result;
        }
        #endregion

        #region UpdatePackageIdsAndSlpit
        /// <summary>
        /// Gives an id to each active package whose PAC_PackageId is null or empty, passing the
        /// office's OFF_SplitPackages setting along. Returns true if any package was handled.
        /// </summary>
        public bool UpdatePackageIdsAndSplit()
        {
            bool result = false;
            // The loop walks a copy of ActiveItems, so changes the calls make to Packages do not
            // disturb the enumeration, and packages added during the loop are not visited.
            foreach (var package in new List<Package>(Packages.ActiveItems))
            {
                if (string.IsNullOrEmpty(package.PAC_PackageId))
                {
                    package.SetNewPackageIdAndSplitPackage(Office.OFF_SplitPackages);
                    result = true;
                }
            }
            return result;
        }
        #endregion

        #region FRIGTDelivery

        /// <summary>
        /// Calls SplitPackageAndAddThemToDelivery(false) on every active package, over a snapshot
        /// of ActiveItems, and returns true if any call returned true.
        /// </summary>
        private bool SplitAllPackages()
        {
            bool result = false;
            foreach (var package in new List<Package>(Packages.ActiveItems))
            {
                // The call is written before || result so it still runs after an earlier package
                // returned true; with the operands swapped, short-circuiting would skip the
                // remaining packages.
                result = package.SplitPackageAndAddThemToDelivery(false) || result;
            }
            return result;
        }
        #endregion
        #region HandleIdAfterSave

        #pragma warning disable CA1502 // The cyclomatic complexity of this method exceeds the pre-defined limit
        /// <summary>
        /// Runs the base handling for the delivery first, then passes the same rollback flag to
        /// every child collection, the price objects and the external data lists. A new child
        /// collection must be added here to take part.
        /// </summary>
        public override void HandleIdAfterSave(bool rollback)
        #pragma warning restore CA1502 // The cyclomatic complexity of this method exceeds the pre-defined limit
        {
            base.HandleIdAfterSave(rollback);
            foreach (var address in Addresses)
            {
                address.HandleIdAfterSave(rollback);
            }
            foreach (var addService in AddServices)
            {
                addService.HandleIdAfterSave(rollback);
            }
            foreach (var attachment in Attachments)
            {
                attachment.HandleIdAfterSave(rollback);
            }
            foreach (var container in Containers)
            {
                container.HandleIdAfterSave(rollback);
            }
            foreach (var damage in Damages)
            {
                damage.HandleIdAfterSave(rollback);
            }
            foreach (var deliveryCapacity in DeliveryCapacities)
            {
                deliveryCapacity.HandleIdAfterSave(rollback);
            }
            foreach (var deliveryCorrection in DeliveryCorrections)
            {
                deliveryCorrection.HandleIdAfterSave(rollback);
            }
            foreach (var deliveryLooseItemBalance in DeliveryLooseItemBalances)
            {
                deliveryLooseItemBalance.HandleIdAfterSave(rollback);
            }
            foreach (var deliveryOption in DeliveryOptions)
            {
                deliveryOption.HandleIdAfterSave(rollback);
            }
            foreach (var deliveryProduct in DeliveryProducts)
            {
                deliveryProduct.HandleIdAfterSave(rollback);
            }
            foreach (var directExpense in DirectExpenses)
            {
                directExpense.HandleIdAfterSave(rollback);
            }
            foreach (var expense in Expenses)
            {
                expense.HandleIdAfterSave(rollback);
            }
            foreach (var notificationRequest in NotificationRequests)
            {
                notificationRequest.HandleIdAfterSave(rollback);
            }
            foreach (var package in Packages)
            {
                package.HandleIdAfterSave(rollback);
            }
            foreach (var pod in PODs)
            {
                pod.HandleIdAfterSave(rollback);
            }
            foreach (var priceItem in PriceItems)
            {
                priceItem.HandleIdAfterSave(rollback);
            }
            foreach (var resourceCreditingUnit in ResourceCreditingUnits)
            {
                resourceCreditingUnit.HandleIdAfterSave(rollback);
            }
            foreach (var shipment in Shipments)
            {
                shipment.HandleIdAfterSave(rollback);
            }
            // Price objects come from DeliveryPrice.GetPrices() rather than from a child
            // collection, so they are handled after all the collections above.
            foreach (var priceObject in DeliveryPrice.GetPrices())
            {
                priceObject.HandleIdAfterSave(rollback);
            }

            #region External credit data
            // The external credit data, merged external ids and external fields are handled last,
            // in that order, after all the other children.
            foreach (var externalCreditData in ExternalCreditDatas)
            {
                externalCreditData.HandleIdAfterSave(rollback);
            }
            #endregion

            #region External Mergeing

            foreach (var deliveryMergedExternalId in DeliveryMergedExternalIds)
            {
                deliveryMergedExternalId.HandleIdAfterSave(rollback);
            }

            #endregion

            #region External Fields

            foreach (var deliveryExternalField in DeliveryExternalFields)
            {
                deliveryExternalField.HandleIdAfterSave(rollback);
            }

            #endregion
        }
        #endregion

        #region SelectedShipmentOrTerminal
        /// <summary>
        /// One backing field holds either a Shipment or an Address. SelectedShipment and
        /// SelectedTerminal are typed views of it, obtained with as.
        /// </summary>
        public object SelectedShipmentOrTerminal
        {
            get
            {
                return _selectedShipmentOrTerminal;
            }
            set
            {
                // For an object field, != compares references, so setting the same instance again
                // raises no notifications.
                if (_selectedShipmentOrTerminal != value)
                {
                    _selectedShipmentOrTerminal = value;
                    // Notifications go out for the two derived properties, which are the ones
                    // bindings read. No notification is raised under this property's own name.
                    OnPropertyChanged("SelectedTerminal");
                    OnPropertyChanged("SelectedShipment");
                }
            }
        }

        /// <summary>
        /// This selection is kept apart from SelectedShipmentOrTerminal. The insert commands use it
        /// as their anchor.
        /// </summary>
        public Address SelectedAddress
        {
            get
            {
                return _selectedAddress;
            }
            set
            {
                if (_selectedAddress != value)
                {
                    _selectedAddress = value;
                    OnPropertyChanged("SelectedAddress");
                }
            }
        }

        public Shipment SelectedShipment
        {
            get
            {
                // Example: after assigning an Address, this returns null, while SelectedTerminal
                // returns the address.
                return _selectedShipmentOrTerminal as Shipment;
            }
        }

        /// <summary>
        /// Returns null whenever the held object is not an Address, including when a Shipment is
        /// selected.
        /// </summary>
        public Address SelectedTerminal
        {
            get
            {
                return _selectedShipmentOrTerminal as Address;
            }
        }
        #endregion

        #region SelectedAttachment
        /// <summary>
        /// Raises SelectedAttachment only when the new value differs from the stored one.
        /// </summary>
        public Attachment SelectedAttachment
        {
            get
            {
                return _selectedAttachment;
            }
            set
            {
                if (_selectedAttachment != value)
                {
                    _selectedAttachment = value;
                    OnPropertyChanged("SelectedAttachment");
                }
            }
        }
        #endregion

        #region Commands

        /// <summary>
        /// Swaps the contents of StartAddress and EndAddress; both must be non-null, because the
        /// private overload reads ADR_Id from each.
        /// </summary>
        public void SwitchAddresses()
        {
            SwitchAddresses(StartAddress, EndAddress);
        }

        /// <summary>
        /// Static and always true, so switching is never disabled.
        /// </summary>
        public static bool CanSwitchAddresses
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Swaps the contents of a1 and a2 through a backup copy, while each object keeps its own
        /// ADR_Id. Example: start id 10 with unit U1 and end id 20 with unit U2 become id 10
        /// holding the old end data and U2, with U2's RCU_ADR_Id set to 10.
        /// </summary>
        private void SwitchAddresses(Address a1, Address a2)
        {
            // The ids are captured before any copying so they can be written back after the exact
            // copies, whatever the copies wrote.
            int adr1Id = a1.ADR_Id;
            int adr2Id = a2.ADR_Id;
            // The unit lists are captured before copying, so the references still point to each
            // address's original list when they are swapped below.
            var backupAdr1ResourceCreditingUnits = a1.ResourceCreditingUnits;
            var backupAdr2ResourceCreditingUnits = a2.ResourceCreditingUnits;

            // A full exact copy of a1 is needed because a1 is overwritten with a2's contents
            // before a2 can receive the old a1 contents.
            var backupAdr1 = a1.Copy(a1.Delivery, CopyMode.Exact);
            // ADR_ManualEdit and CustomerCode are swapped explicitly alongside the copies, so both
            // always end up exchanged.
            var backupAdr1ManualEdit = a1.ADR_ManualEdit;
            var backupAdr1CustomerCode = a1.CustomerCode;
            // Three steps make up the swap: a2 is copied into a1, then the backup of a1 is copied
            // into a2.
            Address.Copy(a2, a1, CopyMode.Exact);
            a1.ADR_ManualEdit = a2.ADR_ManualEdit;
            a1.CustomerCode = a2.CustomerCode;
            Address.Copy(backupAdr1, a2, CopyMode.Exact);
            a2.ADR_ManualEdit = backupAdr1ManualEdit;
            a2.CustomerCode = backupAdr1CustomerCode;
            // Restoring the ids keeps each object's identity, so only the contents change sides.
            a1.ADR_Id = adr1Id;
            a2.ADR_Id = adr2Id;
            // The lists follow the swapped contents, not the objects, so each address carries the
            // units that belonged to its new data.
            a1.ResourceCreditingUnits = backupAdr2ResourceCreditingUnits;
            a2.ResourceCreditingUnits = backupAdr1ResourceCreditingUnits;
            // Each moved unit has its RCU_ADR_Id pointed at the address that now owns it, since
            // the lists changed owners.
            foreach (var resourceCreditingUnit in a1.ResourceCreditingUnits)
            {
                resourceCreditingUnit.RCU_ADR_Id = a1.ADR_Id;
            }
            foreach (var resourceCreditingUnit in a2.ResourceCreditingUnits)
            {
                resourceCreditingUnit.RCU_ADR_Id = a2.ADR_Id;
            }
            // The follow-up update runs once, after both addresses are fully swapped.
            UpdateAddressAndShipmentDataAfterChanges();
        }

        #region AddAddressLast
        public void AddAddressLast()
        {
            // The flag is set before AddShipmentAddress runs so it is already in effect during the
            // add; nothing here resets it.
            _noAutomaticAutoDispatch = true;
            AddShipmentAddress(null, Directions.After);
        }

        public bool CanAddAddressLast => true;
        #endregion

        #region InsertAddressBefore
        /// <summary>
        /// Requires SelectedAddress, as CanInsertAddressBefore reports. Unlike InsertAddressAfter,
        /// an exception here propagates to the caller.
        /// </summary>
        public void InsertAddressBefore()
        {
            _noAutomaticAutoDispatch = true;
            AddShipmentAddress(SelectedAddress, Directions.Before);
        }

        /// <summary>
        /// Disables the command while no address is selected.
        /// </summary>
        public bool CanInsertAddressBefore => (SelectedAddress != null);
        #endregion

        #region InsertAddressAfter
        public void InsertAddressAfter()
        {
            // Any exception is logged with an empty message and then swallowed, so the caller sees
            // no failure.
            try
            {
                _noAutomaticAutoDispatch = true;
                AddShipmentAddress(SelectedAddress, Directions.After);
            }
            catch (Exception exc)
            {
                _cyritiaLogger.LogError(exc, "");
            }
        }

        public bool CanInsertAddressAfter => (SelectedAddress != null);
        #endregion

        #region MoveAddressDown
        /// <summary>
        /// The command parameter must be an Address; anything else, including null, makes the call
        /// a no-op.
        /// </summary>
        public void MoveAddressDown(object param)
        {
            if (!(param is Address addressAfter))
            {
                return;
            }

            // MoveShipmentAddress returns a message, and a null, empty or whitespace result means
            // there is nothing to report.
            string resultMessage = MoveShipmentAddress(addressAfter, Directions.After);

            if (!string.IsNullOrWhiteSpace(resultMessage))
            {
                // The error is shown only when a message box is set; with none, the ?. skips the
                // call and the message is dropped.
                _globalData.MessageBox?.Show(resultMessage, TerminologyProvider.GetTerminology("COMMON_CAP_Error"), MyMessageBoxButton.OK, MyMessageBoxImage.Error);
            }
        }
        #endregion
        #endregion
    }
}

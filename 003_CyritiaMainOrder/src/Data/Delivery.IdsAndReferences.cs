/*
 * Exposes a delivery's identity, type, connection, pricing and reference ids as change-notifying
 * properties over the wrapped _model, plus read-only values derived from its price items,
 * shipments, packages and PODs. Nearly every setter follows one pattern: do nothing when the value
 * is unchanged; otherwise write _model, set DataChanged and the category flags that tell later
 * recalculation what to redo, then raise OnPropertyChanged for the property and for each dependent
 * display property. Some setters also call a matching _Action method. The price list, service type
 * and customer setters coordinate with _priceListHelper and may ask the user through
 * OnUserQuestion, keeping the old value if the user declines. A change of order date shifts
 * shipment times through UpdateServiceTypeAndShipmentAndAddressTime.
 */
using NodaTime;
using Microsoft.Extensions.DependencyInjection;
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using static Cyritia.Main.Model.UserQuestion;
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Cyritia.Main.Order.Data
{
    public partial class Delivery : OrderDataItem<Cyritia.Main.Model.Order.Delivery>, IDisposable
    {
        #region Load

        /// <summary>
        /// Holds the collection freight id as it was loaded, kept in a backing field apart from
        /// _model. Unlike LoadedDeliveryPrice, a change here also sets DataChanged.
        /// </summary>
        public int LoadedDEL_DEL_Id_CollectionFreight
        {
            get => _LoadedDEL_DEL_Id_CollectionFreight;
            set
            {
                if (_LoadedDEL_DEL_Id_CollectionFreight != value)
                {
                    _LoadedDEL_DEL_Id_CollectionFreight = value;
                    DataChanged = true;
                    OnPropertyChanged(nameof(LoadedDEL_DEL_Id_CollectionFreight));
                }
            }
        }

        /// <summary>
        /// Holds the delivery price as it was loaded. Setting it only notifies listeners; it does
        /// not set DataChanged.
        /// </summary>
        public decimal LoadedDeliveryPrice
        {
            get => _loadedDeliveryPrice;
            set
            {
                if (_loadedDeliveryPrice != value)
                {
                    _loadedDeliveryPrice = value;
                    OnPropertyChanged(nameof(LoadedDeliveryPrice));
                }
            }
        }

        #endregion

        #region Calculated
        #region UpdateConnectedDataIfSpecificChanges

        /// <summary>
        /// Re-entrancy guard for UpdateServiceTypeAndShipmentAndAddressTime. It is true while
        /// shipment times are being adjusted, so nested calls triggered by those adjustments return
        /// at once.
        /// </summary>
        internal bool IsUpdatingServiceTypeAndShipmentAndAddressTime { get; set; }
        /// <summary>
        /// Set while an auto-dispatch time adjustment is in progress. It is only declared and
        /// exposed here.
        /// </summary>
        internal bool IsAdjustingTimeFromAutoDispatch { get; set; }
        /// <summary>
        /// When true, UpdateServiceTypeAndShipmentAndAddressTime still shifts shipment dates but
        /// skips the per-shipment AdjustTimes step.
        /// </summary>
        internal bool IsCopyingAddressDateToOrderDate { get; set; }

        /// <summary>
        /// Shifts shipments by the number of days between previousOrderDate and the current
        /// DEL_OrderDate. For example, if the order date moves two days later, every active
        /// shipment that has a shipment date gets that date two days later.
        /// </summary>
        private void UpdateServiceTypeAndShipmentAndAddressTime(LocalDate previousOrderDate)
        {
            // Returns early while a previous call is still running AdjustTimes, so time changes
            // that feed back into the order date don't recurse.
            if (IsUpdatingServiceTypeAndShipmentAndAddressTime)
                return;

            // When settings say actions are not applied, the order date changes without touching
            // any shipment.
            if (!Settings.ApplyActions)
                return;

            // Signed day count: it is negative when the order date moves earlier, so shipment
            // dates move earlier by the same amount.
            var totalDaysBetween = previousOrderDate.TotalDaysBetween(DEL_OrderDate);

            // Shipments without a shipment date are left without one; only dates that are set are
            // shifted.
            foreach (var shi in Shipments.ActiveItems)
                if (shi.SHI_ShipmentDate != null)
                    shi.SHI_ShipmentDate = shi.SHI_ShipmentDate.Value.AddDays(totalDaysBetween);

            // The shipment dates above are shifted even in this case; only the address-time
            // adjustment below is skipped.
            if (IsCopyingAddressDateToOrderDate)
                return;

            // The flag is raised before AdjustTimes, so order-date changes it causes re-enter this
            // method and return at the guard above. It is cleared afterwards.
            IsUpdatingServiceTypeAndShipmentAndAddressTime = true;

            foreach (var shi in Shipments.ActiveItems)
                shi.AdjustTimes(totalDaysBetween, Settings.CopyOrderDateToAddresses);

            IsUpdatingServiceTypeAndShipmentAndAddressTime = false;
        }

        #endregion

        #region Delivery

        /// <summary>
        /// Static and computed on every read, so each access returns the current time from Time.Now
        /// rather than a stored value.
        /// </summary>
        public static DateTime DEL_PrintDate
        {
            get { return Time.Now; }
        }

        /// <summary>
        /// True as soon as the delivery has any active price item, whatever its type. DEL_PLI_Id
        /// uses it to decide whether existing price items must be mapped to a new price list.
        /// </summary>
        public bool DEL_ItemPricing
        {
            get { return _priceItems.ActiveItems.Count > 0; }
        }

        public bool ServiceItemPricing
        {
            // True only for an active service-type price item that is tied to a price collection
            // calculation (non-zero PIT_PCC_Id) and is not marked for deletion.
            get
            {
                return _priceItems.ActiveItems.Any(p => p.PIT_PIY_Id == Cyritia.Main.Model.Tables.PIY_PriceItemType.Service && p.PIT_PCC_Id != 0 && p.Delete == false);
            }
        }

        public bool AutoServiceItemPricingLocked
        {
            // True when any automatic service price item is locked against automatic repricing.
            // That is the case when it has a resource but no automatic cost, was edited by hand,
            // has an invoice or bill number that is not the empty string, or uses a saved price.
            get { return _priceItems.ActiveItems.Any(p => (p.PIT_Automatic && p.PIT_PIY_Id == Cyritia.Main.Model.Tables.PIY_PriceItemType.Service) && ((p.NoResource == false && p.AutomaticCost == false) || p.PIT_ManualEdit == true || p.INH_InvoiceNo != "" || p.SBI_BillNo != "" || p.UseSavedPrice == true)); }
        }

        public int AutoServiceItems
        {
            // Counts active price items that are both automatic and of service type. Deleted state
            // is not checked here.
            get { return _priceItems.ActiveItems.Where(p => (p.PIT_Automatic && p.PIT_PIY_Id == Cyritia.Main.Model.Tables.PIY_PriceItemType.Service)).Count(); }
        }

        /// <summary>
        /// Formats DEL_TimeMinutes as hours:minutes, or returns an empty string when no value is
        /// set. For example, 125 minutes gives 125/60 floored = 2 and 125%60 = 5; since 5 is below
        /// 10 a zero is padded, giving "2:05". 600 gives "10:00".
        /// </summary>
        public string DEL_TimeMinutesVC
        {
            get
            {
                if (_model.DEL_TimeMinutes == null)
                    return "";
                decimal HtidtotalMin = default(decimal);
                HtidtotalMin = Convert.ToDecimal(_model.DEL_TimeMinutes);

                // The minute part is padded with a leading zero only when it is below 10, so the
                // result always has two minute digits for whole minutes.
                if (Convert.ToInt32(HtidtotalMin % 60) < 10)
                    return Convert.ToString(Math.Floor((double)HtidtotalMin / 60)) + ":0" + Convert.ToString(Convert.ToInt32(HtidtotalMin % 60));
                else
                    return Convert.ToString(Math.Floor((double)HtidtotalMin / 60)) + ":" + Convert.ToString(Convert.ToInt32(HtidtotalMin % 60));
            }
        }

        /// <summary>
        /// Same hours:minutes formatting as DEL_TimeMinutesVC, applied to the calculated duration.
        /// For example, 75 minutes gives "1:15", and null gives an empty string.
        /// </summary>
        public string DEL_CalculatedTimeMinutesVC
        {
            get
            {
                if (_model.DEL_CalculatedTimeMinutes == null)
                    return "";
                decimal HtidtotalMin = default(decimal);
                HtidtotalMin = Convert.ToDecimal(_model.DEL_CalculatedTimeMinutes);

                if (Convert.ToInt32(HtidtotalMin % 60) < 10)
                    return Convert.ToString(Math.Floor((double)HtidtotalMin / 60)) + ":0" + Convert.ToString(Convert.ToInt32(HtidtotalMin % 60));
                else
                    return Convert.ToString(Math.Floor((double)HtidtotalMin / 60)) + ":" + Convert.ToString(Convert.ToInt32(HtidtotalMin % 60));
            }
        }

        public bool ResourceMissingPriceItems
        {
            get
            {
                // The check applies only once the invoice is closed or the shipments are credited;
                // before that the result is always false.
                if (InvoiceClosed == false && Shipments.Credited == false)
                    return false;
                // Walks all items in PriceItems, not only ActiveItems.
                foreach (PriceItem pit in PriceItems)
                {
                    // An item counts as missing a resource when it is unsaved or not yet invoiced,
                    // is not an expense, is a credit item, has no resource, and the delivery is
                    // not flagged as not to be credited.
                    if (
                        (
                            (pit.PIT_Id == 0 || pit.PIT_DIS_Id != Cyritia.Main.Model.Tables.DIS_DeliveryInvoiceStatus.Invoiced)
                            && pit.PIT_PIY_Id != Cyritia.Main.Model.Tables.PIY_PriceItemType.Expence
                            && !DEL_NotToBeCredited
                            && pit.PIT_Credit
                            && pit.NoResource
                        )
                    )
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public bool ResourceMissingShipments
        {
            get
            {
                // True as soon as any active shipment reports a missing resource. With no active
                // shipments the result is false.
                foreach (Shipment shi in Shipments.ActiveItems)
                {
                    if (shi.ResourceMissing)
                        return true;
                }
                return false;
            }
        }
        public bool ResourceMissing
        {
            get
            {
                // Combines both sources. The shipments are checked first, and the price-item check
                // runs only when no shipment is missing a resource.
                return ResourceMissingShipments || ResourceMissingPriceItems;
            }
        }

        public bool IsResourceMandatoryFromPriceItems
        {
            get
            {
                // True when an active, non-deleted price item has no resource even though its
                // price collection calculation marks a resource as mandatory.
                foreach (PriceItem priceItem in PriceItems.ActiveItems)
                {
                    if (!priceItem.Delete)
                    {
                        if (priceItem.NoResource && priceItem.PCC_ResourceMandatory)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// True when a package marked for deletion is still linked to a non-deleted POD through a
        /// non-deleted PackagePOD. Packages are matched by reference, not by id.
        /// </summary>
        public bool IsPackageWithPodToBeRemoved
        {
            get
            {
                bool isPackageWithPodToBeRemoved = false;
                foreach (Package package in Packages)
                {
                    if (package.Delete)
                    {
                        foreach (POD pod in PODs)
                        {
                            if (!pod.Delete)
                            {
                                foreach (PackagePOD packagePod in pod.PackagePODs)
                                {
                                    if (packagePod.Package == package && !packagePod.Delete)
                                    {
                                        isPackageWithPodToBeRemoved = true;
                                    }
                                }
                            }
                        }
                    }
                    // Stops scanning further packages once one blocking link is found. The inner
                    // POD loops for the current package still run to the end.
                    if (isPackageWithPodToBeRemoved)
                        break;
                }
                return isPackageWithPodToBeRemoved;
            }
        }

        #endregion
        #region Package

        #endregion
        #region Shipment

        #endregion
        #region Consignment

        #endregion
        #region Pod

        /// <summary>
        /// Name from the latest POD, or an empty string when none is found. POT_Name below follows
        /// the same rule.
        /// </summary>
        public string POD_Name
        {
            get
            {
                if (LatestPod != null)
                    return LatestPod.POD_Name;
                return "";
            }
        }

        public DateTime? POD_DateTime
        {
            get
            {
                // Null when there is no latest POD. POD_Time and POD_Date split the same timestamp
                // into NodaTime parts and are also null in that case.
                return LatestPod?.POD_DateTime;
            }
        }

        public LocalTime? POD_Time
        {
            get
            {
                return LatestPod?.POD_DateTime.ToNodaLocalTime();
            }
        }

        public LocalDate? POD_Date
        {
            get
            {
                return LatestPod?.POD_DateTime.ToNodaLocalDate();
            }
        }

        public string POT_Name
        {
            get
            {
                if (LatestPod != null)
                    return LatestPod.POT_Name;
                return "";
            }
        }

        public POD LatestPod
        {
            get
            {
                // Looks up the POD by office and the delivery's DEL_POD_Id_Lookup. The POD-derived
                // properties above all read it again on each access.
                return PODs[OFF_Id, DEL_POD_Id_Lookup];
            }
        }

        #endregion

        #region Article

        /// <summary>
        /// Picks a single parent id by precedence: the copy referer wins, then the spawn parent,
        /// then the combination. For example, with copy referer 0, spawn parent 12 and combination
        /// 30, the result is 12. All zero gives 0.
        /// </summary>
        public int DEL_DEL_Id_Parent
        {
            get
            {
                if (DEL_DEL_Id_CopyReferer != 0)
                    return DEL_DEL_Id_CopyReferer;
                if (DEL_DEL_Id_SpawnParent != 0)
                    return DEL_DEL_Id_SpawnParent;
                if (DEL_DEL_Id_Combination != 0)
                    return DEL_DEL_Id_Combination;
                return 0;
            }
        }

        /// <summary>
        /// Kept in a backing field rather than in _model. A change also re-notifies
        /// ScheduledTemplateInfo, which depends on it.
        /// </summary>
        public int DEL_Id_ScheduledTemplate
        {
            get { return _DEL_Id_ScheduledTemplate; }
            set
            {
                if (_DEL_Id_ScheduledTemplate != value)
                {
                    _DEL_Id_ScheduledTemplate = value;
                    DataChanged = true;

                    OnPropertyChanged(nameof(DEL_Id_ScheduledTemplate));
                    OnPropertyChanged(nameof(ScheduledTemplateInfo));
                }
            }
        }

        public string ScheduleParentTemplateName { get; set; }

        public string DEL_TemplateName
        {
            get { return _model.DEL_TemplateName; }
            set
            {
                if (_model.DEL_TemplateName != value)
                {
                    _model.DEL_TemplateName = value;
                    DataChanged = true;

                    OnPropertyChanged(nameof(DEL_TemplateName));
                    OnPropertyChanged(nameof(ScheduledTemplateInfo));
                }
            }
        }

        #endregion
        #endregion

        #region Data

        #region Delivery

        #region Identity

        /// <summary>
        /// Changing the office also re-notifies CUR_Id_Standard, which depends on the office.
        /// </summary>
        public override int OFF_Id
        {
            get { return _model.OFF_Id; }
            set
            {
                if (_model.OFF_Id != value)
                {
                    _model.OFF_Id = value;
                    DataChanged = true;

                    OnPropertyChanged(nameof(OFF_Id));
                    OnPropertyChanged(nameof(CUR_Id_Standard));
                }
            }
        }
        /// <summary>
        /// Besides DEL_Id itself, notifies NewOrder and the direct-payment properties, which depend
        /// on whether the delivery has an id.
        /// </summary>
        public int DEL_Id
        {
            get { return _model.DEL_Id; }
            set
            {
                if (_model.DEL_Id != value)
                {
                    _model.DEL_Id = value;
                    DataChanged = true;
                    OnPropertyChanged(nameof(DEL_Id));
                    OnPropertyChanged(nameof(NewOrder));
                    OnPropertyChanged(nameof(DirectPaymentPossible));
                    OnPropertyChanged(nameof(DirectPaymentExists));
                    OnPropertyChanged(nameof(NoDirectPaymentAndNotToBeInvoiced));
                }
            }
        }

        /// <summary>
        /// Read-only here; the guid is only exposed from _model.
        /// </summary>
        public string DEL_Guid
        {
            get { return _model.DEL_Guid; }
        }

        #endregion
        #region Type

        /// <summary>
        /// Stored as int in _model and cast to the enum on read. The write compares the int form so
        /// that an equal value raises no notification.
        /// </summary>
        public DCT_DeliveryCreateType DEL_DCT_Id
        {
            get { return (DCT_DeliveryCreateType)_model.DEL_DCT_Id; }
            set
            {
                if (_model.DEL_DCT_Id != (int)value)
                {
                    _model.DEL_DCT_Id = (int)value;
                    DataChanged = true;

                    OnPropertyChanged(nameof(DEL_DCT_Id));
                    OnPropertyChanged(nameof(DCT_Name));
                }
            }
        }

        public DIS_DeliveryInvoiceStatus DEL_DIS_Id
        {
            get { return (DIS_DeliveryInvoiceStatus)_model.DEL_DIS_Id; }
            set
            {
                if (_model.DEL_DIS_Id != (int)value)
                {
                    _model.DEL_DIS_Id = (int)value;
                    DataChanged = true;

                    // Invoice status drives the direct-payment and consignment-invoicing display
                    // properties, so they are notified together with the status.
                    OnPropertyChanged(nameof(DEL_DIS_Id));
                    OnPropertyChanged(nameof(DIS_Name));
                    OnPropertyChanged(nameof(DirectPaymentPossible));
                    OnPropertyChanged(nameof(NoDirectPaymentAndNotToBeInvoiced));
                    OnPropertyChanged(nameof(ConsignmentsInvoicedInstead));
                }
            }
        }
        #endregion
        #region Collection PreFreightCollectionAgent

        public int DEL_DEL_Id_CollectionFreight
        {
            get { return _model.DEL_DEL_Id_CollectionFreight; }
            set
            {
                // Before storing the new id, makes sure _collectionFreights holds an item for it.
                // A matching DEL_Id is searched first, and an item is created through the factory
                // only when none is found, so repeated sets don't add duplicates.
                if (_model.DEL_DEL_Id_CollectionFreight != value)
                {
                    var exists = false;
                    foreach (var collectionFreight in _collectionFreights)
                    {
                        if (collectionFreight.DEL_Id == value)
                        {
                            exists = true;
                            break;
                        }
                    }

                    if (!exists)
                    {
                        var collectionFreight = _collectionFreightItemFactory.Create(OFF_Id, value);
                        _collectionFreights.Add(collectionFreight, false);
                    }

                    _model.DEL_DEL_Id_CollectionFreight = value;
                    // Also flags auto-dispatch data for recalculation, then runs the collection
                    // action after notification so it sees the stored value.
                    AutoDispatchDataChanged = true;
                    DataChanged = true;

                    OnPropertyChanged(nameof(DEL_DEL_Id_CollectionFreight));
                    DEL_DEL_Id_Collection_Action(false);
                }
            }
        }

        #endregion
        #region Connection

        public int DEL_DEL_Id_CopyReferer
        {
            get { return _model.DEL_DEL_Id_CopyReferer; }
            set
            {
                if (_model.DEL_DEL_Id_CopyReferer != value)
                {
                    _model.DEL_DEL_Id_CopyReferer = value;
                    DataChanged = true;

                    OnPropertyChanged(nameof(DEL_DEL_Id_CopyReferer));
                    // DEL_DEL_Id_Parent is derived from this id, so it is re-notified as well. The
                    // combination and spawn parent setters below do the same.
                    OnPropertyChanged(nameof(DEL_DEL_Id_Parent));
                }
            }
        }

        public int DEL_DEL_Id_Combination
        {
            get { return _model.DEL_DEL_Id_Combination; }
            set
            {
                if (_model.DEL_DEL_Id_Combination != value)
                {
                    _model.DEL_DEL_Id_Combination = value;
                    AutoDispatchDataChanged = true;
                    DataChanged = true;

                    OnPropertyChanged(nameof(DEL_DEL_Id_Combination));
                    OnPropertyChanged(nameof(DEL_DEL_Id_Parent));
                }
            }
        }

        public int DEL_DEL_Id_SpawnParent
        {
            get { return _model.DEL_DEL_Id_SpawnParent; }
            set
            {
                if (_model.DEL_DEL_Id_SpawnParent != value)
                {
                    _model.DEL_DEL_Id_SpawnParent = value;
                    DataChanged = true;

                    OnPropertyChanged(nameof(DEL_DEL_Id_SpawnParent));
                    OnPropertyChanged(nameof(DEL_DEL_Id_Parent));
                }
            }
        }

        public int DEL_STS_Id
        {
            get { return _model.DEL_STS_Id; }
            set
            {
                if (_model.DEL_STS_Id != value)
                {
                    DataChanged = true;
                    _model.DEL_STS_Id = value;

                    OnPropertyChanged(nameof(DEL_STS_Id));
                    OnPropertyChanged(nameof(STS_Name));
                }
            }
        }
        #endregion
        #region Price

        #region List

        /// <summary>
        /// Classifies each active price item against the calculations of the given price list.
        /// ExactSame means the item's PIT_PCC_Id is present in that list. SameCode means an active
        /// calculation with the same PCC_Code exists, and its id is returned as PCC_Id_New.
        /// NotFound covers everything else, including items with no PriceCollectionCalculation.
        /// </summary>
        List<PriceItemAndReplacement> GetReplacementPriceCollectionCalculationsForPriceItemsInNewPriceList(int PLI_Id)
        {
            var priceCollectionCalculations = _priceListHelperTools.GetPriceCollectionCalculationsForPriceList(OFF_Id, PLI_Id);

            List<PriceItemAndReplacement> priceItemsAndReplacements = new List<PriceItemAndReplacement>();

            // Iterates a snapshot of the active items, so changes to the collection during the
            // loop don't affect it. Each item gets exactly one entry in the result.
            foreach (var priceItem in PriceItems.ActiveItems.ToList())
            {
                bool found = false;
                foreach (var priceCollectionCalculation in priceCollectionCalculations)
                {
                    if (priceCollectionCalculation.PCC_Id == priceItem.PIT_PCC_Id)
                    {
                        priceItemsAndReplacements.Add(new PriceItemAndReplacement { PriceItem = priceItem, PCC_Id_New = null, State = PriceItemAndReplacement.States.ExactSame });
                        found = true;
                        break;
                    }
                }

                if (!found)
                {
                    if (priceItem.PriceCollectionCalculation != null)
                    {
                        foreach (var priceCollectionCalculation in priceCollectionCalculations)
                        {
                            // Only active calculations are accepted as same-code replacements. The
                            // first match wins.
                            if (priceCollectionCalculation.PCC_Active && priceCollectionCalculation.PCC_Code == priceItem.PriceCollectionCalculation.PCC_Code)
                            {
                                priceItemsAndReplacements.Add(new PriceItemAndReplacement { PriceItem = priceItem, PCC_Id_New = priceCollectionCalculation.PCC_Id, State = PriceItemAndReplacement.States.SameCode });
                                found = true;
                                break;
                            }
                        }

                        if (!found)
                        {
                            priceItemsAndReplacements.Add(new PriceItemAndReplacement { PriceItem = priceItem, PCC_Id_New = null, State = PriceItemAndReplacement.States.NotFound });
                        }
                    }
                    else
                    {
                        priceItemsAndReplacements.Add(new PriceItemAndReplacement { PriceItem = priceItem, PCC_Id_New = null, State = PriceItemAndReplacement.States.NotFound });
                    }
                }
            }
            return priceItemsAndReplacements;
        }

        /// <summary>
        /// Returns true when no price item's defaults changed or when the user confirms replacing
        /// them. The compound |= calls DefaultValuesChanged on every item instead of stopping at
        /// the first change.
        /// </summary>
        public bool SetPriceItemValuesToDefaultIfChanged()
        {
            bool changed = false;
            foreach (var priceItem in PriceItems.ActiveItems.ToList())
            {
                changed |= priceItem.DefaultValuesChanged();
            }
            return !changed || OnUserQuestion(QuestionTypes.ConfirmChangePriceItemsDefaultValues, "");
        }


        #endregion
        public int DEL_PLI_Id
        {
            get { return _model.DEL_PLI_Id; }
            set
            {
                if (_model.DEL_PLI_Id != value)
                {
                    // Remapping of existing price items happens only when actions are applied and
                    // the delivery already has price items.
                    if (Settings.ApplyActions && DEL_ItemPricing)
                    {
                        var pricesInNewPriceList = GetReplacementPriceCollectionCalculationsForPriceItemsInNewPriceList(value);
                        // Any item without a counterpart in the new list needs user confirmation,
                        // because those items will be deleted. The prompt text shows the old and
                        // new price list names.
                        if (pricesInNewPriceList.Any(p => p.State == PriceItemAndReplacement.States.NotFound))
                        {
                            var oldPriceListName = PriceList.Name;
                            var newPriceListName = _cache.PriceLists.GetName(OFF_Id, value);

                            var inDescr = oldPriceListName + " -> " + newPriceListName;

                            if (OnUserQuestion(QuestionTypes.ConfirmChangePriceItems, inDescr) == false)
                            {
                                // Because we are inside the model we have to wait a while
                                new System.Threading.Thread(() =>
                                {
                                    try
                                    {
                                        // The setter returns without storing the value, so _model
                                        // keeps the old price list. The delayed notification makes
                                        // bound listeners re-read DEL_PLI_Id and show that old
                                        // value. Any exception is logged instead of escaping the
                                        // background thread.
                                        System.Threading.Thread.Sleep(50);
                                        OnPropertyChanged(nameof(DEL_PLI_Id));
                                    }
                                    catch (Exception ex)
                                    {
                                        _cyritiaLogger.LogError(ex, "");
                                    }
                                })
                                { IsBackground = true }.Start();

                                // Don't change price list id
                                return;
                            }
                            else
                            {
                                // After confirmation, only NotFound items are deleted. ExactSame
                                // and SameCode items are left as they are in this branch.
                                foreach (var priceItemAndReplacement in pricesInNewPriceList)
                                {
                                    if (priceItemAndReplacement.State == PriceItemAndReplacement.States.NotFound)
                                    {
                                        PriceItems.DeletePriceItem(priceItemAndReplacement.PriceItem, true);
                                    }
                                }
                            }
                        }
                        else if (pricesInNewPriceList.Any(p => p.State == PriceItemAndReplacement.States.SameCode))
                        {
                            // Reached when nothing is NotFound but some items match only by code:
                            // those items are pointed at the new list's calculation with the same
                            // code, and their default values are refreshed.
                            foreach (var priceItemAndReplacement in pricesInNewPriceList)
                            {
                                if (priceItemAndReplacement.State == PriceItemAndReplacement.States.SameCode)
                                {
                                    if (priceItemAndReplacement.PCC_Id_New != null)
                                    {
                                        // IgnoreUpdatePccData must be set prior to setting PIT_PCC_Id so auto select fast collectors and cash on delivery in update PccData is not done.
                                        // Here we just select a new price collection calculation that has the same code
                                        priceItemAndReplacement.PriceItem.IgnoreUpdatePccData = true;
                                        priceItemAndReplacement.PriceItem.PIT_PCC_Id = (int)priceItemAndReplacement.PCC_Id_New;
                                        priceItemAndReplacement.PriceItem.IgnoreUpdatePccData = true;
                                        priceItemAndReplacement.PriceItem.SetUpdatedDefaultValues();
                                    }
                                }
                            }
                        }

                        // Runs for every path that stores the new list. If item defaults differ
                        // and the user declines, the current item values are kept while the price
                        // list still changes.
                        if (SetPriceItemValuesToDefaultIfChanged())
                        {
                            foreach (var priceItem in PriceItems.ActiveItems.ToList())
                            {
                                priceItem.SetUpdatedDefaultValues();
                            }
                        }
                    }

                    if (_model.DEL_PLI_Id != 0)
                    {
                        // Only set WeightDataChanged, PriceDataChanged and DistanceDataChanged if we are changing the modelvalue,
                        // if we just have set the field from 0 to something then we are probably loading the row from DB (or just have created a new delivery
                        _model.DEL_PLI_Id = value;
                        WeightDataChanged = true;
                        PriceDataChanged = true;
                        DistanceDataChanged = true;
                    }
                    else
                        _model.DEL_PLI_Id = value;

                    // The helper is given the new list before the checks, so the service type and
                    // price collection are validated against it. Assigning DEL_PST_Id runs that
                    // setter's own chain of updates.
                    if (Settings.ApplyPriceListHelper)
                    {
                        _priceListHelper.PLI_Id = value;
                        if (_priceListHelper.ServiceTypeExists(DEL_PST_Id) == false)
                        {
                            DEL_PST_Id = _priceListHelper.GetDefaultOrFirstServiceType();
                        }
                        else
                        {
                            UpdateCustomerDeliveryOptions(DEL_CUS_Id);

                            // A price collection that the new list does not offer is cleared to 0.
                            // Id 0 is never cleared.
                            if (DEL_PCO_Id != 0 && !_priceListHelper.PriceCollections.Any(pco => pco.PCO_Id == DEL_PCO_Id))
                                DEL_PCO_Id = 0;
                        }
                        OnPropertyChanged(nameof(DEL_PCO_Id));
                    }

                    DataChanged = true;
                    OnPropertyChanged(nameof(DEL_PLI_Id));
                    OnPropertyChanged(nameof(CUR_Id_PriceList));
                    OnPropertyChanged(nameof(PriceListCurrencyCode));
                    OnPropertyChanged(nameof(ShowPriceListCurrencyCode));
                    OnPropertyChanged(nameof(PriceList));
                }
            }
        }
        public int DEL_PST_Id
        {
            get { return _model.DEL_PST_Id; }
            set
            {
                if (_model.DEL_PST_Id != value)
                {
                    // The model is written first so the helper, customer options and the action
                    // below all see the new service type.
                    _model.DEL_PST_Id = value;

                    if (Settings.ApplyPriceListHelper)
                    {
                        _priceListHelper.PST_Id = value;
                        UpdateCustomerDeliveryOptions(DEL_CUS_Id);
                        if (DEL_PCO_Id != 0 && !_priceListHelper.PriceCollections.Any(pco => pco.PCO_Id == DEL_PCO_Id))
                            DEL_PCO_Id = 0;
                        OnPropertyChanged(nameof(DEL_PCO_Id));
                    }

                    DataChanged = true;

                    // A service type change affects weight, distance, toll, emissions, duration,
                    // price, dispatch and time suggestions, so all of these are flagged for
                    // recalculation.
                    WeightDataChanged = true;
                    DistanceDataChanged = true;
                    TollDataChanged = true;

                    EmissionEstimateDataChanged = true;
                    EmissionForecastDataChanged = true;
                    DurationTimeDataChanged = true;

                    PriceDataChanged = true;

                    ServiceTypeDataChanged = true;
                    AutoDispatchDataChanged = true;
                    TimeSuggestionDataChanged = true;
                    ServiceTimeDataChanged = true;

                    OnPropertyChanged(nameof(DEL_PST_Id));
                    OnPropertyChanged(nameof(PST_Name));
                    OnPropertyChanged(nameof(PriceServiceType));

                    // The service type action runs before the vehicle-type check. A vehicle type
                    // that is invalid for the new service type is then replaced by the helper's
                    // default, which goes through the DEL_PVT_Id setter.
                    DEL_PST_Id_Action(false);

                    if (Settings.ApplyPriceListHelper)
                    {
                        if (_priceListHelper.VehicleTypeExists(DEL_PVT_Id) == false)
                            DEL_PVT_Id = _priceListHelper.GetDefaultOrFirstVehicleType();
                        OnPropertyChanged(nameof(DEL_PCO_Id));
                    }
                }
            }
        }
        public int DEL_PVT_Id
        {
            get { return _model.DEL_PVT_Id; }
            set
            {
                // A vehicle type change flags price, distance, toll, emission and service time
                // recalculation, but not weight or duration.
                if (_model.DEL_PVT_Id != value)
                {
                    _model.DEL_PVT_Id = value;
                    DataChanged = true;
                    PriceDataChanged = true;
                    DistanceDataChanged = true;
                    TollDataChanged = true;

                    EmissionEstimateDataChanged = true;
                    EmissionForecastDataChanged = true;

                    ServiceTimeDataChanged = true;

                    OnPropertyChanged(nameof(DEL_PVT_Id));
                    OnPropertyChanged(nameof(PVT_Name));
                    OnPropertyChanged(nameof(PriceVehicleType));
                }
            }
        }
        public int DEL_PCO_Id
        {
            get { return _model.DEL_PCO_Id; }
            set
            {
                if (_model.DEL_PCO_Id != value)
                {
                    _model.DEL_PCO_Id = value;
                    DataChanged = true;
                    PriceDataChanged = true;

                    OnPropertyChanged(nameof(DEL_PCO_Id));
                }
            }
        }
        /// <summary>
        /// A tax change marks price data for recalculation as well as the delivery itself.
        /// </summary>
        public int DEL_TAX_Id
        {
            get { return _model.DEL_TAX_Id; }
            set
            {
                if (_model.DEL_TAX_Id != value)
                {
                    _model.DEL_TAX_Id = value;
                    DataChanged = true;
                    PriceDataChanged = true;

                    OnPropertyChanged(nameof(DEL_TAX_Id));
                    OnPropertyChanged(nameof(TAX_Name));
                }
            }
        }
        public PAY_Payer DEL_PAY_Id
        {
            get { return (PAY_Payer)_model.DEL_PAY_Id; }
            set
            {
                if (_model.DEL_PAY_Id != (int)value)
                {
                    _model.DEL_PAY_Id = (int)value;
                    DataChanged = true;
                    OnPropertyChanged(nameof(DEL_PAY_Id));
                }
            }
        }

        #endregion
        #region References

        public int DEL_CUS_Id
        {
            get { return _model.DEL_CUS_Id; }
            set
            {
                if (_model.DEL_CUS_Id != value)
                {
                    // The candidate customer is passed by reference, so validation may replace it.
                    // Everything below uses the validated value.
                    ValidateCustomer(ref value);

                    // Finds delivery options the user added that the new customer hides. Only when
                    // such options exist is the user asked, with their names listed in the
                    // message; a missing option name shows as an empty string.
                    var notApplicableDeliveryOptions = GetHiddenDeliveryOptions(value);
                    var notApplicableDeliveryOptionsInList = GetUserAddedDeliveryOptions().Where(notApplicableDeliveryOptions.Contains).ToList();
                    if (notApplicableDeliveryOptionsInList.Count > 0)
                    {
                        var msg = string.Join(", ", notApplicableDeliveryOptionsInList.Select(DEO_Id => _cache.DeliveryOptions.GetSingle(OFF_Id, DEO_Id, true)?.DEO_Name ?? ""));

                        var answer = OnUserQuestion(QuestionTypes.ConfirmChangeHiddenDeliveryOptions, msg);

                        if (answer == false)
                        {
                            // Because we are inside the model we have to wait a while
                            new System.Threading.Thread(() =>
                            {
                                try
                                {
                                    // Same rollback as in DEL_PLI_Id: the customer is not stored,
                                    // and the delayed notification lets bound listeners show the
                                    // unchanged customer again.
                                    System.Threading.Thread.Sleep(50);
                                    OnPropertyChanged(nameof(DEL_CUS_Id));
                                }
                                catch (Exception ex)
                                {
                                    _cyritiaLogger.LogError(ex, "");
                                }
                            })
                            { IsBackground = true }.Start();

                            return;
                        }
                    }

                    // The previous customer is captured before the overwrite so the customer
                    // action can compare the old and new values.
                    var oldValue = _model.DEL_CUS_Id;

                    _model.DEL_CUS_Id = value;

                    if (Settings.ApplyPriceListHelper)
                        _priceListHelper.CUS_Id = value;

                    DataChanged = true;
                    WeightDataChanged = true;
                    PriceDataChanged = true;
                    AutoDispatchDataChanged = true;
                    PayerDataChanged = true;
                    TimeSuggestionDataChanged = true;
                    ServiceTimeDataChanged = true;
                    NotificationDataChanged = true;

                    OnPropertyChanged(nameof(DEL_CUS_Id));
                    OnPropertyChanged(nameof(CUR_Id_Customer)); // Customer Default Currency
                    OnPropertyChanged(nameof(PriceListCurrencyCode)); // Dependent on Customer Default Currency
                    OnPropertyChanged(nameof(ShowPriceListCurrencyCode));
                    OnPropertyChanged(nameof(Customer));

                    // Runs last, after the model, the helper and every change flag already reflect
                    // the new customer.
                    DEL_CUS_Id_Action(false, oldValue);
                }
            }
        }

        /// <summary>
        /// Presents 0 as null for editors. Setting null writes 0 through DEL_CRE_Id, so both
        /// setters keep the same notification and action path.
        /// </summary>
        public int? DEL_CRE_Id_Editable
        {
            get
            {
                if (_model.DEL_CRE_Id == 0)
                    return null;
                return _model.DEL_CRE_Id;
            }
            set { DEL_CRE_Id = value.GetValueOrDefault(0); }
        }
        public int DEL_CRE_Id
        {
            get { return _model.DEL_CRE_Id; }
            set
            {
                if (_model.DEL_CRE_Id != value)
                {
                    _model.DEL_CRE_Id = value;
                    DataChanged = true;

                    OnPropertyChanged(nameof(DEL_CRE_Id));
                    OnPropertyChanged(nameof(DEL_CRE_Id_Editable));
                    DEL_CRE_Id_Action(false);
                }
            }
        }
        public int DEL_CUS_Id_Reference
        {
            get { return _model.DEL_CUS_Id_Reference; }
            set
            {
                if (_model.DEL_CUS_Id_Reference != value)
                {
                    _model.DEL_CUS_Id_Reference = value;
                    DataChanged = true;

                    OnPropertyChanged(nameof(DEL_CUS_Id_Reference));
                    DEL_CUS_Id_Reference_Action(false);
                }
            }
        }
        public int DEL_CUS_Id_EdiImport
        {
            get { return _model.DEL_CUS_Id_EdiImport; }
            set
            {
                if (_model.DEL_CUS_Id_EdiImport != value)
                {
                    _model.DEL_CUS_Id_EdiImport = value;
                    DataChanged = true;

                    OnPropertyChanged(nameof(DEL_CUS_Id_EdiImport));
                }
            }
        }
        /// <summary>
        /// Same 0/null mapping as DEL_CRE_Id_Editable, routed through DEL_CPR_Id.
        /// </summary>
        public int? DEL_CPR_Id_Editable
        {
            get
            {
                if (_model.DEL_CPR_Id == 0)
                    return null;
                return _model.DEL_CPR_Id;
            }
            set { DEL_CPR_Id = value.GetValueOrDefault(0); }
        }
        public int DEL_CPR_Id
        {
            get { return _model.DEL_CPR_Id; }
            set
            {
                if (_model.DEL_CPR_Id != value)
                {
                    _model.DEL_CPR_Id = value;
                    DataChanged = true;

                    OnPropertyChanged(nameof(DEL_CPR_Id));
                    // Project changes also refresh the project description and customer info,
                    // which are read from the project.
                    OnPropertyChanged(nameof(DEL_CPR_Id_Editable));
                    OnPropertyChanged(nameof(CPR_Descr));
                    OnPropertyChanged(nameof(CUS_Info));
                    DEL_CPR_Id_Action(false);
                }
            }
        }
        public string CPR_Descr
        {
            // Looked up in the cache by office and project id on every read; an empty string is
            // returned when no project is found.
            get { return _cache.CustomerProjects.GetSingle(OFF_Id, DEL_CPR_Id, true)?.CPR_Descr ?? ""; }
        }
        public int DEL_APR_Id
        {
            get { return _model.DEL_APR_Id; }
            set
            {
                if (_model.DEL_APR_Id != value)
                {
                    _model.DEL_APR_Id = value;
                    DataChanged = true;

                    OnPropertyChanged(nameof(DEL_APR_Id));
                    DEL_APR_Id_Action(false);
                }
            }
        }
        public int DEL_OSC_Id
        {
            get { return _model.DEL_OSC_Id; }
            set
            {
                if (_model.DEL_OSC_Id != value)
                {
                    _model.DEL_OSC_Id = value;
                    DataChanged = true;

                    OnPropertyChanged(nameof(DEL_OSC_Id));
                }
            }
        }
        public int DEL_REG_Id
        {
            get { return _model.DEL_REG_Id; }
            set
            {
                if (_model.DEL_REG_Id != value)
                {
                    _model.DEL_REG_Id = value;
                    DataChanged = true;
                    ServiceTimeDataChanged = true;

                    // The region is pushed to the price list helper only when that helper is
                    // active, matching the other helper-bound setters.
                    if (Settings.ApplyPriceListHelper)
                        _priceListHelper.REG_Id = value;
                    OnPropertyChanged(nameof(DEL_REG_Id));
                }
            }
        }
        public int DEL_MAS_Id
        {
            get { return _model.DEL_MAS_Id; }
            set
            {
                if (_model.DEL_MAS_Id != value)
                {
                    _model.DEL_MAS_Id = value;
                    DataChanged = true;

                    OnPropertyChanged(nameof(DEL_MAS_Id));
                }
            }
        }
        public int DEL_CNT_Id
        {
            get { return _model.DEL_CNT_Id; }
            set
            {
                if (_model.DEL_CNT_Id != value)
                {
                    _model.DEL_CNT_Id = value;
                    DataChanged = true;

                    OnPropertyChanged(nameof(DEL_CNT_Id));
                }
            }
        }
        #endregion
        #region Notification

        #endregion
        #region Other
        #endregion
        #endregion
        #endregion
    }
}

/*
 * Extends the Delivery data wrapper with pass-through properties over the underlying model's extra
 * columns and with accessors for its child lists. Each scalar setter writes to _model only when
 * the value differs, then sets DataChanged and raises a property-change notification, and a few
 * also set related flags or notify derived properties. Several computed properties walk the child
 * lists (shipments, add services, price items, addresses, packages, PODs) to gather resource
 * crediting units, expand packages for printing, build hub strings or decide whether the delivery
 * was on time. Delivery logs are loaded from the data source on first read, and the
 * track-and-trace log is created on first read; both are then kept in their fields. Attachment
 * views are built per read by filtering Attachments on file type.
 */
using System;
using NodaTime;
using System.Linq;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using System.Collections.Generic;
using Cyritia.Main.Order.Lists;
using Cyritia.Main.Model;
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Common;
using Cyritia.Main.Server;
using ShipmentSyncAction = Cyritia.Main.Model.Order.ShipmentSyncAction;
using Cyritia.Main.Model.Specialized;

namespace Cyritia.Main.Order.Data
{
    public partial class Delivery : OrderDataItem<Cyritia.Main.Model.Order.Delivery>, IDisposable
    {
        #region Properties

        #region Specific

        public bool DEL_DoNotExpectPod
        {
            get
            {
                return _model.DEL_DoNotExpectPod;
            }
            set
            {
                // The equality guard means assigning the current value raises no notification and
                // leaves DataChanged untouched; every scalar property below follows the same
                // guard-then-write-then-notify pattern.
                if (_model.DEL_DoNotExpectPod != value)
                {
                    _model.DEL_DoNotExpectPod = value;
                    // The manual-change flag is only ever set to true here, never cleared, so
                    // toggling the value back to its original still leaves it marked as manually
                    // changed; setting it goes through that property's own setter and raises its
                    // own notification.
                    if (!_noManualChangeForValidOrderAndSimilarFlags)
                        DEL_DoNotExpectPodManualChange = true;
                    // DataChanged is set before the notification, so handlers reacting to the
                    // change already see the delivery marked as changed.
                    DataChanged = true;
                    OnPropertyChanged("DEL_DoNotExpectPod");
                }
            }
        }

        public string DEL_OrderExportId
        {
            get
            {
                return _model.DEL_OrderExportId;
            }
            set
            {
                if (_model.DEL_OrderExportId != value)
                {
                    _model.DEL_OrderExportId = value;
                    DataChanged = true;
                    OnPropertyChanged("DEL_OrderExportId");
                }
            }
        }

        public string DEL_ExtraId1
        {
            get
            {
                return _model.DEL_ExtraId1;
            }
            set
            {
                if (_model.DEL_ExtraId1 != value)
                {
                    _model.DEL_ExtraId1 = value;
                    DataChanged = true;
                    OnPropertyChanged("DEL_ExtraId1");
                }
            }
        }

        public string DEL_ExtraId2
        {
            get
            {
                return _model.DEL_ExtraId2;
            }
            set
            {
                if (_model.DEL_ExtraId2 != value)
                {
                    _model.DEL_ExtraId2 = value;
                    DataChanged = true;
                    OnPropertyChanged("DEL_ExtraId2");
                }
            }
        }

        public string DEL_ExtraId3
        {
            get
            {
                return _model.DEL_ExtraId3;
            }
            set
            {
                if (_model.DEL_ExtraId3 != value)
                {
                    _model.DEL_ExtraId3 = value;
                    DataChanged = true;
                    OnPropertyChanged("DEL_ExtraId3");
                }
            }
        }

        public string DEL_ExtraId4
        {
            get
            {
                return _model.DEL_ExtraId4;
            }
            set
            {
                if (_model.DEL_ExtraId4 != value)
                {
                    _model.DEL_ExtraId4 = value;
                    DataChanged = true;
                    OnPropertyChanged("DEL_ExtraId4");
                }
            }
        }

        public string DEL_ExtraId5
        {
            get
            {
                return _model.DEL_ExtraId5;
            }
            set
            {
                if (_model.DEL_ExtraId5 != value)
                {
                    _model.DEL_ExtraId5 = value;
                    DataChanged = true;
                    OnPropertyChanged("DEL_ExtraId5");
                }
            }
        }

        public bool DEL_ExternalCreditDone
        {
            get
            {
                return _model.DEL_ExternalCreditDone;
            }
            set
            {
                if (_model.DEL_ExternalCreditDone != value)
                {
                    _model.DEL_ExternalCreditDone = value;
                    DataChanged = true;
                    OnPropertyChanged("DEL_ExternalCreditDone");
                }
            }
        }

        /// <summary>
        /// Only this external-credit setter also sets PriceDataChanged; changing the calculated
        /// price, number, date or done flag marks only DataChanged.
        /// </summary>
        public decimal? DEL_ExternalCreditPrice
        {
            get
            {
                return _model.DEL_ExternalCreditPrice;
            }
            set
            {
                if (_model.DEL_ExternalCreditPrice != value)
                {
                    _model.DEL_ExternalCreditPrice = value;
                    DataChanged = true;
                    PriceDataChanged = true; // Needed to calculate INOVOICELINES correctly
                    OnPropertyChanged("DEL_ExternalCreditPrice");
                }
            }
        }

        public decimal? DEL_ExternalCreditCalculatedPrice
        {
            get
            {
                return _model.DEL_ExternalCreditCalculatedPrice;
            }
            set
            {
                if (_model.DEL_ExternalCreditCalculatedPrice != value)
                {
                    _model.DEL_ExternalCreditCalculatedPrice = value;
                    DataChanged = true;
                    OnPropertyChanged("DEL_ExternalCreditCalculatedPrice");
                    // ExternalCreditDifference is computed from this value, so it is notified too;
                    // without it, anything bound to the difference would keep showing the old
                    // result.
                    OnPropertyChanged("ExternalCreditDifference");
                }
            }
        }

        public string DEL_ExternalCreditNumber
        {
            get
            {
                return _model.DEL_ExternalCreditNumber;
            }
            set
            {
                if (_model.DEL_ExternalCreditNumber != value)
                {
                    _model.DEL_ExternalCreditNumber = value;
                    DataChanged = true;
                    OnPropertyChanged("DEL_ExternalCreditNumber");
                }
            }
        }

        public LocalDate? DEL_ExternalCreditDate
        {
            get
            {
                return _model.DEL_ExternalCreditDate;
            }
            set
            {
                if (_model.DEL_ExternalCreditDate != value)
                {
                    _model.DEL_ExternalCreditDate = value;
                    DataChanged = true;
                    OnPropertyChanged("DEL_ExternalCreditDate");
                }
            }
        }

        public string DEL_TimeFailureComment
        {
            get
            {
                return _model.DEL_TimeFailureComment;
            }
            set
            {
                if (_model.DEL_TimeFailureComment != value)
                {
                    _model.DEL_TimeFailureComment = value;
                    DataChanged = true;
                    OnPropertyChanged("DEL_TimeFailureComment");
                }
            }
        }

        public string DEL_ServiceTimeRemark
        {
            get
            {
                return _model.DEL_ServiceTimeRemark;
            }
            set
            {
                if (_model.DEL_ServiceTimeRemark != value)
                {
                    _model.DEL_ServiceTimeRemark = value;
                    DataChanged = true;
                    OnPropertyChanged("DEL_ServiceTimeRemark");
                }
            }
        }

        /// <summary>
        /// OnTime uses this value as the upper bound of the delivery window in place of
        /// LatestDeliveryDateTime whenever it is set.
        /// </summary>
        public DateTime? DEL_PromisedDeliveryTime
        {
            get
            {
                return _model.DEL_PromisedDeliveryTime;
            }
            set
            {
                if (_model.DEL_PromisedDeliveryTime != value)
                {
                    _model.DEL_PromisedDeliveryTime = value;
                    DataChanged = true;
                    OnPropertyChanged("DEL_PromisedDeliveryTime");
                }
            }
        }

        /// <summary>
        /// Setting any of these manual-change flags directly is not affected by
        /// _noManualChangeForValidOrderAndSimilarFlags; that field only controls the automatic
        /// marking done by the DEL_DoNotExpectPod setter.
        /// </summary>
        public bool DEL_ValidOrderManualChange
        {
            get
            {
                return _model.DEL_ValidOrderManualChange;
            }
            set
            {
                if (_model.DEL_ValidOrderManualChange != value)
                {
                    _model.DEL_ValidOrderManualChange = value;
                    DataChanged = true;
                    OnPropertyChanged("DEL_ValidOrderManualChange");
                }
            }
        }

        public bool DEL_ReadyForInvoicingManualChange
        {
            get
            {
                return _model.DEL_ReadyForInvoicingManualChange;
            }
            set
            {
                if (_model.DEL_ReadyForInvoicingManualChange != value)
                {
                    _model.DEL_ReadyForInvoicingManualChange = value;
                    DataChanged = true;
                    OnPropertyChanged("DEL_ReadyForInvoicingManualChange");
                }
            }
        }

        public bool DEL_NotToBeInvoicedManualChange
        {
            get
            {
                return _model.DEL_NotToBeInvoicedManualChange;
            }
            set
            {
                if (_model.DEL_NotToBeInvoicedManualChange != value)
                {
                    _model.DEL_NotToBeInvoicedManualChange = value;
                    DataChanged = true;
                    OnPropertyChanged("DEL_NotToBeInvoicedManualChange");
                }
            }
        }

        public bool DEL_NotToBeCreditedManualChange
        {
            get
            {
                return _model.DEL_NotToBeCreditedManualChange;
            }
            set
            {
                if (_model.DEL_NotToBeCreditedManualChange != value)
                {
                    _model.DEL_NotToBeCreditedManualChange = value;
                    DataChanged = true;
                    OnPropertyChanged("DEL_NotToBeCreditedManualChange");
                }
            }
        }

        public bool DEL_IncludeInStatisticsManualChange
        {
            get
            {
                return _model.DEL_IncludeInStatisticsManualChange;
            }
            set
            {
                if (_model.DEL_IncludeInStatisticsManualChange != value)
                {
                    _model.DEL_IncludeInStatisticsManualChange = value;
                    DataChanged = true;
                    OnPropertyChanged("DEL_IncludeInStatisticsManualChange");
                }
            }
        }

        public bool DEL_HideUntilScannedManualChange
        {
            get
            {
                return _model.DEL_HideUntilScannedManualChange;
            }
            set
            {
                if (_model.DEL_HideUntilScannedManualChange != value)
                {
                    _model.DEL_HideUntilScannedManualChange = value;
                    DataChanged = true;
                    OnPropertyChanged("DEL_HideUntilScannedManualChange");
                }
            }
        }

        public bool DEL_ResetOrderDateOnFirstScanManualChange
        {
            get
            {
                return _model.DEL_ResetOrderDateOnFirstScanManualChange;
            }
            set
            {
                if (_model.DEL_ResetOrderDateOnFirstScanManualChange != value)
                {
                    _model.DEL_ResetOrderDateOnFirstScanManualChange = value;
                    DataChanged = true;
                    OnPropertyChanged("DEL_ResetOrderDateOnFirstScanManualChange");
                }
            }
        }

        public bool DEL_NoTerminalEDIManualChange
        {
            get
            {
                return _model.DEL_NoTerminalEDIManualChange;
            }
            set
            {
                if (_model.DEL_NoTerminalEDIManualChange != value)
                {
                    _model.DEL_NoTerminalEDIManualChange = value;
                    DataChanged = true;
                    OnPropertyChanged("DEL_NoTerminalEDIManualChange");
                }
            }
        }

        public bool DEL_ConsolidateOnInscanManualChange
        {
            get
            {
                return _model.DEL_ConsolidateOnInscanManualChange;
            }
            set
            {
                if (_model.DEL_ConsolidateOnInscanManualChange != value)
                {
                    _model.DEL_ConsolidateOnInscanManualChange = value;
                    DataChanged = true;
                    OnPropertyChanged("DEL_ConsolidateOnInscanManualChange");
                }
            }
        }

        /// <summary>
        /// Besides direct assignment, this flag is switched on by the DEL_DoNotExpectPod setter
        /// when that value changes and the suppression field is not set.
        /// </summary>
        public bool DEL_DoNotExpectPodManualChange
        {
            get
            {
                return _model.DEL_DoNotExpectPodManualChange;
            }
            set
            {
                if (_model.DEL_DoNotExpectPodManualChange != value)
                {
                    _model.DEL_DoNotExpectPodManualChange = value;
                    DataChanged = true;
                    OnPropertyChanged("DEL_DoNotExpectPodManualChange");
                }
            }
        }

        public bool DEL_ExcludeFromTimeFailureManualChange
        {
            get
            {
                return _model.DEL_ExcludeFromTimeFailureManualChange;
            }
            set
            {
                if (_model.DEL_ExcludeFromTimeFailureManualChange != value)
                {
                    _model.DEL_ExcludeFromTimeFailureManualChange = value;
                    DataChanged = true;
                    OnPropertyChanged("DEL_ExcludeFromTimeFailureManualChange");
                }
            }
        }

        public string DEL_ExternalTransactionId1
        {
            get
            {
                return _model.DEL_ExternalTransactionId1;
            }
            set
            {
                if (_model.DEL_ExternalTransactionId1 != value)
                {
                    _model.DEL_ExternalTransactionId1 = value;
                    DataChanged = true;
                    OnPropertyChanged("DEL_ExternalTransactionId1");
                }
            }
        }

        public string DEL_ExternalTransactionId2
        {
            get
            {
                return _model.DEL_ExternalTransactionId2;
            }
            set
            {
                if (_model.DEL_ExternalTransactionId2 != value)
                {
                    _model.DEL_ExternalTransactionId2 = value;
                    DataChanged = true;
                    OnPropertyChanged("DEL_ExternalTransactionId2");
                }
            }
        }

        public string DEL_TISJobId
        {
            get
            {
                return _model.DEL_TISJobId;
            }
            set
            {
                if (_model.DEL_TISJobId != value)
                {
                    _model.DEL_TISJobId = value;
                    DataChanged = true;
                    OnPropertyChanged("DEL_TISJobId");
                }
            }
        }

        public string DEL_TISState
        {
            get
            {
                return _model.DEL_TISState;
            }
            set
            {
                if (_model.DEL_TISState != value)
                {
                    _model.DEL_TISState = value;
                    DataChanged = true;
                    OnPropertyChanged("DEL_TISState");
                }
            }
        }

        public string DEL_TISData
        {
            get
            {
                return _model.DEL_TISData;
            }
            set
            {
                if (_model.DEL_TISData != value)
                {
                    _model.DEL_TISData = value;
                    DataChanged = true;
                    OnPropertyChanged("DEL_TISData");
                }
            }
        }

        /// <summary>
        /// A missing calculated price counts as zero: with a standard price of 100, a calculated
        /// price of 120 gives 20, and no calculated price gives -100.
        /// </summary>
        public System.Decimal? ExternalCreditDifference => DEL_ExternalCreditCalculatedPrice.GetValueOrDefault(decimal.Zero) - DeliveryPrice.Price_Standard;

        public int DEL_NOS_Id
        {
            get
            {
                return _model.DEL_NOS_Id;
            }
            set
            {
                if (_model.DEL_NOS_Id != value)
                {
                    _model.DEL_NOS_Id = value;
                    // Here the notification is raised before DataChanged is set, so handlers
                    // running during the notification still see the previous DataChanged state;
                    // the same order is used in DEL_POT_Id.
                    OnPropertyChanged("DEL_NOS_Id");
                    DataChanged = true;
                }
            }
        }

        public int DEL_POT_Id
        {
            get
            {
                return _model.DEL_POT_Id;
            }
            set
            {
                if (_model.DEL_POT_Id != value)
                {
                    _model.DEL_POT_Id = value;
                    OnPropertyChanged("DEL_POT_Id");
                    DataChanged = true;
                }
            }
        }
        #endregion Specific

        #region Lists

        /// <summary>
        /// The list properties are plain pass-throughs; assigning one replaces the backing field,
        /// and the computed properties below read either these properties or the fields directly.
        /// </summary>
        public ListBase<Address> Addresses
        {
            get => _addresses;
            set => _addresses = value;
        }

        public Lists.ShipmentList Shipments
        {
            get => _shipments;
            set => _shipments = value;
        }

        public ListBase<DeliveryDeliveryOption> DeliveryOptions
        {
            get => _deliveryOptions;
            set => _deliveryOptions = value;
        }

        public AddServiceList AddServices
        {
            get => _addServices;
            set => _addServices = value;
        }

        public ListBase<Expense> Expenses
        {
            get => _expenses;
            set => _expenses = value;
        }

        public ListBase<DirectExpense> DirectExpenses
        {
            get => _directExpenses;
            set => _directExpenses = value;
        }

        public PriceItemList PriceItems
        {
            get => _priceItems;
            set => _priceItems = value;
        }

        public ListBase<DeliveryCapacity> DeliveryCapacities
        {
            get => _deliveryCapacities;
            set => _deliveryCapacities = value;
        }

        public ListBase<DeliveryCorrection> DeliveryCorrections
        {
            get => _deliveryCorrections;
            set => _deliveryCorrections = value;
        }

        public ListBase<DeliveryProduct> DeliveryProducts
        {
            get => _deliveryProducts;
            set => _deliveryProducts = value;
        }

        public ListBase<DeliveryLooseItemBalance> DeliveryLooseItemBalances
        {
            get => _deliveryLooseItemBalances;
            set => _deliveryLooseItemBalances = value;
        }

        // Returns all resoures crediting units in Shipments and AddServices
        public List<ResourceCreditingUnit> ResourceCreditingUnits
        {
            // Builds a fresh list on each read, in the order shipments, add services, price items,
            // addresses, across all items regardless of active state. Reading it also stamps each
            // unit with a back-reference to its owner (Shipment, AddService, PriceItem or
            // Address), so callers can trace where each unit came from.
            get
            {
                List<ResourceCreditingUnit> ResourceCreditingUnits = new List<ResourceCreditingUnit>();

                foreach (Shipment shipment in Shipments)
                {
                    foreach (ResourceCreditingUnit rcu in shipment.ResourceCreditingUnits)
                    {
                        rcu.Shipment = shipment;
                        ResourceCreditingUnits.Add(rcu);
                    }
                }

                foreach (AddService addService in AddServices)
                {
                    foreach (ResourceCreditingUnit rcu in addService.ResourceCreditingUnits)
                    {
                        rcu.AddService = addService;
                        ResourceCreditingUnits.Add(rcu);
                    }
                }

                foreach (PriceItem priceItem in PriceItems)
                {
                    // A price item's own unit is given its PriceItem back-reference only when it
                    // is added; automatic-cost items are skipped here.
                    if (!priceItem.AutomaticCost) // Don't add AutomaticCosts price items to the RCU EDI event log, as they are not transaction critical in Stockholm
                    {
                        priceItem.ResourceCreditingUnit.PriceItem = priceItem;
                        ResourceCreditingUnits.Add(priceItem.ResourceCreditingUnit);
                    }

                    // Correction units are added for every price item, including automatic-cost
                    // ones, and get no back-reference assignment in this loop.
                    ResourceCreditingUnits.AddRange(priceItem.CorrectionResourceCreditingUnits);
                }

                foreach (Address address in Addresses)
                {
                    foreach (ResourceCreditingUnit rcu in address.ResourceCreditingUnits)
                    {
                        rcu.Address = address;
                        ResourceCreditingUnits.Add(rcu);
                    }
                }

                return ResourceCreditingUnits;
            }
        }

        // Returns all resoures crediting units in ActiveShipmentList and ActiveAddServicesList
        public List<ResourceCreditingUnit> ActiveResourceCreditingUnits
        {
            // Same gathering order and owner stamping as ResourceCreditingUnits, but each level is
            // restricted to ActiveItems, so an active unit under an inactive shipment is not
            // returned.
            get
            {
                List<ResourceCreditingUnit> ActiveResourceCreditingUnits = new List<ResourceCreditingUnit>();

                // The active shipments are copied into a new list first, so the loop walks a
                // snapshot rather than the live ActiveItems collection.
                foreach (Shipment shipment in new List<Shipment>(Shipments.ActiveItems))
                {
                    foreach (ResourceCreditingUnit rcu in shipment.ResourceCreditingUnits.ActiveItems)
                    {
                        rcu.Shipment = shipment;
                        ActiveResourceCreditingUnits.Add(rcu);
                    }
                }

                foreach (AddService addService in AddServices.ActiveItems)
                {
                    foreach (ResourceCreditingUnit rcu in addService.ResourceCreditingUnits.ActiveItems)
                    {
                        rcu.AddService = addService;
                        ActiveResourceCreditingUnits.Add(rcu);
                    }
                }

                foreach (PriceItem priceItem in PriceItems.ActiveItems)
                {
                    // The price item's own unit is included only when the item is not marked for
                    // delete, is not an automatic cost, has a resource or is of type
                    // PETrailerMidWeek, and actually has a unit. For example, a NoResource item of
                    // type PETrailerMidWeek is included, while a NoResource item of any other type
                    // is not.
                    if (!priceItem.Delete && !priceItem.AutomaticCost && (!priceItem.NoResource || priceItem.PIT_PIY_Id == PIY_PriceItemType.PETrailerMidWeek) && priceItem.ResourceCreditingUnit != null)
                    {
                        priceItem.ResourceCreditingUnit.PriceItem = priceItem;
                        ActiveResourceCreditingUnits.Add(priceItem.ResourceCreditingUnit);
                    }

                    // Active correction units are added even when the item's own unit was excluded
                    // by the test above.
                    ActiveResourceCreditingUnits.AddRange(priceItem.CorrectionResourceCreditingUnits.ActiveItems);
                }

                foreach (Address address in Addresses.ActiveItems)
                {
                    foreach (ResourceCreditingUnit rcu in address.ResourceCreditingUnits.ActiveItems)
                    {
                        rcu.Address = address;
                        ActiveResourceCreditingUnits.Add(rcu);
                    }
                }

                return ActiveResourceCreditingUnits;
            }
        }

        /// <summary>
        /// Read-only; unlike the other lists there is no setter, so the package list can only be
        /// changed through the list itself.
        /// </summary>
        public ListBase<Package> Packages => _packages;

        public List<Package> MissingPackages
        {
            get
            {
                // The timeout comes from the delivery's office in the cache, in minutes. With a
                // 30-minute timeout at 10:00 the threshold is 09:30: a package missing since 09:20
                // and not abandoned is returned, one missing since 09:45 is not, and one with no
                // missing time never is.
                int packageMissingTimeout = _cache.Offices.GetSingle(OFF_Id).OFF_PackageMissingTimeout;
                DateTime threshold = Time.Now.AddMinutes(-packageMissingTimeout);

                return new List<Package>(Packages.Where(a =>{
                    if (a.PAC_MissingSince != null){
                        return (a.PAC_MissingSince < threshold) && (a.PAC_Abandoned == false);
                    }
                    return false;
                }));
            }
        }

        public List<Package> PrintPackages
        {
            get
            {
                // Expands each package into PAC_Quantity exact copies, so a package with quantity
                // 3 yields three print entries; packages marked for delete yield none.
                List<Package> Packages = new List<Package>();

                foreach (Package package in _packages)
                {
                    for (int i = 1; i <= package.PAC_Quantity; i++)
                    {
                        if (!package.Delete)    // Don't generate barcode for packages marked for delete
                        {
                            Packages.Add(package.Copy(null, CopyMode.Exact));
                            // The copy is given the original's Delivery, and its
                            // PrintPackageNumber is the list count after the add, so numbering is
                            // 1-based and runs on across packages.
                            Packages[Packages.Count - 1].Delivery = package.Delivery;
                            Packages[Packages.Count - 1].PrintPackageNumber = Packages.Count;
                        }
                    }
                }

                // Pads the list with factory-made packages until it reaches DEL_Packages, treating
                // null as zero. With one package of quantity 2 and DEL_Packages 4, the result is
                // two copies numbered 1 and 2 and two new packages numbered 3 and 4. The 1000
                // limit applies only to this padding; the copies above are not capped.
                while ((DEL_Packages ?? 0) > Packages.Count && Packages.Count < 1000)
                {
                    Package package = _dataOrderPackageFactory.Create(this);
                    package.PrintPackageNumber = Packages.Count + 1;
                    Packages.Add(package);
                }

                return Packages;
            }
        }

        public string PackageSummaryQuantity
        {
            get
            {
                // Sums PAC_Quantity over packages that are active and not marked for delete. With
                // quantities 2 and 3 the result is "(5)"; a null list, no such packages or a sum
                // of zero or less gives an empty string.
                if (Packages == null)
                    return "";

                int packageSummaryQuantity = Packages.Where(p => p.Delete == false && p.IsActive == true).Sum(p => p.PAC_Quantity);

                if (packageSummaryQuantity > 0)
                    return $"({packageSummaryQuantity})";

                return "";
            }
        }

        public ListBase<LoadCarrier> LoadCarriers
        {
            get
            {
                return _loadCarriers;
            }
        }

        public string IntermediateHubs
        {
            get
            {
                string hubs = string.Empty;
                // Takes active hub-type addresses in ascending Order and joins their hub codes
                // with " - "; TrimEnd removes the trailing separator, so hubs A and B give "A - B"
                // and no hubs gives an empty string.
                ObservableCollectionEx<Address> addrs = Addresses.ActiveItems;
                var hubAdresses = addrs.Cast<Address>().Where(adr => adr.ADR_ADT_Id == ADT_AddressType.Hub).OrderBy(adr => adr.Order);
                
                foreach (var adr in hubAdresses)
                {
                    hubs += adr.HUB_Code + " - ";
                }

                return hubs.TrimEnd(' ', '-');
            }
        }

        public string LastHub
        {
            get
            {
                // If the end address has a hub id (non-zero), its own hub code is used; otherwise
                // the code comes from the from-address of EndAddress.ShipmentTo, and the result is
                // null when ShipmentTo is null.
                if (EndAddress.ADR_HUB_Id != 0)
                    return EndAddress.HUB_Code;
                else
                    return EndAddress.ShipmentTo?.AddressFrom.HUB_Code;
            }
        }

        /// <summary>
        /// Only the first active address with a non-zero hub id is compared. With hubs 5 then 7,
        /// IsFirstHub(5) is true and IsFirstHub(7) is false; IsLastHub mirrors this from the end,
        /// so IsLastHub(7) is true. With no hub addresses both return false.
        /// </summary>
        public bool IsFirstHub(int HUB_Id)
        {
            // Get the first hub address that is not null
            Address? firstHubAddress = _addresses.ActiveItems.FirstOrDefault(a => a.ADR_HUB_Id != 0);

            return firstHubAddress != null && firstHubAddress.ADR_HUB_Id == HUB_Id;
        }

        public bool IsLastHub(int HUB_Id)
        {
            // Get the last hub address that is not null
            Address? lastHubAddress = _addresses.ActiveItems.LastOrDefault(a => a.ADR_HUB_Id != 0);

            return lastHubAddress != null && lastHubAddress.ADR_HUB_Id == HUB_Id;
        }

        /// <summary>
        /// These two counts cover every package with no active or delete filter, so together they
        /// always add up to Packages.Count.
        /// </summary>
        public int PackagesIncludedInCurrentBatchCount
        {
            get
            {
                return Packages.Count(x => x.IsIncludedInCurrentBatch);
            }
        }

        public int PackagesNotIncludedInCurrentBatchCount
        {
            get
            {
                return Packages.Count(x => !x.IsIncludedInCurrentBatch);
            }
        }

        public bool OnTime
        {
            // Checks run in order and the first one that matches returns true: an acceptable
            // time-failure reason, then an acceptable time-failure POD type, then no delivery
            // window at all, then a time-failure POD inside the window, then a logged delivery
            // time inside the window. If none match, the result depends on whether the current
            // time has passed the upper bound.
            get
            {
                if (TimeFailureReason != null && TimeFailureReason.TFR_AcceptableTimeFailure)
                    return true;

                if (LatestPod != null)
                {
                    if (LatestPod.PodType.POT_IsTimeFailure && LatestPod.PodType.POT_AcceptableTimeFailure)
                        return true;
                }

                // The promised time takes precedence over the latest delivery time as the upper
                // bound; the earliest delivery time is the lower bound, and either bound may be
                // missing.
                DateTime? targetDate = DEL_PromisedDeliveryTime ?? LatestDeliveryDateTime;
                DateTime? TargetDateFrom = EarliestDeliveryDateTime;

                if (targetDate == null && TargetDateFrom == null)
                    return true;

                // Only PODs of a time-failure type are checked against the window here; a POD of
                // any other type does not count toward being on time.
                if (LatestPod != null)
                    if (LatestPod.PodType.POT_IsTimeFailure)
                        if ((targetDate == null || LatestPod.POD_DateTime <= targetDate) && (TargetDateFrom == null || LatestPod.POD_DateTime >= TargetDateFrom))
                            return true;

                // With a window of 08:00 to 12:00, a logged delivery at 11:30 returns true. One at
                // 12:30 falls through to the final check and, at 13:00, gives false.
                if (LogDeliveryTime != null)
                    if ((targetDate == null || LogDeliveryTime <= targetDate) && (TargetDateFrom == null || LogDeliveryTime >= TargetDateFrom))
                        return true;

                // A logged time outside the window can still be reported as on time while the
                // upper bound has not passed: logged at 07:30, at 09:00 this returns true. With
                // only a lower bound and nothing inside the window, the result is true.
                if (targetDate != null)
                    return Time.Now <= targetDate;

                return true;
            }
        }

        public bool AcceptableTimeFailure
        {
            get
            {
                // A time-failure reason decides the result even when it is not acceptable; the
                // latest POD's type is consulted only when there is no reason. Unlike OnTime, this
                // does not require the POD type to be a time failure.
                if (TimeFailureReason != null)
                    return TimeFailureReason.TFR_AcceptableTimeFailure;
                else if (LatestPod != null)
                    return LatestPod.PodType.POT_AcceptableTimeFailure;
                else
                    return false;
            }
        }

        public ListBase<POD> PODs
        {
            get
            {
                // When ShowConsignedPODs is on, each read returns the result of
                // LoadConsignmentPODs instead of the field. The setter always writes _PODs, so a
                // list assigned while that mode is on is not what the getter returns until the
                // mode is turned off.
                if (ShowConsignedPODs)
                    return LoadConsignmentPODs();
                else
                    return _PODs;
            }
            set => _PODs = value;
        }

        public ListBase<DangerousGoods> DangerousGoods
        {
            get => _dangerousGoods;
            set => _dangerousGoods = value;
        }

        public ListBase<NotificationLog> NotificationLog
        {
            get => _notificationLog;
            set => _notificationLog = value;
        }

        public ListBase<NotificationRequest> NotificationRequests
        {
            get => _notificationRequests;
            set => _notificationRequests = value;
        }

        public ListBase<Damage> Damages
        {
            get => _damages;
            set => _damages = value;
        }

        public ListBase<GoodsItem> GoodsItems
        {
            get => _goodsItems;
            set => _goodsItems = value;
        }

        public ListBase<DeliveryRouteOptimizationLog> DeliveryRouteOptimizationLogs
        {
            get => _deliveryRouteOptimizationLog;
            set => _deliveryRouteOptimizationLog = value;
        }
        #endregion Lists

        #region Cache

        public override void RefreshDamagePackages()
        {
            // Only active damages have their package wrappers refreshed; inactive ones keep
            // whatever wrappers they already had.
            foreach (Damage damage in Damages.ActiveItems)
            {
                damage.RefreshDamagePackageWrappers();
            }
        }
        #endregion Cache

        #region TrackAndTrace

        public TrackAndTraceLog TrackAndTrace
        {
            get
            {
                // Created through the factory on first read and kept afterwards; there is no
                // setter, so nothing in this code resets it.
                if (_trackAndTrace == null)
                    _trackAndTrace = _trackAndTraceLogFactory.Create(this);
                return _trackAndTrace;
            }
        }
        #endregion TrackAndTrace

        #region Attachements

        public ListBase<Attachment> Attachments
        {
            get => _attachments;
            set => _attachments = value;
        }

        /// <summary>
        /// Each of these properties builds a new ListBase per read from Attachments filtered by
        /// file type, so the result reflects attachments added since the last read. AttachmentsNone
        /// matches attachments whose type id equals the None value.
        /// </summary>
        public ListBase<Attachment> AttachmentsNone => GetAttachments(FFT_FileStorageFileType.None);
        public ListBase<Attachment> AttachmentsDamage => GetAttachments(FFT_FileStorageFileType.Damage);
        public ListBase<Attachment> AttachmentsAWB => GetAttachments(FFT_FileStorageFileType.AWB);
        public ListBase<Attachment> AttachmentsCMR => GetAttachments(FFT_FileStorageFileType.CMR);
        public ListBase<Attachment> AttachmentsFreightBill => GetAttachments(FFT_FileStorageFileType.FreightBill);
        public ListBase<Attachment> AttachmentsPOD => GetAttachments(FFT_FileStorageFileType.POD);
        public ListBase<Attachment> AttachmentsAssignmentList => GetAttachments(FFT_FileStorageFileType.AssignmentList);
        #endregion Attachements

        #region Container
        private ListBase<Attachment> GetAttachments(FFT_FileStorageFileType type)
        {
            // The stored type id is an int, so the enum is cast for the comparison; an id matching
            // no enum member appears in none of the typed views, only in Attachments.
            return _listBaseFactory.Create(this, Attachments.Where(att => att.DEA_FFT_Id == (int)type));
        }

        public ListBase<ContainerItem> Containers
        {
            get => _containers;
            set => _containers = value;
        }
        #endregion Container

        #region FreightBillScans
        public FreightBillScanList FreightBillScans
        {
            get => _freightBillScans;
            set => _freightBillScans = value;
        }
        #endregion FreightBillScans

        #region Lazy-Load

        public bool IsDeliveryLogsLoaded { get; set; } = false;

        public ObservableCollectionEx<DeliveryLog> DeliveryLogs
        {
            get
            {
                // A read while _isLoading is set skips the load and leaves the flag false, so that
                // read returns whatever _deliveryLogs holds (possibly null) and the next read
                // after loading queries the data source. Assigning DeliveryLogs does not set the
                // flag, so an assigned collection is replaced on the next read unless the logs
                // were already loaded; setting IsDeliveryLogsLoaded to false forces a reload.
                if (!IsDeliveryLogsLoaded && !_isLoading)
                {
                    _deliveryLogs = LazyLoadDeliveryLogs();
                    IsDeliveryLogsLoaded = true;
                }
                return _deliveryLogs;
            }
            set => _deliveryLogs = value;
        }

        private ObservableCollectionEx<DeliveryLog> LazyLoadDeliveryLogs()
        {
            ObservableCollectionEx<DeliveryLog> Logs = _observableCollectionExFactory.Create<DeliveryLog>();

            // A delivery without an office or delivery id gets an empty collection and no query.
            // The caller still marks the logs as loaded, so after the delivery is saved the logs
            // stay empty until IsDeliveryLogsLoaded is reset.
            if(OFF_Id > 0 && DEL_Id > 0)
            {
                var logs = _orderDataStructureDataSource.GetDeliveryLogs(OFF_Id, DEL_Id);

                foreach (var log in logs)
                {
                    // Each row from the data source is wrapped through the factory with this
                    // delivery as owner, keeping the data source order.
                    var deliveryLog = _deliveryLogFactory.Create(this, log);
                    Logs.Add(deliveryLog, false);
                }
            }

            return Logs;
        }
        #endregion Lazy-Load

        #region External Data

        public ObservableCollectionEx<ExternalDataLog> ExternalDataLogs
        {
            get => _externalDataLogs;
            set => _externalDataLogs = value;
        }

        public ObservableCollectionEx<ShipmentSyncAction> UnhandledShipmentSyncActions
        {
            get => _unhandledShipmentSyncActions;
            set => _unhandledShipmentSyncActions = value;
        }

        public ListBase<ExternalCreditData> ExternalCreditDatas
        {
            get => _externalCreditDatas;
            set => _externalCreditDatas = value;
        }

        #endregion External Data

        public ListBase<DeliveryQuery> DeliveryQueries
        {
            get => _deliveryQueries;
            set => _deliveryQueries = value;
        }
        #endregion Properties
    }
}

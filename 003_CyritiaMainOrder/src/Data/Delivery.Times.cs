/*
 * Exposes a delivery order's pickup and delivery time values and builds the display strings for
 * its estimated times and time windows. Pickup values are read from and written to the shipment
 * reached through StartAddress.ShipmentFrom, and delivery values through EndAddress.ShipmentTo.
 * When that shipment is missing, getters yield null or the TTY_TimeType default, and setters do
 * nothing. A separate set of Web date and time properties keeps its own backing fields and raises
 * OnPropertyChangedWeb, while NotifyTimeFields raises OnPropertyChanged for the shipment-backed
 * properties according to which value changed. Estimated times pass through RoundEstimatedTime,
 * are widened by the HomeDeliverySetting minutes, and are turned into text by
 * ComposeEstimatedTimeString, with the earliest/latest window as the fallback when no estimate
 * exists.
 */
using NodaTime;
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Common.FileStorage;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.Lists;
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using static Cyritia.Main.Common.TerminologyProvider;
namespace Cyritia.Main.Order.Data
{
    public partial class Delivery : OrderDataItem<Main.Model.Order.Delivery>, IDisposable
    {      
        /// <summary>
        /// Yields the packages shown for this delivery. When ShowConsignedPackages is true, it
        /// takes the consigned shipments whose LoadedSHI_DEL_Id_Consignment equals this DEL_Id and
        /// flattens their deliveries' packages. Otherwise it returns the active items of this
        /// delivery's own Packages.
        /// </summary>
        public IEnumerable<Package> PackagesOrConsignedPackages
        {
            get
            {
                // Only a true value selects the consigned packages; any other value falls through
                // to this delivery's own package list.
                if (ShowConsignedPackages == true)
                {
                    // Where and SelectMany are deferred, so the filter and flattening run again on
                    // each enumeration and reflect the collections as they are at that moment.
                    return ConsignedShipments.Where(s => s.LoadedSHI_DEL_Id_Consignment == DEL_Id).SelectMany(s => s.Delivery.Packages);
                }
                else
                {
                    return Packages.ActiveItems;
                }
            }
        }

        /// <summary>
        /// A delivery counts as new while DEL_Id is still 0. The direct payment checks below use
        /// the same test in reverse to require a saved order.
        /// </summary>
        public bool NewOrder
        {
            get
            {
                return DEL_Id == 0;
            }
        }

        /// <summary>
        /// True for a saved order whose _origDEL_DIS_Id is Invoiced and which has no receipts yet.
        /// Together with DirectPaymentExists and NoDirectPaymentAndNotToBeInvoiced, it places every
        /// saved order in exactly one of three states: receipts present; no receipts and invoiced;
        /// no receipts and not invoiced. For a new order, all three are false.
        /// </summary>
        public bool DirectPaymentPossible
        {
            get
            {
                return DEL_Id != 0 && _origDEL_DIS_Id == DIS_DeliveryInvoiceStatus.Invoiced && Receipts.Count == 0;
            }
        }

        /// <summary>
        /// True for a saved order with at least one receipt, whatever its invoice status.
        /// </summary>
        public bool DirectPaymentExists
        {
            get
            {
                return DEL_Id != 0 && Receipts.Count != 0;
            }
        }

        /// <summary>
        /// The counterpart of DirectPaymentPossible for orders whose _origDEL_DIS_Id is anything
        /// other than Invoiced.
        /// </summary>
        public bool NoDirectPaymentAndNotToBeInvoiced
        {
            get
            {
                return DEL_Id != 0 && _origDEL_DIS_Id != DIS_DeliveryInvoiceStatus.Invoiced && Receipts.Count == 0;
            }
        }

        /// <summary>
        /// Read-only value taken straight from the pickup shipment's combined
        /// SHI_EarliestPickupDateTime field. NotifyTimeFields raises it together with a change of
        /// either the date part or the time part.
        /// </summary>
        public DateTime? EarliestPickupDateTime
        {
            get
            {
                return StartAddress?.ShipmentFrom?.SHI_EarliestPickupDateTime;
            }
        }

        /// <summary>
        /// The date and time parts are exposed separately. The setter forwards to the pickup
        /// shipment and is silently dropped when StartAddress or its ShipmentFrom is null. It
        /// raises no notification itself.
        /// </summary>
        public LocalDate? EarliestPickupDate
        {
            get
            {
                return StartAddress?.ShipmentFrom?.EarliestPickupDate;
            }
            set
            {
                if (StartAddress?.ShipmentFrom != null)
                {
                    StartAddress.ShipmentFrom.EarliestPickupDate = value;
                }
            }
        }

        /// <summary>
        /// Same forwarding rule as the date part: without a pickup shipment, the value is not
        /// stored anywhere.
        /// </summary>
        public LocalTime? EarliestPickupTime
        {
            get
            {
                return StartAddress?.ShipmentFrom?.EarliestPickupTime;
            }
            set
            {
                if (StartAddress?.ShipmentFrom != null)
                {
                    StartAddress.ShipmentFrom.EarliestPickupTime = value;
                }
            }
        }

        /// <summary>
        /// Read-only pass-through of the pickup shipment's AutoDispatchStartTime; it is null when
        /// there is no pickup shipment.
        /// </summary>
        public DateTime? AutoDispatchStartTime
        {
            get
            {
                return StartAddress?.ShipmentFrom?.AutoDispatchStartTime;
            }
        }

        /// <summary>
        /// Reports the time type of the earliest pickup time. With no pickup shipment, the getter
        /// returns default(TTY_TimeType) instead of null, so the ManualEdit flags below are false
        /// unless ManualEdit is that default value.
        /// </summary>
        public TTY_TimeType TTY_Id_EarliestPickupTime
        {
            get
            {
                return StartAddress?.ShipmentFrom?.SHI_TTY_Id_EarliestPickupTime ?? default(TTY_TimeType);
            }
            set
            {
                if (StartAddress?.ShipmentFrom != null)
                {
                    StartAddress.ShipmentFrom.SHI_TTY_Id_EarliestPickupTime = value;
                }
            }
        }

        public TTY_TimeType TTY_Id_EarliestPickupDate
        {
            get
            {
                return StartAddress?.ShipmentFrom?.SHI_TTY_Id_EarliestPickupDate ?? default(TTY_TimeType);
            }
            set
            {
                if (StartAddress?.ShipmentFrom != null)
                {
                    StartAddress.ShipmentFrom.SHI_TTY_Id_EarliestPickupDate = value;
                }
            }
        }

        /// <summary>
        /// Read-only like its earliest counterpart; it is raised by NotifyTimeFields with
        /// LatestPickupDate or LatestPickupTime.
        /// </summary>
        public DateTime? LatestPickupDateTime
        {
            get
            {
                return StartAddress?.ShipmentFrom?.SHI_LatestPickupDateTime;
            }
        }

        public LocalDate? LatestPickupDate
        {
            get
            {
                return StartAddress?.ShipmentFrom?.LatestPickupDate;
            }
            set
            {
                if (StartAddress?.ShipmentFrom != null)
                {
                    StartAddress.ShipmentFrom.LatestPickupDate = value;
                }
            }
        }

        public LocalTime? LatestPickupTime
        {
            get
            {
                return StartAddress?.ShipmentFrom?.LatestPickupTime;
            }
            set
            {
                if (StartAddress?.ShipmentFrom != null)
                {
                    StartAddress.ShipmentFrom.LatestPickupTime = value;
                }
            }
        }

        public TTY_TimeType TTY_Id_LatestPickupTime
        {
            get
            {
                return StartAddress?.ShipmentFrom?.SHI_TTY_Id_LatestPickupTime ?? default(TTY_TimeType);
            }
            set
            {
                if (StartAddress?.ShipmentFrom != null)
                {
                    StartAddress.ShipmentFrom.SHI_TTY_Id_LatestPickupTime = value;
                }
            }
        }

        public TTY_TimeType TTY_Id_LatestPickupDate
        {
            get
            {
                return StartAddress?.ShipmentFrom?.SHI_TTY_Id_LatestPickupDate ?? default(TTY_TimeType);
            }
            set
            {
                if (StartAddress?.ShipmentFrom != null)
                {
                    StartAddress.ShipmentFrom.SHI_TTY_Id_LatestPickupDate = value;
                }
            }
        }

        /// <summary>
        /// The logged pickup time is read and written as a whole DateTime on the pickup shipment
        /// rather than split into date and time parts.
        /// </summary>
        public DateTime? LogPickupTime
        {
            get
            {
                return StartAddress?.ShipmentFrom?.SHI_LogPickupTime;
            }
            set
            {
                if (StartAddress?.ShipmentFrom != null)
                {
                    StartAddress.ShipmentFrom.SHI_LogPickupTime = value;
                }
            }
        }

        /// <summary>
        /// Each Web date and time property reads and writes only its private backing field, never
        /// the shipment. Nothing in these properties copies values between the Web fields and the
        /// shipment values above.
        /// </summary>
        public LocalDate? LatestDeliveryDateWeb
        {
            get
            {
                return _latestDeliveryDateWeb;
            }
            set
            {
                // Raises OnPropertyChangedWeb only when the value actually differs, so assigning
                // the same date twice notifies once; nullable LocalDate compares by value.
                if (_latestDeliveryDateWeb != value)
                {
                    _latestDeliveryDateWeb = value;
                    OnPropertyChangedWeb(nameof(LatestDeliveryDateWeb));
                }
            }
        }

        public LocalDate? EarliestDeliveryDateWeb
        {
            get
            {
                return _earliestDeliveryDateWeb;
            }
            set
            {
                if (_earliestDeliveryDateWeb != value)
                {
                    _earliestDeliveryDateWeb = value;
                    OnPropertyChangedWeb(nameof(EarliestDeliveryDateWeb));
                }
            }
        }

        public LocalDate? LatestPickupDateWeb
        {
            get
            {
                return _latestPickupDateWeb;
            }
            set
            {
                if (_latestPickupDateWeb != value)
                {
                    _latestPickupDateWeb = value;
                    OnPropertyChangedWeb(nameof(LatestPickupDateWeb));
                }
            }
        }

        public LocalDate? EarliestPickupDateWeb
        {
            get
            {
                return _earliestPickupDateWeb;
            }
            set
            {
                if (_earliestPickupDateWeb != value)
                {
                    _earliestPickupDateWeb = value;
                    OnPropertyChangedWeb(nameof(EarliestPickupDateWeb));
                }
            }
        }

        /// <summary>
        /// The Web times are plain strings compared by string value. For example, "9:00" and
        /// "09:00" count as different and would raise a notification.
        /// </summary>
        public string LatestDeliveryTimeWeb
        {
            get
            {
                return _latestDeliveryTimeWeb;
            }
            set
            {
                if (_latestDeliveryTimeWeb != value)
                {
                    _latestDeliveryTimeWeb = value;
                    OnPropertyChangedWeb(nameof(LatestDeliveryTimeWeb));
                }
            }
        }

        public string EarliestDeliveryTimeWeb
        {
            get
            {
                return _earliestDeliveryTimeWeb;
            }
            set
            {
                if (_earliestDeliveryTimeWeb != value)
                {
                    _earliestDeliveryTimeWeb = value;
                    OnPropertyChangedWeb(nameof(EarliestDeliveryTimeWeb));
                }
            }
        }

        public string LatestPickupTimeWeb
        {
            get
            {
                return _latestPickupTimeWeb;
            }
            set
            {
                if (_latestPickupTimeWeb != value)
                {
                    _latestPickupTimeWeb = value;
                    OnPropertyChangedWeb(nameof(LatestPickupTimeWeb));
                }
            }
        }

        public string EarliestPickupTimeWeb
        {
            get
            {
                return _earliestPickupTimeWeb;
            }
            set
            {
                if (_earliestPickupTimeWeb != value)
                {
                    _earliestPickupTimeWeb = value;
                    OnPropertyChangedWeb(nameof(EarliestPickupTimeWeb));
                }
            }
        }

        /// <summary>
        /// Delivery values mirror the pickup ones but go through EndAddress.ShipmentTo. With no
        /// delivery shipment, getters return null and setters do nothing.
        /// </summary>
        public DateTime? EarliestDeliveryDateTime
        {
            get
            {
                return EndAddress?.ShipmentTo?.SHI_EarliestDeliveryDateTime;
            }
        }

        public LocalDate? EarliestDeliveryDate
        {
            get
            {
                return EndAddress?.ShipmentTo?.EarliestDeliveryDate;
            }
            set
            {
                if (EndAddress?.ShipmentTo != null)
                {
                    EndAddress.ShipmentTo.EarliestDeliveryDate = value;
                }
            }
        }

        public LocalTime? EarliestDeliveryTime
        {
            get
            {
                return EndAddress?.ShipmentTo?.EarliestDeliveryTime;
            }
            set
            {
                if (EndAddress?.ShipmentTo != null)
                {
                    EndAddress.ShipmentTo.EarliestDeliveryTime = value;
                }
            }
        }

        /// <summary>
        /// Falls back to default(TTY_TimeType) when there is no delivery shipment, matching the
        /// pickup type getters.
        /// </summary>
        public TTY_TimeType TTY_Id_EarliestDeliveryTime
        {
            get
            {
                return EndAddress?.ShipmentTo?.SHI_TTY_Id_EarliestDeliveryTime ?? default(TTY_TimeType);
            }
            set
            {
                if (EndAddress?.ShipmentTo != null)
                {
                    EndAddress.ShipmentTo.SHI_TTY_Id_EarliestDeliveryTime = value;
                }
            }
        }

        public TTY_TimeType TTY_Id_EarliestDeliveryDate
        {
            get
            {
                return EndAddress?.ShipmentTo?.SHI_TTY_Id_EarliestDeliveryDate ?? default(TTY_TimeType);
            }
            set
            {
                if (EndAddress?.ShipmentTo != null)
                {
                    EndAddress.ShipmentTo.SHI_TTY_Id_EarliestDeliveryDate = value;
                }
            }
        }

        public DateTime? LatestDeliveryDateTime
        {
            get
            {
                return EndAddress?.ShipmentTo?.SHI_LatestDeliveryDateTime;
            }
        }

        public LocalDate? LatestDeliveryDate
        {
            get
            {
                return EndAddress?.ShipmentTo?.LatestDeliveryDate;
            }
            set
            {
                if (EndAddress?.ShipmentTo != null)
                {
                    EndAddress.ShipmentTo.LatestDeliveryDate = value;
                }
            }
        }

        public LocalTime? LatestDeliveryTime
        {
            get
            {
                return EndAddress?.ShipmentTo?.LatestDeliveryTime;
            }
            set
            {
                if (EndAddress?.ShipmentTo != null)
                {
                    EndAddress.ShipmentTo.LatestDeliveryTime = value;
                }
            }
        }

        public TTY_TimeType TTY_Id_LatestDeliveryTime
        {
            get
            {
                return EndAddress?.ShipmentTo?.SHI_TTY_Id_LatestDeliveryTime ?? default(TTY_TimeType);
            }
            set
            {
                if (EndAddress?.ShipmentTo != null)
                {
                    EndAddress.ShipmentTo.SHI_TTY_Id_LatestDeliveryTime = value;
                }
            }
        }

        public TTY_TimeType TTY_Id_LatestDeliveryDate
        {
            get
            {
                return EndAddress?.ShipmentTo?.SHI_TTY_Id_LatestDeliveryDate ?? default(TTY_TimeType);
            }
            set
            {
                if (EndAddress?.ShipmentTo != null)
                {
                    EndAddress.ShipmentTo.SHI_TTY_Id_LatestDeliveryDate = value;
                }
            }
        }

        /// <summary>
        /// Like LogPickupTime, this is settable as a whole DateTime, here on the delivery shipment.
        /// </summary>
        public DateTime? LogDeliveryTime
        {
            get
            {
                return EndAddress?.ShipmentTo?.SHI_LogDeliveryTime;
            }
            set
            {
                if (EndAddress?.ShipmentTo != null)
                {
                    EndAddress.ShipmentTo.SHI_LogDeliveryTime = value;
                }
            }
        }

        /// <summary>
        /// Each ManualEdit flag compares the matching type property with TTY_TimeType.ManualEdit,
        /// so it inherits that property's default-value behaviour when no shipment exists.
        /// </summary>
        public bool EarliestPickupDateManualEdit
        {
            get
            {
                return TTY_Id_EarliestPickupDate == TTY_TimeType.ManualEdit;
            }
        }

        public bool EarliestPickupTimeManualEdit
        {
            get
            {
                return TTY_Id_EarliestPickupTime == TTY_TimeType.ManualEdit;
            }
        }

        public bool LatestPickupDateManualEdit
        {
            get
            {
                return TTY_Id_LatestPickupDate == TTY_TimeType.ManualEdit;
            }
        }

        public bool LatestPickupTimeManualEdit
        {
            get
            {
                return TTY_Id_LatestPickupTime == TTY_TimeType.ManualEdit;
            }
        }

        public bool EarliestDeliveryDateManualEdit
        {
            get
            {
                return TTY_Id_EarliestDeliveryDate == TTY_TimeType.ManualEdit;
            }
        }

        public bool EarliestDeliveryTimeManualEdit
        {
            get
            {
                return TTY_Id_EarliestDeliveryTime == TTY_TimeType.ManualEdit;
            }
        }

        public bool LatestDeliveryDateManualEdit
        {
            get
            {
                return TTY_Id_LatestDeliveryDate == TTY_TimeType.ManualEdit;
            }
        }

        public bool LatestDeliveryTimeManualEdit
        {
            get
            {
                return TTY_Id_LatestDeliveryTime == TTY_TimeType.ManualEdit;
            }
        }

        /// <summary>
        /// Raises OnPropertyChangedWeb for all eight Web fields without checking whether any of
        /// them changed. This lets a caller refresh listeners for all of them even when the backing
        /// values are unchanged, unlike the setters, which notify only on a real change.
        /// </summary>
        public void NotifyWebTimeFields()
        {
            OnPropertyChangedWeb(nameof(EarliestPickupTimeWeb));
            OnPropertyChangedWeb(nameof(LatestPickupTimeWeb));
            OnPropertyChangedWeb(nameof(EarliestDeliveryTimeWeb));
            OnPropertyChangedWeb(nameof(LatestDeliveryTimeWeb));
            OnPropertyChangedWeb(nameof(EarliestPickupDateWeb));
            OnPropertyChangedWeb(nameof(LatestPickupDateWeb));
            OnPropertyChangedWeb(nameof(EarliestDeliveryDateWeb));
            OnPropertyChangedWeb(nameof(LatestDeliveryDateWeb));
        }

        /// <summary>
        /// Raises OnPropertyChanged for the shipment-backed properties tied to one changed value. A
        /// date or time change also raises the combined DateTime property, because that property
        /// reads the shipment's combined field rather than its parts. Type and log changes raise
        /// only their own property. Sources not listed fall through the switch and raise nothing,
        /// and none of the estimated or window string properties are raised here.
        /// </summary>
        public void NotifyTimeFields(Shipment.TimeChangeSource source)
        {
            switch (source)
            {
                // Example: an EarliestPickupDate source raises EarliestPickupDate and
                // EarliestPickupDateTime, but not EarliestPickupTime or TTY_Id_EarliestPickupDate.
                case Shipment.TimeChangeSource.EarliestPickupDate:
                    OnPropertyChanged(nameof(EarliestPickupDate));
                    OnPropertyChanged(nameof(EarliestPickupDateTime));
                    break;
                case Shipment.TimeChangeSource.EarliestPickupTime:
                    OnPropertyChanged(nameof(EarliestPickupTime));
                    OnPropertyChanged(nameof(EarliestPickupDateTime));
                    break;

                case Shipment.TimeChangeSource.LatestPickupDate:
                    OnPropertyChanged(nameof(LatestPickupDate));
                    OnPropertyChanged(nameof(LatestPickupDateTime));
                    break;
                case Shipment.TimeChangeSource.LatestPickupTime:
                    OnPropertyChanged(nameof(LatestPickupTime));
                    OnPropertyChanged(nameof(LatestPickupDateTime));
                    break;

                case Shipment.TimeChangeSource.EarliestDeliveryDate:
                    OnPropertyChanged(nameof(EarliestDeliveryDate));
                    OnPropertyChanged(nameof(EarliestDeliveryDateTime));
                    break;
                case Shipment.TimeChangeSource.EarliestDeliveryTime:
                    OnPropertyChanged(nameof(EarliestDeliveryTime));
                    OnPropertyChanged(nameof(EarliestDeliveryDateTime));
                    break;

                case Shipment.TimeChangeSource.LatestDeliveryDate:
                    OnPropertyChanged(nameof(LatestDeliveryDate));
                    OnPropertyChanged(nameof(LatestDeliveryDateTime));
                    break;
                case Shipment.TimeChangeSource.LatestDeliveryTime:
                    OnPropertyChanged(nameof(LatestDeliveryTime));
                    OnPropertyChanged(nameof(LatestDeliveryDateTime));
                    break;

                // A type change raises only the type property; the matching ManualEdit flag is
                // derived from it but is not raised here.
                case Shipment.TimeChangeSource.TTY_Id_EarliestPickupDate:
                    OnPropertyChanged(nameof(TTY_Id_EarliestPickupDate));
                    break;
                case Shipment.TimeChangeSource.TTY_Id_EarliestPickupTime:
                    OnPropertyChanged(nameof(TTY_Id_EarliestPickupTime));
                    break;
                case Shipment.TimeChangeSource.TTY_Id_LatestPickupDate:
                    OnPropertyChanged(nameof(TTY_Id_LatestPickupDate));
                    break;
                case Shipment.TimeChangeSource.TTY_Id_LatestPickupTime:
                    OnPropertyChanged(nameof(TTY_Id_LatestPickupTime));
                    break;
                case Shipment.TimeChangeSource.TTY_Id_EarliestDeliveryDate:
                    OnPropertyChanged(nameof(TTY_Id_EarliestDeliveryDate));
                    break;
                case Shipment.TimeChangeSource.TTY_Id_EarliestDeliveryTime:
                    OnPropertyChanged(nameof(TTY_Id_EarliestDeliveryTime));
                    break;
                case Shipment.TimeChangeSource.TTY_Id_LatestDeliveryDate:
                    OnPropertyChanged(nameof(TTY_Id_LatestDeliveryDate));
                    break;
                case Shipment.TimeChangeSource.TTY_Id_LatestDeliveryTime:
                    OnPropertyChanged(nameof(TTY_Id_LatestDeliveryTime));
                    break;
                // Log times have no combined partner property, so each gets a single notification.
                case Shipment.TimeChangeSource.LogPickupTime:
                    OnPropertyChanged(nameof(LogPickupTime));
                    break;
                case Shipment.TimeChangeSource.LogDeliveryTime:
                    OnPropertyChanged(nameof(LogDeliveryTime));
                    break;
            }
        }

        /// <summary>
        /// Estimated and automatic estimated times are raw shipment values, pickup from
        /// ShipmentFrom and delivery from ShipmentTo. The Rounded properties below build on them.
        /// </summary>
        public DateTime? EstimatedPickupTime
        {
            get
            {
                return StartAddress?.ShipmentFrom?.SHI_EstimatedPickupTime;
            }
        }

        public DateTime? EstimatedDeliveryTime
        {
            get
            {
                return EndAddress?.ShipmentTo?.SHI_EstimatedDeliveryTime;
            }
        }

        public DateTime? AutomaticEstimatedPickupTime
        {
            get
            {
                return StartAddress?.ShipmentFrom?.SHI_AutomaticEstimatedPickupTime;
            }
        }

        public DateTime? AutomaticEstimatedDeliveryTime
        {
            get
            {
                return EndAddress?.ShipmentTo?.SHI_AutomaticEstimatedDeliveryTime;
            }
        }

        /// <summary>
        /// The suggestion values are passed through as stored and feed no rounded or string
        /// property in this file.
        /// </summary>
        public DateTime? EstimatedPickupTime_Suggestion
        {
            get
            {
                return StartAddress?.ShipmentFrom?.SHI_EstimatedPickupTime_Suggestion;
            }
        }

        public DateTime? EstimatedDeliveryTime_Suggestion
        {
            get
            {
                return EndAddress?.ShipmentTo?.SHI_EstimatedDeliveryTime_Suggestion;
            }
        }

        /// <summary>
        /// Each rounded value passes its raw estimate to RoundEstimatedTime, with true for pickup
        /// values and false for delivery values.
        /// </summary>
        public DateTime? RoundedEstimatedPickupTime
        {
            get
            {
                return RoundEstimatedTime(EstimatedPickupTime, true);
            }
        }

        public DateTime? RoundedEstimatedDeliveryTime
        {
            get
            {
                return RoundEstimatedTime(EstimatedDeliveryTime, false);
            }
        }

        public DateTime? RoundedAutomaticEstimatedPickupTime
        {
            get
            {
                return RoundEstimatedTime(AutomaticEstimatedPickupTime, true);
            }
        }

        public DateTime? RoundedAutomaticEstimatedDeliveryTime
        {
            get
            {
                return RoundEstimatedTime(AutomaticEstimatedDeliveryTime, false);
            }
        }

        /// <summary>
        /// Begin and End widen a rounded estimate into a window using the HomeDeliverySetting
        /// minutes. Each is null if the rounded estimate, the setting, or its own minutes value is
        /// null, so one side can exist while the other does not.
        /// </summary>
        public DateTime? RoundedEstimatedPickupTimeBegin
        {
            get
            {
                return AddMinutesBeforeEstimatedTime(RoundedEstimatedPickupTime);
            }
        }

        public DateTime? RoundedEstimatedPickupTimeEnd
        {
            get
            {
                return AddMinutesAfterEstimatedTime(RoundedEstimatedPickupTime);
            }
        }

        public DateTime? RoundedEstimatedDeliveryTimeBegin
        {
            get
            {
                return AddMinutesBeforeEstimatedTime(RoundedEstimatedDeliveryTime);
            }
        }

        public DateTime? RoundedEstimatedDeliveryTimeEnd
        {
            get
            {
                return AddMinutesAfterEstimatedTime(RoundedEstimatedDeliveryTime);
            }
        }

        public DateTime? RoundedAutomaticEstimatedPickupTimeBegin
        {
            get
            {
                return AddMinutesBeforeEstimatedTime(RoundedAutomaticEstimatedPickupTime);
            }
        }

        public DateTime? RoundedAutomaticEstimatedPickupTimeEnd
        {
            get
            {
                return AddMinutesAfterEstimatedTime(RoundedAutomaticEstimatedPickupTime);
            }
        }

        public DateTime? RoundedAutomaticEstimatedDeliveryTimeBegin
        {
            get
            {
                return AddMinutesBeforeEstimatedTime(RoundedAutomaticEstimatedDeliveryTime);
            }
        }

        public DateTime? RoundedAutomaticEstimatedDeliveryTimeEnd
        {
            get
            {
                return AddMinutesAfterEstimatedTime(RoundedAutomaticEstimatedDeliveryTime);
            }
        }

        /// <summary>
        /// Formats the rounded estimate with its window. It returns null when the rounded estimate
        /// is null, which lets the OrTimeWindow properties fall back to the earliest/latest window.
        /// If only one end of the window exists, only the single rounded time is shown.
        /// </summary>
        public string RoundedEstimatedPickupTimeString
        {
            get
            {
                return ComposeEstimatedTimeString(RoundedEstimatedPickupTime,
                                                  RoundedEstimatedPickupTimeBegin,
                                                  RoundedEstimatedPickupTimeEnd);
            }
        }

        public string RoundedEstimatedDeliveryTimeString
        {
            get
            {
                return ComposeEstimatedTimeString(RoundedEstimatedDeliveryTime,
                                                  RoundedEstimatedDeliveryTimeBegin,
                                                  RoundedEstimatedDeliveryTimeEnd);
            }
        }

        public string RoundedAutomaticEstimatedPickupTimeString
        {
            get
            {
                return ComposeEstimatedTimeString(RoundedAutomaticEstimatedPickupTime,
                                                  RoundedAutomaticEstimatedPickupTimeBegin,
                                                  RoundedAutomaticEstimatedPickupTimeEnd);
            }
        }

        public string RoundedAutomaticEstimatedDeliveryTimeString
        {
            get
            {
                return ComposeEstimatedTimeString(RoundedAutomaticEstimatedDeliveryTime,
                                                  RoundedAutomaticEstimatedDeliveryTimeBegin,
                                                  RoundedAutomaticEstimatedDeliveryTimeEnd);
            }
        }

        /// <summary>
        /// Builds the pickup window from earliest to latest, with the earliest value also used as
        /// the anchor time. The string is therefore null when there is no earliest pickup time, and
        /// shows the earliest time alone when the latest is missing.
        /// </summary>
        public string PickupTimeWindowString
        {
            get
            {
                return ComposeEstimatedTimeString(EarliestPickupDateTime,
                                                  EarliestPickupDateTime,
                                                  LatestPickupDateTime);
            }
        }

        /// <summary>
        /// Same construction for delivery, anchored on the earliest delivery time.
        /// </summary>
        public string DeliveryTimeWindowString
        {
            get
            {
                return ComposeEstimatedTimeString(EarliestDeliveryDateTime,
                                                  EarliestDeliveryDateTime,
                                                  LatestDeliveryDateTime);
            }
        }

        /// <summary>
        /// Prefers the rounded estimate string and uses the pickup window only when that string is
        /// null.
        /// </summary>
        public string RoundedEstimatedPickupTimeOrTimeWindowString
        {
            get
            {
                return RoundedEstimatedPickupTimeString ?? PickupTimeWindowString;
            }
        }

        /// <summary>
        /// Unlike the pickup version, the rounded string goes through
        /// ComposeEstimatedDeliveryTimeStringCheckRoute, which replaces it whenever a home delivery
        /// setting and a delivery shipment exist. The delivery window is used only if that result
        /// is null.
        /// </summary>
        public string RoundedEstimatedDeliveryTimeOrTimeWindowString
        {
            get
            {
                return ComposeEstimatedDeliveryTimeStringCheckRoute(RoundedEstimatedDeliveryTimeString) ?? DeliveryTimeWindowString;    
            }
        }

        public string RoundedAutomaticEstimatedPickupTimeOrTimeWindowString
        {
            get
            {
                return RoundedAutomaticEstimatedPickupTimeString ?? PickupTimeWindowString;
            }
        }

        public string RoundedAutomaticEstimatedDeliveryTimeOrTimeWindowString
        {
            get
            {
                return RoundedAutomaticEstimatedDeliveryTimeString ?? DeliveryTimeWindowString;
            }
        }

        /// <summary>
        /// With no HomeDeliverySetting or no delivery shipment, returns the given rounded estimate
        /// string unchanged. Otherwise it does not use that argument and composes a range from the
        /// delivery shipment's latest pickup date and time to its latest delivery date and time.
        /// </summary>
        private string ComposeEstimatedDeliveryTimeStringCheckRoute(string estimatedDeliveryTimeStringFallback)
        {
            var shipment = EndAddress?.ShipmentTo;

            if (HomeDeliverySetting == null || shipment == null)
            {
                return estimatedDeliveryTimeStringFallback;
            }

            // If LatestPickupDate is null, the begin time is null, ComposeEstimatedTimeString then
            // returns null, and the caller falls back to the delivery window string.
            var estimatedBeginTime = shipment.LatestPickupDate?.ToDateTime().AddLocalTime(shipment.LatestPickupTime);
            // A null LatestDeliveryDate leaves the end null, so the result shows only the begin
            // time after its date or the today label.
            var estimatedEndTime = shipment.LatestDeliveryDate?.ToDateTime().AddLocalTime(shipment.LatestDeliveryTime);

            return ComposeEstimatedTimeString(estimatedBeginTime, estimatedBeginTime, estimatedEndTime);
        }

        /// <summary>
        /// Returns null when there is no anchor time. A window whose ends fall on different
        /// calendar days shows date and time at both ends. Otherwise, the anchor's date, or the
        /// localized today label when it falls on Time.Today, is followed by either the begin–end
        /// range or the anchor time alone. Dates use the current culture's short date format and
        /// times the 24-hour HH:mm pattern.
        /// </summary>
        private static string ComposeEstimatedTimeString(DateTime? estimatedTime, DateTime? estimatedTimeBegin, DateTime? estimatedTimeEnd)
        {
            string estimatedTimeString = "";
            if (estimatedTime == null)
            {
                return null;
            }

            // Only the date parts are compared, so a window from 23:30 to 00:15 the next day takes
            // this branch, while 08:00 to 17:00 on one day does not. In this branch the anchor
            // time itself is not printed.
            if (estimatedTimeBegin != null && estimatedTimeEnd != null && estimatedTimeBegin?.Date < estimatedTimeEnd?.Date)
            {
                // Tidsvindue spänner over midnatt, vise datum for hver ende
                estimatedTimeString = $"{estimatedTimeBegin?.ToShortDateString()} {estimatedTimeBegin?.ToString("HH:mm")} - {estimatedTimeEnd?.ToShortDateString()} {estimatedTimeEnd?.ToString("HH:mm")}";
            }
            else
            {
                // Example: an anchor of 14:00 today, with begin 13:30 and end 14:45, gives the
                // today label followed by "13:30 - 14:45". The same times on another day show that
                // day's short date instead of the label.
                if (estimatedTime.Value.Date != Time.Today)
                {
                    estimatedTimeString = estimatedTime.Value.ToShortDateString() + " ";
                }
                else
                {
                    estimatedTimeString = TerminologyProvider.Terminology.GetValue("INETC_ORD_OPT_Today") + " ";
                }

                // Both ends must be present to print a range; a window missing one end prints the
                // anchor time alone.
                if (estimatedTimeBegin != null && estimatedTimeEnd != null)
                {
                    estimatedTimeString += estimatedTimeBegin.Value.ToString("HH:mm") + " - " + estimatedTimeEnd.Value.ToString("HH:mm");
                }
                else
                {
                    estimatedTimeString += estimatedTime.Value.ToString("HH:mm");
                }
            }

            return estimatedTimeString;
        }

        /// <summary>
        /// Example: a rounded estimate of 14:00 with HSE_EstimatedTimesMinutesBefore of 30 gives
        /// 13:30, since the setting is negated before being added.
        /// </summary>
        private DateTime? AddMinutesBeforeEstimatedTime(DateTime? time)
        {
            if (time == null || HomeDeliverySetting == null || HomeDeliverySetting.HSE_EstimatedTimesMinutesBefore == null)
            {
                return null;
            }
            return time.Value.AddMinutes(-HomeDeliverySetting.HSE_EstimatedTimesMinutesBefore.Value);
        }

        /// <summary>
        /// Example: 14:00 with HSE_EstimatedTimesMinutesAfter of 15 gives 14:15. A missing value
        /// yields null, so the composed string shows no range.
        /// </summary>
        private DateTime? AddMinutesAfterEstimatedTime(DateTime? time)
        {
            if (time == null || HomeDeliverySetting == null || HomeDeliverySetting.HSE_EstimatedTimesMinutesAfter == null)
            {
                return null;
            }
            return time.Value.AddMinutes(HomeDeliverySetting.HSE_EstimatedTimesMinutesAfter.Value);
        }
    }
}

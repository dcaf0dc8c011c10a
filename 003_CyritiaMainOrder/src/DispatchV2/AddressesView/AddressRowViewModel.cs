/*
 * Models one address row of the dispatch address view. It groups the shipments that arrive at and
 * depart from the address and derives arrival and departure flags, time windows and display text
 * from them. Every shipment-based value reads only the first shipment in its list, so the order in
 * which callers fill the lists decides what is shown. An empty list makes those values null. The
 * interval properties pass the date and time parts to one formatter that builds text from
 * terminology entries.
 */
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Order.DispatchV2.DatabaseData;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using static Cyritia.Main.Common.TerminologyProvider;

namespace Cyritia.Main.Order.DispatchV2.AddressesView
{
    public class AddressRowViewModel
    {
        public int SortOrder
        {
            get;
            set;
        }

        /// <summary>
        /// These lists are created once and never replaced. The list getters return these same
        /// instances, so callers fill a row by adding to them.
        /// </summary>
        private readonly List<ShipmentViewModel> _arrivingShipments = new List<ShipmentViewModel>();
        private readonly List<ShipmentViewModel> _departingShipments = new List<ShipmentViewModel>();

        public AddressRowViewModel(AddressViewModel address)
        {
            Address = address;
        }

        public AddressViewModel Address
        {
            get;
            set;
        }

        /// <summary>
        /// Status is only stored here; nothing in this class computes it from the shipments.
        /// </summary>
        public AddressStatuses Status
        {
            get;
            set;
        }

        public enum AddressStatuses
        {
            Todo,
            Late,
            Done,
        }


        /// <summary>
        /// Null when no shipment arrives here; otherwise it is the first arriving shipment's
        /// DSI_Delivery. Departed works the same way with DSI_Pickup.
        /// </summary>
        public bool? Arrived
        {
            get
            {
                return ArrivingShipments.FirstOrDefault()?.DSI_Delivery;
            }
        }

        public bool? Departed
        {
            get
            {
                return DepartingShipments.FirstOrDefault()?.DSI_Pickup;
            }
        }

        public List<ShipmentViewModel> ArrivingShipments
        {
            get
            {
                return _arrivingShipments;
            }
        }

        public List<ShipmentViewModel> DepartingShipments
        {
            get
            {
                return _departingShipments;
            }
        }

        /// <summary>
        /// This property and the eleven after it all read the first shipment's value, so a second
        /// shipment with a different window does not affect them.
        /// </summary>
        public DateTime? EarliestArrivalDateTime
        {
            get
            {
                return ArrivingShipments.FirstOrDefault()?.SHI_EarliestDeliveryDateTime;
            }
        }

        public DateTime? LatestArrivalDateTime
        {
            get
            {
                return ArrivingShipments.FirstOrDefault()?.SHI_LatestDeliveryDateTime;
            }
        }

        public DateTime? EarliestArrivalTime
        {
            get
            {
                return ArrivingShipments.FirstOrDefault()?.EarliestDeliveryTime;
            }
        }

        public DateTime? LatestArrivalTime
        {
            get
            {
                return ArrivingShipments.FirstOrDefault()?.LatestDeliveryTime;
            }
        }

        public DateTime? EarliestArrivalDate
        {
            get
            {
                return ArrivingShipments.FirstOrDefault()?.EarliestDeliveryDate;
            }
        }

        public DateTime? LatestArrivalDate
        {
            get
            {
                return ArrivingShipments.FirstOrDefault()?.LatestDeliveryDate;
            }
        }

        public DateTime? EarliestDepartureDateTime
        {
            get
            {
                return DepartingShipments.FirstOrDefault()?.SHI_EarliestPickupDateTime;
            }
        }

        public DateTime? LatestDepartureDateTime
        {
            get
            {
                return DepartingShipments.FirstOrDefault()?.SHI_LatestPickupDateTime;
            }
        }

        public DateTime? EarliestDepartureTime
        {
            get
            {
                return DepartingShipments.FirstOrDefault()?.EarliestPickupTime;
            }
        }

        public DateTime? LatestDepartureTime
        {
            get
            {
                return DepartingShipments.FirstOrDefault()?.LatestPickupTime;
            }
        }

        public DateTime? EarliestDepartureDate
        {
            get
            {
                return DepartingShipments.FirstOrDefault()?.EarliestPickupDate;
            }
        }

        public DateTime? LatestDepartureDate
        {
            get
            {
                return DepartingShipments.FirstOrDefault()?.LatestPickupDate;
            }
        }

        /// <summary>
        /// Builds the text from the separate date and time parts; the combined SHI_ DateTime values
        /// are not used for it.
        /// </summary>
        public string ArrivalIntervalDescription
        {
            get
            {
                return GetNullableDateIntervalDescription(EarliestArrivalDate, EarliestArrivalTime, LatestArrivalDate, LatestArrivalTime);
            }
        }

        public string DepartureIntervalDescription
        {
            get
            {
                return GetNullableDateIntervalDescription(EarliestDepartureDate, EarliestDepartureTime, LatestDepartureDate, LatestDepartureTime);
            }
        }


        /// <summary>
        /// Builds an optional earliest part and an optional latest part. An earliest part alone is
        /// prefixed with the DSW_ADR_TXT_Earliest text, a latest part alone with
        /// DSW_ADR_TXT_Latest, and when both exist a dash joins them. Example: earliest today at
        /// 08:00 and latest today at 10:00 give the Today text, "08:00 - ", the Today text again
        /// and "10:00". If all four values are null, the result is an empty string.
        /// </summary>
        private static string GetNullableDateIntervalDescription(DateTime? earliestDate, DateTime? earliestTime, DateTime? latestDate, DateTime? latestTime)
        {
            var result = "";

            // A date equal to Time.Today's date is shown as the DSW_ADR_TXT_Today text and any
            // other date in the culture's short date format; null gives nothing. Every non-empty
            // result ends with a space.
            Func<DateTime?, string> getDateDescription = arg =>
            {
                if (arg != null)
                {
                    if (arg.Value.Date == Time.Today.Date)
                        return GetTerminology("DSW_ADR_TXT_Today") + " ";
                    return arg.Value.ToShortDateString() + " ";
                }
                return "";
            };

            if (earliestDate != null || earliestTime != null)
            {
                if (latestDate == null && latestTime == null)
                    result += GetTerminology("DSW_ADR_TXT_Earliest") + " ";

                result += getDateDescription(earliestDate);

                if (earliestTime != null)
                    result += earliestTime.Value.ToShortTimeString() + " ";
            }

            // The earliest part already ends with a space, so the dash sits between two spaces. An
            // earliest time without a date still counts as an earliest part.
            if (latestDate != null || latestTime != null)
            {
                if (earliestDate != null || earliestTime != null)
                {

                    result += "-";
                }
                else
                {
                    result += GetTerminology("DSW_ADR_TXT_Latest");
                }
                result += " ";

                result += getDateDescription(latestDate);

                if (latestTime != null)
                    result += latestTime.Value.ToShortTimeString();
            }

            return result;
        }

        /// <summary>
        /// Address must be set, because its fields are read directly. ADR_AddrLine1 is always
        /// appended, even when it is empty. Street and number, zip and city, and phone and entry
        /// code are each joined with a space before the blank check. Each pair is therefore dropped
        /// only when both values are blank, and a single value keeps a leading or trailing space.
        /// Every line, including the last, ends with a newline.
        /// </summary>
        public string AddressDescription
        {
            get
            {
                var result = new StringBuilder();

                result.AppendLine(Address.ADR_AddrLine1);
                if (!string.IsNullOrWhiteSpace(Address.ADR_AddrLine2))
                {
                    result.AppendLine(Address.ADR_AddrLine2);
                }
                if (!string.IsNullOrWhiteSpace(Address.ADR_AddrLine3))
                {
                    result.AppendLine(Address.ADR_AddrLine3);
                }
                if (!string.IsNullOrWhiteSpace(Address.ADR_Street + " " + Address.ADR_StreetNo))
                {
                    result.AppendLine(Address.ADR_Street + " " + Address.ADR_StreetNo);
                }
                if (!string.IsNullOrWhiteSpace(Address.ADR_ZipCode + " " + Address.ADR_City))
                {
                    result.AppendLine(Address.ADR_ZipCode + " " + Address.ADR_City);
                }
                if (!string.IsNullOrWhiteSpace(Address.ADR_Phone + " " + Address.ADR_EntreCode))
                {
                    result.AppendLine(Address.ADR_Phone + " " + Address.ADR_EntreCode);
                }

                return result.ToString();
            }
        }

    }
}

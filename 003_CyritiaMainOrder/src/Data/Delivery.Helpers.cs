/*
 * Helpers for the Delivery order item: turning a price service time rule into pickup and delivery
 * times, getting route waypoints, picking an emission factor, and nested types that order price
 * lists and material sites and shape tooltip and notification data. GetTimes calls GetTime once
 * for each of the four time points and then works out the gaps between the minute-based points.
 * GetTime reads instance state (OFF_Id, DEL_CalculatedDrivingTimeMinutes, DEL_OrderDate) and the
 * shared cache to find its start point and to skip non-working days. The static members (lock
 * object, payer dictionary, payer timestamp) are shared by every Delivery instance.
 */
using System.Collections;
using System.Collections.Concurrent;
using NodaTime;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.GisProvider;
using Cyritia.Main.GisProvider.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.Price;
using Cyritia.Main.Utility;
using WeakEvent;
using Time = Cyritia.Main.AdjustedTime.Time;
using EmissionFactor = Cyritia.Main.Common.CacheItems.SelectableItems.EmissionFactor;
using MaterialSite = Cyritia.Main.Common.CacheItems.SelectableItems.MaterialSite;
using Office = Cyritia.Main.Common.CacheItems.SelectableItems.Office;
using PriceList = Cyritia.Main.Common.CacheItems.SelectableItems.PriceList;
using PriceServiceTime = Cyritia.Main.Common.CacheItems.DataItems.PriceServiceTime;

namespace Cyritia.Main.Order.Data;

public partial class Delivery : OrderDataItem<Model.Order.Delivery>, IDisposable
{
    /// <summary>
    /// Static, so one lock object is shared by every Delivery instance in the process.
    /// </summary>
    private static readonly object _lockObject = new();

    /// <summary>
    /// Each time point's date comes from the address only when that address marks the date as
    /// Fixed; otherwise baseDate is used. The offsets below count only rules with no fixed time, so
    /// a fixed time on one point leaves its minutes out of the gap chain.
    /// </summary>
    private TimeResults GetTimes(PriceServiceTime psm, LocalDate baseDate, Address startAddress, Address endAddress)
    {
        TimeResults result = new();
        result.EarliestPickup = GetTime(startAddress.TTY_Id_EarliestDate != TTY_TimeType.Fixed ? baseDate : startAddress.EarliestDate.Value, psm.PSM_PickupEarliestFixedTime, psm.PSM_PickupEarliestMinutes, null, psm.PSM_IsSaturdayWorkingDay, psm.PSM_IsSundayWorkingDay);
        result.LatestPickup = GetTime(startAddress.TTY_Id_LatestDate != TTY_TimeType.Fixed ? baseDate : startAddress.LatestDate.Value, psm.PSM_PickupLatestFixedTime, psm.PSM_PickupLatestMinutes, null, psm.PSM_IsSaturdayWorkingDay, psm.PSM_IsSundayWorkingDay);
        result.EarliestDelivery = GetTime(endAddress.TTY_Id_EarliestDate != TTY_TimeType.Fixed ? baseDate : endAddress.EarliestDate.Value, psm.PSM_DeliveryEarliestFixedTime, psm.PSM_DeliveryEarliestMinutes, psm.PSM_DeliveryEarliestDrivingTimeFactor, psm.PSM_IsSaturdayWorkingDay, psm.PSM_IsSundayWorkingDay);
        result.LatestDelivery = GetTime(endAddress.TTY_Id_LatestDate != TTY_TimeType.Fixed ? baseDate : endAddress.LatestDate.Value, psm.PSM_DeliveryLatestFixedTime, psm.PSM_DeliveryLatestMinutes, psm.PSM_DeliveryLatestDrivingTimeFactor, psm.PSM_IsSaturdayWorkingDay, psm.PSM_IsSundayWorkingDay);
        //Offsets in minutes
        int? pickupEarliestMinutes = null;
        int? pickupLatestMinutes = null;
        int? deliveryEarliestMinutes = null;
        int? deliveryLatestMinutes = null;

        if (psm.PSM_PickupEarliestFixedTime == null && psm.PSM_PickupEarliestMinutes != null)
        {
            pickupEarliestMinutes = psm.PSM_PickupEarliestMinutes;
        }

        if (psm.PSM_PickupLatestFixedTime == null && psm.PSM_PickupLatestMinutes != null)
        {
            pickupLatestMinutes = psm.PSM_PickupLatestMinutes;
        }

        if (psm.PSM_DeliveryEarliestFixedTime == null && psm.PSM_DeliveryEarliestMinutes != null)
        {
            deliveryEarliestMinutes = psm.PSM_DeliveryEarliestMinutes;
        }

        if (psm.PSM_DeliveryLatestFixedTime == null && psm.PSM_DeliveryLatestMinutes != null)
        {
            deliveryLatestMinutes = psm.PSM_DeliveryLatestMinutes;
        }

        if (psm.PSM_DeliveryEarliestFixedTime == null && psm.PSM_DeliveryEarliestDrivingTimeFactor != null)
        {
            // The driving-time share is the factor times the calculated driving minutes, cut to an
            // int by the cast. Example: factor 1.5 and 45 driving minutes give 67.5, stored as 67
            // and added to any configured delivery minutes.
            int? drivingTimeAddition = (int?)(psm.PSM_DeliveryEarliestDrivingTimeFactor * DEL_CalculatedDrivingTimeMinutes);
            if (drivingTimeAddition != null)
            {
                deliveryEarliestMinutes = (deliveryEarliestMinutes ?? 0) + drivingTimeAddition;
            }
        }

        if (psm.PSM_DeliveryLatestFixedTime == null && psm.PSM_DeliveryLatestDrivingTimeFactor != null)
        {
            int? drivingTimeAddition = (int?)(psm.PSM_DeliveryLatestDrivingTimeFactor * DEL_CalculatedDrivingTimeMinutes);
            if (drivingTimeAddition != null)
            {
                deliveryLatestMinutes = (deliveryLatestMinutes ?? 0) + drivingTimeAddition;
            }
        }

        // Earliest pickup is the zero point. When it has no minute rule, later offsets are
        // measured from 0.
        int previousMinutes = pickupEarliestMinutes ?? 0;

        // Each offset is the gap from the last point that had minutes. Example: pickup earliest
        // 60, pickup latest 120, delivery earliest unset, delivery latest 300 give offset1 = 60
        // and offset3 = 180, and offset2 stays unset.
        if (pickupLatestMinutes != null)
        {
            result.offset1 = pickupLatestMinutes - previousMinutes;
            previousMinutes = pickupLatestMinutes.Value;
        }

        if (deliveryEarliestMinutes != null)
        {
            result.offset2 = deliveryEarliestMinutes - previousMinutes;
            previousMinutes = deliveryEarliestMinutes.Value;
        }

        if (deliveryLatestMinutes != null)
        {
            result.offset3 = deliveryLatestMinutes - previousMinutes;
        }

        return result;
    }

    /// <summary>
    /// Returns an empty TimeResult when fixedTime, minutes and drivingTimeFactor are all null.
    /// Otherwise it picks a start point and then pushes it forward by the minutes and driving-time
    /// share, skipping non-working days for each whole day.
    /// </summary>
    private TimeResult GetTime(LocalDate baseDate, LocalTime? fixedTime, int? minutes, decimal? drivingTimeFactor, bool isSaturdayWorkingDay, bool isSundayWorkingDay)
    {
        DateTime? result = null;
        if ((fixedTime != null) || (minutes != null) || (drivingTimeFactor != null))
        {
            if (fixedTime != null)
            {
                // A fixed time always wins as the start point. Minutes and driving time below are
                // still added on top of it.
                result = baseDate.ToDateTime().Add(fixedTime.Value.ToTimeSpan());
            }
            else
            {
                // Today starts from the current hour and minute. Any other date starts at the
                // office's cutoff/work start time, or at 08:00 when the delivery has no office.
                if (baseDate == Time.TodayLocalDate)
                {
                    result = Time.NowHourAndMinutes;
                }
                else
                {
                    if (OFF_Id != 0)
                    {
                        Office office = _cache.Offices.GetSingle(OFF_Id);
                        LocalTime? officeCutOff = office.OFF_CutoffTimeWorkStartTime;
                        result = baseDate.ToDateTime().AddLocalTime(officeCutOff);
                    }
                    else
                    {
                        string warning = $"baseDate not Today and not manually set, and no {nameof(Office.OFF_CutoffTimeWorkStartTime)}. Using 08:00.";
                        _cyritiaLogger.LogWarning(warning);
                        result = baseDate.ToDateTime().Add(new TimeSpan(8, 0, 0));
                    }
                }
            }
            if (drivingTimeFactor != null)
            {
                // Same truncating driving-time share as in GetTimes, merged into the minutes so
                // both move the start point together.
                int? drivingTimeAddition = (int?)(DEL_CalculatedDrivingTimeMinutes * drivingTimeFactor);
                if (drivingTimeAddition != null)
                {
                    minutes = (minutes ?? 0) + drivingTimeAddition;
                }
            }
            if (minutes != null)
            {
                // Minutes are split into whole days and leftover minutes. Example: 1500 minutes is
                // 1 day and 60 minutes, so the cache finds the next working day for this office
                // with the weekend flags, then 60 minutes are added. Negative minutes such as -90
                // give 0 days and a -90 remainder, so they go back in time with no working-day
                // check.
                int days = minutes.Value / (24 * 60);
                int remainder = minutes.Value - (days * 24 * 60);
                if (days > 0)
                {
                    // Only day steps go through the working-day lookup. The leftover minutes are
                    // added as plain clock time and may cross midnight.
                    result = _cache.GetWorkingDay(OFF_Id, result.Value, days, isSaturdayWorkingDay, isSundayWorkingDay);
                }
                result = result.Value.AddMinutes(remainder);
            }

        }
        TimeResult finalResult = new();
        if (result != null)
        {
            finalResult.SetTime(result);
            // Seconds are stripped so the stored time is whole minutes.
            finalResult.Time = finalResult.Time.Value.AddSeconds(-finalResult.Time.Value.Second);
            // Date is set here only when the result falls on a day other than the order date.
            if (result.Value.ToNodaLocalDate() != DEL_OrderDate)
            {
                finalResult.Date = result.Value.Date.ToNodaLocalDate();
            }
        }
        return finalResult;
    }

    /// <summary>
    /// Returns true with the route waypoints when they are found in the geo cache or from a fresh
    /// route lookup. Returns false with null waypoints when the coordinates are not valid or the
    /// service returns no distance.
    /// </summary>
    private bool TryGetWayPoints(IGeoService geo, Shipment shipment, Address start, Address end, out List<SimpleCoordinate> waypoints)
    {
        PriceUtil priceUtil = _priceUtilFactory.Create();
        CoordinatePair coordinates = new CoordinatePair(start.ADR_Latitude, start.ADR_Longitude, end.ADR_Latitude, end.ADR_Longitude);

        // The toll flag needs toll calculation turned on. With a shipment, the toll summarising
        // mode must be InvoiceAndCalculation; without one, it must be CalculationOnly.
        DistanceParameters distanceParameters = priceUtil.GetDistanceParameters(this, shipment, PriceServiceType, PriceVehicleType, shipment != null ? PriceServiceType.PST_TollCalculationEnabled == true && PriceServiceType.PST_PDS_Id_Toll == PDS_PriceDistanceSummarising.InvoiceAndCalculation : PriceServiceType.PST_TollCalculationEnabled == true && PriceServiceType.PST_PDS_Id_Toll == PDS_PriceDistanceSummarising.CalculationOnly);

        if (coordinates.Valid())
        {
            // A Distance built from the parameters' hash code is attached to the coordinates
            // before the cache lookup, so the lookup gets the parameter set along with the two
            // points.
            coordinates.Distance = new Distance(distanceParameters.GetHashCode());
            if (geo.TryGetDistanceFromCache(coordinates, out Distance distanceToSearchFor))
            {
                waypoints = distanceToSearchFor.WayPoints;
                return true;
            }

            // Only on a cache miss are the addresses converted to GIS provider addresses and a
            // full distance request made.
            GisProvider.Data.Address startAddress = _priceUtilHelper.GetGisProviderAddress(start);
            GisProvider.Data.Address endAddress = _priceUtilHelper.GetGisProviderAddress(end);

            Distance distance = geo.GetDistance(startAddress, endAddress, distanceParameters);
            if (distance != null)
            {
                waypoints = distance.WayPoints;
                return true;
            }
        }
        waypoints = null;
        return false;
    }



    /// <summary>
    /// Adds up all emission factors of the service type whose vehicle type matches this delivery's.
    /// Example: entries of 0.3 and 0.2 for the vehicle type give 0.5. A sum of zero or below, or no
    /// entries, falls back to the service type's own factor, and then to 1.0.
    /// </summary>
    private decimal GetEmissionFactor()
    {
        decimal emissionFactor = PriceServiceType?.EmissionFactors?.Cast<EmissionFactor>()
            .Where((EmissionFactor emf) => emf.EMF_PVT_Id == DEL_PVT_Id)
            .Sum((EmissionFactor emf) => emf.EMF_EmissionFactor) ?? 0;

        if (emissionFactor > 0)
        {
            return emissionFactor;
        }

        return PriceServiceType?.PST_EmissionFactor ?? 1.0M;
    }

    /// <summary>
    /// Same vehicle-type test as the filter in GetEmissionFactor.
    /// </summary>
    private bool IsEmissionFactorForVehicleType(EmissionFactor emf)
    {
        return emf.EMF_PVT_Id == DEL_PVT_Id;
    }

    /// <summary>
    /// True when the shipment's consignment delivery id is this delivery's id.
    /// </summary>
    private bool IsConsignmentShipment(Shipment shi)
    {
        return shi.SHI_DEL_Id_Consignment == DEL_Id;
    }


    /// <summary>
    /// Orders price lists so the best candidate sorts first. For each flag, true beats false,
    /// checked in this order: active, temp customer, temp customer allowed, temp office, temp
    /// region. Ties then go by ascending PLI_Order and finally ascending PLI_Id.
    /// </summary>
    public class PriceListComparer : IComparer<PriceList>
    {
        public int PLI_Id_Customer { get; set; }
        public int PLI_Id_Office { get; set; }
        public int REG_Id { get; set; }
        public int OFF_Id { get; set; }
        public int CUS_Id { get; set; }
        /// <summary>
        /// Returns -1 when only a is true, so true values sort ahead of false.
        /// </summary>
        private static int CompareBooleans(bool a, bool b)
        {
            if (a == b)
            {
                return 0;
            }
            return a ? -1 : 1;
        }

        public int Compare(PriceList x, PriceList y)
        {
            int result;

            // Example: both lists active, only x is a temp customer list, so Compare returns -1
            // and x sorts first, whatever the later flags or PLI_Order say.
            result = CompareBooleans(x.PLI_Active, y.PLI_Active);
            if (result != 0) return result;

            result = CompareBooleans(x.TempCustomerPriceList, y.TempCustomerPriceList);
            if (result != 0) return result;

            result = CompareBooleans(x.TempCustomerAllowedPriceList, y.TempCustomerAllowedPriceList);
            if (result != 0) return result;

            result = CompareBooleans(x.TempOfficePriceList, y.TempOfficePriceList);
            if (result != 0) return result;

            result = CompareBooleans(x.TempRegionPriceList, y.TempRegionPriceList);
            if (result != 0) return result;

            if (x.PLI_Order != y.PLI_Order) return x.PLI_Order - y.PLI_Order;
            return x.PLI_Id - y.PLI_Id;
        }
    }

    /// <summary>
    /// Holds a price item, how it was matched (not found, exact match or same code), and an
    /// optional PCC_Id_New.
    /// </summary>
    private class PriceItemAndReplacement
    {
        public enum States
        {
            NotFound,
            ExactSame,
            SameCode
        }

        public States State { get; set; }
        public PriceItem PriceItem { get; set; }
        public int? PCC_Id_New { get; set; }
    }

    /// <summary>
    /// Set to the current time once, when the type is first initialised. It is static and settable,
    /// so one value is shared by all instances.
    /// </summary>
    public static DateTime? PayersTimeStamp { get; set; } = Time.Now;
    /// <summary>
    /// Static payer cache keyed by the (consignee, consignor) id pair. It is shared across all
    /// Delivery instances and is a concurrent dictionary, so threads can read and write it at the
    /// same time.
    /// </summary>
    private static readonly ConcurrentDictionary<(int consigneeId, int consignorId), PayerStruct> payers = new();





    /// <summary>
    /// Tooltip model for one dimension. It shows the consignment, consolidation, local package,
    /// product and manual values side by side and marks the deciding value as bold.
    /// </summary>
    public class DimensionToolTip
    {
        public string Name { get; set; }
        /// <summary>
        /// Each text is a translated label followed by the value with two decimals in the current
        /// culture's number format. A null value leaves just the label.
        /// </summary>
        public string ConsignmentPackagesString => _consignmentPac + (ConsignmentPackagesValue.HasValue ? ConsignmentPackagesValue.Value.ToString("N2") : null);
        public string ConsignmentCalcString => _consignmentManual + (ConsignmentCalcValue.HasValue ? ConsignmentCalcValue.Value.ToString("N2") : null);

        public string ConsolidationPackagesString => _consolidataionPac + (ConsolidationPackagesValue.HasValue ? ConsolidationPackagesValue.Value.ToString("N2") : null);
        public string ConsolidationCalcString => _consoldationManual + (ConsolidationCalcValue.HasValue ? ConsolidationCalcValue.Value.ToString("N2") : null);

        public string PackagesString => _localCalculated + (PackagesValue.HasValue ? PackagesValue.Value.ToString("N2") : null);
        public string ProductsString => _localProducts + (ProductsValue.HasValue ? ProductsValue.Value.ToString("N2") : null);
        public string ManualString => _localPackagesCount + (ManualValue.HasValue ? ManualValue.Value.ToString("N2") : null);

        public decimal? ConsignmentPackagesValue { get; set; }
        public decimal? ConsignmentCalcValue { get; set; }
        public decimal? ConsolidationPackagesValue { get; set; }
        public decimal? ConsolidationCalcValue { get; set; }
        public decimal? PackagesValue { get; set; }
        public decimal? ProductsValue { get; set; }
        public decimal? ManualValue { get; set; }
        /// <summary>
        /// A value is visible only when it is above zero. Manual is the exception below: it is
        /// visible whenever it has a value, even zero.
        /// </summary>
        public bool ConsignmentPackagesVisible => (ConsignmentPackagesValue.HasValue ? ConsignmentPackagesValue.Value > 0 : false);
        public bool ConsignmentCalcVisible => (ConsignmentCalcValue.HasValue ? ConsignmentCalcValue.Value > 0 : false);
        public bool ConsolidationPackagesVisible => (ConsolidationPackagesValue.HasValue ? ConsolidationPackagesValue.Value > 0 : false);
        public bool ConsolidationCalcVisible => (ConsolidationCalcValue.HasValue ? ConsolidationCalcValue.Value > 0 : false);
        public bool PackagesVisible => (PackagesValue.HasValue ? PackagesValue.Value > 0 : false);
        public bool ProductsVisible => (ProductsValue.HasValue ? ProductsValue.Value > 0 : false);
        public bool ManualVisible => ManualValue.HasValue;




        public bool ConsignmentPackagesBold { get; set; }
        public bool ConsignmentCalcBold { get; set; }
        public bool ConsolidationPackagesBold { get; set; }
        public bool ConsolidationCalcBold { get; set; }
        public bool PackagesBold { get; set; }
        public bool ProductsBold { get; set; }
        public bool ManualBold { get; set; }
        /// <summary>
        /// These properties only pass through the matching *Value properties. ConsignmentProducts
        /// and ConsolidationProducts are the only ones stored on their own.
        /// </summary>
        public decimal? LocalPackages => PackagesValue;
        public decimal? LocalProducts => ProductsValue;
        public decimal? LocalManual => ManualValue;
        public decimal? ConsignmentPackages => ConsignmentPackagesValue;
        public decimal? ConsignmentProducts { get; set; }
        public decimal? ConsignmentManual => ConsignmentCalcValue;
        public decimal? ConsolidationPackages => ConsolidationPackagesValue;
        public decimal? ConsolidationProducts { get; set; }
        public decimal? ConsolidationManual => ConsolidationCalcValue;

        /// <summary>
        /// Labels are built once per instance from the terminology provider, with colons removed
        /// from the inner label, in the form "&lt;consignment label&gt;(&lt;packages label&gt;): ".
        /// </summary>
        private readonly string _consignmentPac = TerminologyProvider.GetTerminology("ORD_LBL_Consignment") + "(" + TerminologyProvider.GetTerminology("ORD_LBL_Packages").Replace(":", "") + "): ";
        private readonly string _consignmentManual = TerminologyProvider.GetTerminology("ORD_LBL_Consignment") + "(" + TerminologyProvider.GetTerminology("ORD_LBL_Manual").Replace(":", "") + "): ";
        private readonly string _consolidataionPac = TerminologyProvider.GetTerminology("ORD_LBL_Consolidation") + "(" + TerminologyProvider.GetTerminology("ORD_LBL_Packages").Replace(":", "") + "): ";
        private readonly string _consoldationManual = TerminologyProvider.GetTerminology("ORD_LBL_Consolidation") + "(" + TerminologyProvider.GetTerminology("ORD_LBL_Manual").Replace(":", "") + "): ";
        private readonly string _localCalculated = TerminologyProvider.GetTerminology("ORD_LBL_Packages") + " ";
        private readonly string _localProducts = TerminologyProvider.GetTerminology("ORD_LBL_Products") + " ";
        private readonly string _localPackagesCount = TerminologyProvider.GetTerminology("ORD_LBL_Manual") + " ";



        public DimensionToolTip(string name, decimal? consignmentPackagesValue, decimal? consignmentCalcValue, decimal? consignmentProductValue,
            decimal? consolidationPackagesValue, decimal? consolidationCalcValue, decimal? consolidationProductValue, decimal? packagesValue, decimal? productsValue, decimal? manualValue)
        {
            this.Update(name, consignmentPackagesValue, consignmentCalcValue, consignmentProductValue, consolidationPackagesValue, consolidationCalcValue, consolidationProductValue, packagesValue, productsValue, manualValue);
        }

        /// <summary>
        /// Name always gets a trailing colon. Bold flags are only ever set, never cleared up front,
        /// so a flag set by an earlier Update stays on in any branch that does not assign it again.
        /// </summary>
        public void Update(string name, decimal? consignmentPackagesValue, decimal? consignmentCalcValue, decimal? consignmentProductValue,
            decimal? consolidationPackagesValue, decimal? consolidationCalcValue, decimal? consolidationProductValue, decimal? packagesValue, decimal? productsValue, decimal? manualValue)
        {
            Name = name + ":";
            ConsignmentPackagesValue = consignmentPackagesValue;
            ConsignmentCalcValue = consignmentCalcValue;
            ConsignmentProducts = consignmentProductValue;
            ConsolidationPackagesValue = consolidationPackagesValue;
            ConsolidationCalcValue = consolidationCalcValue;
            ConsolidationProducts = consolidationProductValue;
            PackagesValue = packagesValue;
            ProductsValue = productsValue;
            ManualValue = manualValue;

            // A manual value overrides everything: ManualBold turns on and the other bold flags
            // are left as they were.
            if (ManualValue != null)
            {
                ManualBold = true;
            }
            else
            {
                decimal?[] values = new decimal?[] { ConsignmentPackagesValue, ConsignmentCalcValue, ConsignmentProducts, ConsolidationPackagesValue, ConsolidationCalcValue, ConsolidationProducts, PackagesValue, ProductsValue, ManualValue };
                // Max ignores nulls and returns null only when every value is null; then no flag
                // changes. Every value equal to the max turns bold, so ties mark several. Example:
                // packages 2.5, products 4 and consignment calc 4 make ProductsBold and
                // ConsignmentCalcBold true. The two product totals count toward the max but have
                // no bold flag of their own.
                decimal? maxValue = values.Max();
                if (maxValue != null)
                {
                    ConsignmentPackagesBold = maxValue == ConsignmentPackagesValue;
                    ConsignmentCalcBold = maxValue == ConsignmentCalcValue;
                    ConsolidationPackagesBold = maxValue == ConsolidationPackagesValue;
                    ConsolidationCalcBold = maxValue == ConsolidationCalcValue;
                    PackagesBold = maxValue == PackagesValue;
                    ProductsBold = maxValue == ProductsValue;
                    ManualBold = maxValue == ManualValue;
                }
            }


        }
    }

    /// <summary>
    /// One line of an emission calculation: a dimension name, its value (may be null) and its unit.
    /// </summary>
    public struct EmissionCalculationComponent
    {
        public string Dimension { get; set; }
        public decimal? Value { get; set; }
        public string Unit { get; set; }

        public EmissionCalculationComponent(string dimension, decimal? value, string unit)
        {
            this.Dimension = dimension;
            this.Value = value;
            this.Unit = unit;
        }
    }

    /// <summary>
    /// Earliest and latest date and time, each with the TTY_TimeType that tells how it was set.
    /// </summary>
    private class TimeData
    {
        public LocalTime? EarliestTime { get; set; }
        public LocalTime? LatestTime { get; set; }
        public TTY_TimeType TTY_Id_EarliestDate { get; set; }
        public TTY_TimeType TTY_Id_EarliestTime { get; set; }
        public LocalDate? EarliestDate { get; set; }
        public LocalDate? LatestDate { get; set; }
        public TTY_TimeType TTY_Id_LatestDate { get; set; }
        public TTY_TimeType TTY_Id_LatestTime { get; set; }
    }

    /// <summary>
    /// Ties a shipment to a terminal, with Departing giving the direction.
    /// </summary>
    public class NotificationData
    {
        public ISelectableHub Terminal { get; set; }
        public Shipment Shipment { get; set; }
        public bool Departing { get; set; }
    }

    /// <summary>
    /// A from/to address pair for a shipment, with a shipment count. It uses public fields rather
    /// than properties.
    /// </summary>
    public class AddressPair
    {
        public Address AddressFrom;
        public Address AddressTo;
        public Shipment Shipment;
        public int ShipmentCount;
    }

    /// <summary>
    /// Non-generic sorter for material sites. A site with MAS_Id 0 is placed first; the rest go by
    /// name using culture-sensitive string.Compare. When either object is not a MaterialSite, or
    /// the names match, it returns 0.
    /// </summary>
    public class MaterialSiteSorter : IComparer
    {
        public int Compare(object x, object y)
        {
            MaterialSite systemMaterialSite = x as MaterialSite;
            MaterialSite selectableMaterialSite = y as MaterialSite;

            if (selectableMaterialSite != null && systemMaterialSite != null)
            {
                if (systemMaterialSite.MAS_Id == 0)
                {
                    return -1;
                }
                if (selectableMaterialSite.MAS_Id == 0)
                {
                    return 1;
                }
                if (systemMaterialSite.MAS_Name != selectableMaterialSite.MAS_Name)
                {
                    return string.Compare(systemMaterialSite.MAS_Name, selectableMaterialSite.MAS_Name);
                }
            }
            return 0;
        }

    }

}

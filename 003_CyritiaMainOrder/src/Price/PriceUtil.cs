/*
 * Works out route distances, driving times and toll lines for deliveries and their shipments, and
 * checks the price rules used to charge for them. The distance methods build routing parameters
 * from the office, the price service type and the vehicle type, and ask the office's geo service
 * for each route. They write the results into calculated fields on the delivery and its shipments.
 * Pricing callers read those fields through the GetXxxForPricing methods, which run the
 * calculation first when a value is still missing. Toll results are grouped by country and toll
 * type under office and country settings before toll articles are created. Fuel and currency
 * surcharge rates are resolved from a surcharge group chosen by resource, supplier, customer or
 * office, then narrowed by ordered rules.
 */
using NodaTime;
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.GisProvider;
using Cyritia.Main.GisProvider.Data;
using Cyritia.Main.GisProvider.Provider.MapNGuide.API;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Server;
using Cyritia.Main.Server.Interfaces.Prices;
using Cyritia.Main.Utility;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using static Cyritia.Main.GisProvider.Data.Toll;
using Address = Cyritia.Main.Order.Data.Address;
using Common = Cyritia.Main.Common;
using Coordinate = Cyritia.Main.GisProvider.Data.Coordinate;
using PriceCollectionCalculation = Cyritia.Main.Common.CacheItems.SelectableItems.PriceCollectionCalculation;
using PriceCollection = Cyritia.Main.Common.CacheItems.SelectableItems.PriceCollection;
using Employee = Cyritia.Main.Common.CacheItems.SelectableItems.Employee;
using RoadTollGrouping = Cyritia.Main.Common.CacheItems.DataItems.RoadTollGrouping;
using PriceVehicleType = Cyritia.Main.Common.CacheItems.SelectableItems.PriceVehicleType;
using PriceServiceType = Cyritia.Main.Common.CacheItems.SelectableItems.PriceServiceType;
using Vehicle = Cyritia.Main.Common.CacheItems.SelectableItems.Vehicle;
using FuelExtraGroup = Cyritia.Main.Common.CacheItems.SelectableItems.FuelExtraGroup;
using CurrencyExtraGroup = Cyritia.Main.Common.CacheItems.SelectableItems.CurrencyExtraGroup;
using PriceList = Cyritia.Main.Common.CacheItems.SelectableItems.PriceList;
using FerryDeparture = Cyritia.Main.Common.CacheItems.SelectableItems.FerryDeparture;
using CacheTypes = Cyritia.Main.Common.RoutingAttributesCacheImplementation.CacheTypes;

namespace Cyritia.Main.Order.Price
{
    /// <summary>
    /// All state is the five injected services, so one instance can serve many deliveries. The
    /// results of every distance call are stored on the Delivery and Shipment objects passed in.
    /// </summary>
    public class PriceUtil
    {
        /// <summary>
        /// Returns the price zones of the delivery's start and end addresses as a two-element
        /// array, from-zone first.
        /// </summary>
        public int[] GetPZO_Ids(Delivery del, int PZC_Id)
        {
            return GetPZO_Ids(del.OFF_Id, PZC_Id, del.StartAddress, del.EndAddress);
        }

        /// <summary>
        /// Same as the delivery overload, but for the shipment's own from and to addresses.
        /// </summary>
        public int[] GetPZO_Ids(Shipment shi, int PZC_Id)
        {
            return GetPZO_Ids(shi.OFF_Id, PZC_Id, shi.AddressFrom, shi.AddressTo);
        }

        /// <summary>
        /// Looks up only the from-zone: the to-address is passed as null, so the second slot is 0
        /// and is ignored.
        /// </summary>
        public int GetPZO_Id(Address adr, int PZC_Id)
        {
            return GetPZO_Ids(adr.OFF_Id, PZC_Id, adr, null)[0];
        }


        /// <summary>
        /// Resolves each address to a price zone through the price data source, matching by geo
        /// zone, country, zip code and city. A null address gives zone 0 in its slot, so callers
        /// can always index both positions.
        /// </summary>
        private int[] GetPZO_Ids(int OFF_Id, int PZC_Id, Address adr_from, Address adr_to)
        {
            var PZO_Ids = new int[2];

            if (adr_from == null)
            {
                PZO_Ids[0] = 0;
            }
            else
            {
                PZO_Ids[0] = _priceDataSource.GetPriceZoneForAddress(OFF_Id, PZC_Id, adr_from.ADR_GZO_Id, adr_from.ADR_COU_Id, adr_from.ADR_ZipCode, adr_from.ADR_City);
            }

            if (adr_to == null)
            {
                PZO_Ids[1] = 0;
            }
            else
            {
                PZO_Ids[1] = _priceDataSource.GetPriceZoneForAddress(OFF_Id, PZC_Id, adr_to.ADR_GZO_Id, adr_to.ADR_COU_Id, adr_to.ADR_ZipCode, adr_to.ADR_City);
            }

            return PZO_Ids;
        }


        /// <summary>
        /// Builds the routing request. The reference date, the office's routing preferences, the
        /// country arguments and the per-vehicle-type limits come from the delivery. Toll settings
        /// come from the service type, and the vehicle dimensions and emission data come from the
        /// vehicle type. Any of del, shi, pst and pvt may be null, and the related settings then
        /// keep the DistanceParameters defaults.
        /// </summary>
        public DistanceParameters GetDistanceParameters(Data.Delivery del, Shipment shi, PriceServiceType pst, PriceVehicleType pvt, bool tollCalculationEnabled)
        {
            var distPara = new DistanceParameters();
            // The route language follows the current terminology only when one is loaded;
            // otherwise the routing default stays.
            if (TerminologyProvider.Terminology != null)
            {
                distPara.SetRouteLanguage(TerminologyProvider.Terminology.DTT_Id);
            }
            // The shipment date takes precedence over the delivery's order date; see
            // GetReferenceTime for the fallback.
            distPara.ReferenceTime = GetReferenceTime(shi?.SHI_ShipmentDate, del?.DEL_OrderDate);

            if (del != null)
            {
                distPara.IncludeWayPointsInResult = del.IncludeWayPointsInResult;
                // The office-level routing settings apply only when the office is found in the
                // cache. The country routing arguments on the next lines are added even when it is
                // not.
                var office = _cache.Offices.GetSingle(del.OFF_Id);
                if (office != null)
                {
                    distPara.AvoidFerries = office.OFF_RoutingAvoidFerries;
                    distPara.DistanceTimeWeighting = office.OFF_RoutingOptimization;
                    // These four helper lookups are keyed by the vehicle type's Id, and 0 is used
                    // when no vehicle type is given.
                    distPara.MinimumDistancesFromWaypoint = _priceUtilHelper.GetMinimumDistancesFromWaypoints(del.OFF_Id, pvt?.Id ?? 0);
                    distPara.PenaltiesByNetworkClass = _priceUtilHelper.GetPenaltiesByNetworkClass(del.OFF_Id, pvt?.Id ?? 0);
                    distPara.MaximumSpeeds = _priceUtilHelper.GetMaximumSpeeds(del.OFF_Id, pvt?.Id ?? 0);
                    distPara.MinimumSpeeds = _priceUtilHelper.GetMinimumSpeeds(del.OFF_Id, pvt?.Id ?? 0);
                    // EnableViolations is read from the routing attributes cache for this office
                    // and vehicle type (PVT_Id, 0 when missing), and defaults to true when no
                    // attribute is set.
                    distPara.EnableViolations = _cache.RoutingAttributesCache.GetBoolAttribute(CacheTypes.PriceVehicleType, office.OFF_Id, pvt?.PVT_Id ?? 0, "MapAndGuide.EnableViolations", true);
                }
                _priceUtilHelper.GetCountryRoutingArguments(del, distPara);
            }

            // Toll calculation is switched on only when the caller asks for it and a service type
            // exists. Otherwise TollCalculationEnabled stays at its default and the service type's
            // toll flags are not copied.
            if (pst != null && tollCalculationEnabled)
            {
                distPara.TollCalculationEnabled = true;
                distPara.TollConsiderVehicleDimensions = pst.PST_TollConsiderVehicleDimensions;
                distPara.TollLocalCurrency = pst.PST_TollLocalCurrency;
                distPara.TollCalculateRoundTrip = pst.PST_TollCalculateRoundTrip;
                // Costs are priced in the delivery's price-list currency unless the service type
                // asks for each country's local currency.
                if (!distPara.TollLocalCurrency)
                {
                    distPara.CurrencyCode = del.PriceListCurrencyCode;
                }
            }

            if (pvt != null)
            {
                // Zero or less means no emission class is set, so the parameter is left at its
                // default rather than cast to an enum value.
                if (pvt.PVT_EMC_Id > 0)
                {
                    distPara.EmissionClass = (EMC_EmissionClass)pvt.PVT_EMC_Id;
                }
                if (pvt.PVT_Co2EmissionClassEU > 0)
                {
                    // Only positive values are used, and they are capped at 5, so the effective
                    // range is 1 to 5. For example, a stored 7 is sent as 5.
                    distPara.Co2EmissionClassEU = Math.Clamp(pvt.PVT_Co2EmissionClassEU, 0, 5);
                }
                distPara.FuelConsumption = pvt.PVT_FuelConsumption;
                distPara.TotalWeight = pvt.PVT_TotalWeight;
                distPara.AxleWeight = pvt.PVT_AxleWeight;
                distPara.NumberOfAxles = pvt.PVT_NumberOfAxles;
                distPara.Height = pvt.PVT_Height;
                distPara.Length = pvt.PVT_Length;
                distPara.Width = pvt.PVT_Width;
                distPara.CylinderCapacity = pvt.PVT_CylinderCapacity;
                distPara.HeightAboveFrontAxle = pvt.PVT_HeightAboveFrontAxle;
                distPara.ParticleFilterInstalled = pvt.PVT_ParticleFilterInstalled;
                // A blank profile is sent as null, so the router does not receive an empty profile
                // name.
                distPara.VehicleProfile = !string.IsNullOrWhiteSpace(pvt.PVT_VehicleProfile) ? pvt.PVT_VehicleProfile : null;
                distPara.UseTruckAttributesMapLayer = pvt.PVT_UseTruckAttributesMapLayer;
                if (!string.IsNullOrWhiteSpace(pvt.PVT_VehicleTollSubscriptions))
                {
                    // Subscriptions may be separated by commas, semicolons or spaces, and empty
                    // pieces are dropped. For example, "A, B;;C" becomes [A, B, C].
                    distPara.TollSubscriptions = pvt.PVT_VehicleTollSubscriptions.Split(",; ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries).ToList();
                }
                // The penalty is only meaningful together with route types, so both are cleared
                // when no preferred routes are configured.
                if (!string.IsNullOrWhiteSpace(pvt.PVT_PreferredRoutes))
                {
                    distPara.PreferredRouteTypes = pvt.PVT_PreferredRoutes;
                    distPara.PreferredRoutePenalty = pvt.PVT_PreferredRoutesPenalty;
                }
                else
                {
                    distPara.PreferredRouteTypes = null;
                    distPara.PreferredRoutePenalty = null;
                }
            }


            return distPara;
        }

        /// <summary>
        /// Turns a date into the DateTime the routing API expects. The shipment date is used first,
        /// then the order date, then today. A year before 1970 is treated as invalid and replaced
        /// by today, and the time is fixed at 11:00 on the chosen day.
        /// </summary>
        private static DateTime GetReferenceTime(LocalDate? shipmentDate, LocalDate? oderDate)
        {
            var defaultDate = shipmentDate ?? oderDate ?? Time.TodayLocalDate;
            //Invalid year passed to the API.
            if (defaultDate.Year < 1970)
                defaultDate = Time.TodayLocalDate;

            //Set default time value to 11:00, because the API requires a DateTime instead of a Date value
            return defaultDate.ToDateTime().AddHours(11.0);
        }


        /// <summary>
        /// Returns the delivery distance used for pricing, or 0 when anything fails, because the
        /// exception is logged and swallowed. With forced zip codes on the calculation that differ
        /// from the actual start or end zip, a separate route is computed between the overridden
        /// zips without tolls or waypoints. Otherwise the stored calculated distance is used, and
        /// it is computed first if missing. The useCalculated argument does not change the result.
        /// </summary>
        public decimal GetDistanceForPricing(PriceCollectionCalculation pcc, Delivery del, bool useCalculated)
        {
            try
            {
                // A null calculation, or one with both forced zips empty, goes straight to the
                // stored delivery distance.
                if (pcc != null && (pcc.PCC_ForceZipFrom.Length > 0 || pcc.PCC_ForceZipTo.Length > 0))
                { //Always determine if the distance should be calculated manually.
                    // When both forced zips equal the real zips, the ad-hoc route would be the
                    // normal route, so the stored value is reused instead.
                    if (pcc.PCC_ForceZipFrom != del.StartAddress.ADR_ZipCode || pcc.PCC_ForceZipTo != del.EndAddress.ADR_ZipCode)
                    { // If the distance should not be calculated manually, smart calculation is performed
                        return GetDeliveryDistance(del, false, false, pcc.PCC_ForceZipFrom, pcc.PCC_ForceZipTo).Distance ?? 0;
                    }
                }
                // Runs the full delivery and shipment calculation only when some calculated
                // distance is still null; see CalculateAndSetDistancesIfNeeded.
                CalculateAndSetDistancesIfNeeded(del, false);
                return del.DEL_CalculatedDistanceKM ?? 0;
            }
            catch (ThreadAbortException)
            {
                return 0;
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex, "GetDistanceForPricing");
                return 0;
            }
        }

        /// <summary>
        /// Resource (purchase) side of shipment distance pricing. The forced-zip handling follows
        /// GetDistanceForPricing, but uses the shipment's addresses. The result is the shipment's
        /// driving distance, or the whole delivery's distance when the calculation is set to use
        /// the total distance. Failures give 0.
        /// </summary>
        public decimal GetResourceDistanceForPricing(PriceCollectionCalculation pcc, Shipment shi)
        {
            try
            {
                if (pcc != null && (pcc.PCC_ForceZipFrom.Length > 0 || pcc.PCC_ForceZipTo.Length > 0))
                { //Always determine if the distance should be calculated manually.
                    if (pcc.PCC_ForceZipFrom != shi.AddressFrom.ADR_ZipCode || pcc.PCC_ForceZipTo != shi.AddressTo.ADR_ZipCode)
                    { // If the distance should not be calculated manually, smart calculation is performed
                        return GetShipmentDistance(shi, false, false, pcc.PCC_ForceZipFrom, pcc.PCC_ForceZipTo).Distance ?? 0;
                    }
                }
                CalculateAndSetDistancesIfNeeded(shi.Delivery, false);
                // The delivery is recalculated as a whole above, so both the delivery total and
                // the shipment value are current when read here.
                if (pcc != null && pcc.PCC_UseTotalDistance)
                {
                    return shi.Delivery.DEL_CalculatedDistanceKM ?? 0;
                }
                return shi.SHI_CalculatedDistanceKM ?? 0;
            }
            catch (ThreadAbortException)
            {
                return 0;
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex, "GetResourceDistanceForPricing");
                return 0;
            }
        }

        /// <summary>
        /// Customer (sales) side of shipment distance pricing. It differs from the resource version
        /// only in returning the customer distance, which is measured from the nearest
        /// customer-visible start address (see GetShipmentDistance).
        /// </summary>
        public decimal GetCustomerDistanceForPricing(PriceCollectionCalculation pcc, Shipment shi)
        {
            try
            {
                if (pcc != null && (pcc.PCC_ForceZipFrom.Length > 0 || pcc.PCC_ForceZipTo.Length > 0))
                { //Always determine if the distance should be calculated manually.
                    if (pcc.PCC_ForceZipFrom != shi.AddressFrom.ADR_ZipCode || pcc.PCC_ForceZipTo != shi.AddressTo.ADR_ZipCode)
                    { // If the distance should not be calculated manually, smart calculation is performed
                        // In the forced-zip case the customer-visible distance is used. It is
                        // null, and the result becomes 0, when the destination is not customer
                        // visible.
                        return GetShipmentDistance(shi, false, false, pcc.PCC_ForceZipFrom, pcc.PCC_ForceZipTo).CustomerDistanceAdjustedForVisibleAddresses ?? 0;
                    }
                }

                CalculateAndSetDistancesIfNeeded(shi.Delivery, false);
                if (pcc != null && pcc.PCC_UseTotalDistance)
                {
                    return shi.Delivery.DEL_CalculatedDistanceKM ?? 0;
                }
                return shi.SHI_CalculatedCustomerDistanceKM ?? 0;
            }
            catch (ThreadAbortException)
            {
                return 0;
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex, "GetCustomerDistanceForPricing");
                return 0;
            }
        }


        /// <summary>
        /// Result of one routing call, or an aggregate of several. Distance and DrivingTime are the
        /// route totals. TollDistance holds only the distance of the toll entry picked in
        /// GetDistanceDataBetweenAddresses, and TollDistances holds every toll line.
        /// </summary>
        public class DistanceData
        {
            public decimal? Distance { get; set; }
            public decimal? DrivingTime { get; set; }
            public decimal? TollDistance { get; set; }
            public List<SimpleCoordinate> WayPoints { get; set; }
            /// <summary>
            /// Keyed by a toll label, a group key or a generated GUID. Each value links the toll to
            /// the shipment and the vehicle, employee and subcontractor ids it is charged against;
            /// all of these are null for delivery-level routes.
            /// </summary>
            public Dictionary<string, (Toll Toll, Shipment Shipment, int? VHC_Id, int? EMP_Id, int? SCO_Id)> TollDistances { get; set; }
        }

        /// <summary>
        /// Adds the customer-visible distance, so the shipment routing result carries both the
        /// driving and the customer figures.
        /// </summary>
        public class ShipmentDistanceData : DistanceData
        {
            /// <summary>
            /// Distance from the first customer-visible address back along the chain to this
            /// shipment's destination. It is null when the destination is hidden or no visible
            /// start is found.
            /// </summary>
            public decimal? CustomerDistanceAdjustedForVisibleAddresses { get; set; }
        }


        /// <summary>
        /// Routes the whole delivery from start to end address with no shipment attached, so its
        /// toll entries carry no resource ids. It returns null when routing throws, after logging.
        /// </summary>
        private DistanceData GetDeliveryDistance(Delivery del, bool includeWayPointsInResult, bool tollCalculationEnabled, string overrideZipCodeFrom = null, string overrideZipCodeTo = null)
        {
            try
            {
                return GetDistanceDataBetweenAddresses(del, null, del.StartAddress, del.EndAddress, overrideZipCodeFrom, overrideZipCodeTo, includeWayPointsInResult, tollCalculationEnabled);
            }
            catch (ThreadAbortException)
            {
                return null;
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex, "GetDeliveryDistance");
                return null;
            }
        }


        /// <summary>
        /// Computes two routes for a shipment. The first is its real route, which uses the ferry
        /// combined transport when there is one. The second is a customer route that starts at the
        /// nearest customer-visible address, found by walking back from the real start. The
        /// distance, driving time and waypoints come from the real route. The customer distance and
        /// the tolls come from the customer route, so a shipment to a hidden destination reports no
        /// tolls.
        /// </summary>
        private ShipmentDistanceData GetShipmentDistance(Shipment shi, bool includeWayPointsInResult, bool tollCalculationEnabled, string overrideZipCodeFrom = null,
            string overrideZipCodeTo = null)
        {
            var result = new ShipmentDistanceData();

            var addr_from = shi.AddressFrom;
            var addr_to = shi.AddressTo;
            // The combined transport values are all null unless the shipment is connected to a
            // ferry departure.
            var (combinedTransportId, combinedTransportName, combinedTransportCoordinate) = GetCombinedTransportInformation(shi);
            // Routing exceptions are not caught here; they reach the caller's handler.
            var distancesToTo = GetDistanceDataBetweenAddresses(shi.Delivery, shi, addr_from, addr_to, overrideZipCodeFrom, overrideZipCodeTo, includeWayPointsInResult,
                tollCalculationEnabled, combinedTransportId, combinedTransportName, combinedTransportCoordinate);

            DistanceData distancesToVisible = null;

            // A hidden destination yields an empty result, so the customer distance and the tolls
            // stay null.
            if (!(addr_to?.ADR_CustomerVisible ?? false))
            {
                distancesToVisible = new DistanceData();
            }
            else
            {
                //Search for the first customer visible address to start from
                while (addr_from != null && !addr_from.ADR_CustomerVisible)
                {
                    // Steps back through ShipmentTo?.AddressFrom until it reaches a visible
                    // address or the chain ends. For example, if B is hidden and B's ShipmentTo
                    // starts at visible A, a shipment B→C is charged to the customer as A→C.
                    addr_from = addr_from.ShipmentTo?.AddressFrom;
                }

                if (addr_from == null)
                {
                    distancesToVisible = new DistanceData();
                }
                else if (addr_from != shi.AddressFrom)
                {
                    // The customer route is computed without the combined transport arguments,
                    // because it starts from a different address than the ferry leg.
                    distancesToVisible = GetDistanceDataBetweenAddresses(shi.Delivery, shi, addr_from, addr_to, overrideZipCodeFrom, overrideZipCodeTo,
                        includeWayPointsInResult, tollCalculationEnabled);
                }
                else
                {
                    // When the shipment's own start is visible, the real route doubles as the
                    // customer route and no second routing call is made.
                    distancesToVisible = distancesToTo;
                }
            }

            // result is new here, so each field simply takes the matching route value.
            result.CustomerDistanceAdjustedForVisibleAddresses = result.CustomerDistanceAdjustedForVisibleAddresses ?? distancesToVisible?.Distance;
            result.Distance = result.Distance ?? distancesToTo?.Distance;
            result.DrivingTime = result.DrivingTime ?? distancesToTo?.DrivingTime;
            // distancesToVisible is always set by one of the branches above, so reading
            // TollDistances from it cannot see a null object; the value itself may still be null.
            result.TollDistance = distancesToVisible?.TollDistance;
            result.TollDistances = distancesToVisible.TollDistances;
            // Waypoints always follow the real driving route, even when the customer distance
            // starts elsewhere.
            result.WayPoints = distancesToTo?.WayPoints;

            return result;
        }

        /// <summary>
        /// Maps the router's road type to the toll type used by the grouping settings. Any value
        /// not listed becomes NONE.
        /// </summary>
        private static TollTypes GetTollType(TollRoadType tollRoadType)
        {
            return tollRoadType switch
            {
                TollRoadType.GENERAL => TollTypes.NATIONALNAMEDTOLL,
                TollRoadType.CITY => TollTypes.CITYTOLL,
                TollRoadType.BRIDGE => TollTypes.SPECIALCHARGEBRIDGE,
                TollRoadType.TUNNEL => TollTypes.SPECIALCHARGETUNNEL,
                TollRoadType.FERRY => TollTypes.SPECIALCHARGEFERRY,
                TollRoadType.MOUNTAIN_PASS => TollTypes.SPECIALCHARGEMOUNTAINPASS,
                _ => TollTypes.NONE
            };
        }

        /// <summary>
        /// Returns the ferry departure's combined transport id, its name and its departure
        /// coordinate, or three nulls when the shipment is not connected to a ferry.
        /// </summary>
        private (string Guid, string Name, Coordinate Start) GetCombinedTransportInformation(Shipment shi)
        {
            // An explicit false check: only a shipment marked as connected to a ferry goes on to
            // read ferry data.
            if (shi.ConnectedToFerry == false)
            {
                return (null, null, null);
            }

            FerryDeparture departure = shi?.FerryBooking?.FerryDeparture;
            // A temporary departure id, when positive, replaces the booked departure, so the
            // routing can use a departure that has been picked but not yet booked.
            if (shi.Temporary_FerryDepartureId > 0)
            {
                departure = _cache.FerryDepartures.GetSingle(shi.OFF_Id, shi.Temporary_FerryDepartureId, true);
            }
            // A missing latitude or longitude becomes 0 through GetValueOrDefault. There is no
            // coordinate at all only when no departure is found.
            var startCoordinate = departure == null ? null : new Coordinate(departure.FDE_DepartureLatitude.GetValueOrDefault(), departure.FDE_DepartureLongitude.GetValueOrDefault());
            return (departure?.FDE_CombinedTransportId, departure?.FDE_CombinedTransportName, startCoordinate);
        }

        /// <summary>
        /// Fills the calculated distance, driving time, waypoint and toll fields of every active
        /// shipment and of the delivery, and rebuilds the toll articles. Manually entered distances
        /// and times always take precedence over routed ones. The routing service is called only
        /// for values that are missing, or when waypoints or detailed tolls are needed. Exceptions
        /// are logged and swallowed, so the fields may be left partly updated.
        /// </summary>
        public void CalculateAndSetDistances(Delivery del, bool includeWayPointsInResult)
        {
            var routingTimeOutputDebugTicks = Stopwatch.GetTimestamp();

            // The debug timestamp is taken first, and the method does nothing without a delivery
            // and a service type, because the service type drives every summarising decision
            // below.
            if (del == null || del.PriceServiceType == null) return;
            try
            {
                DistanceData mainDistances = null;

                // Collects the grouped tolls of all shipments. The same dictionary instance is
                // later compared by reference to tell whether the tolls are already grouped.
                var shipmentTolllookup = new Dictionary<string, (Toll Toll, Shipment Shipment, int? VHC_Id, int? EMP_Id, int? SCO_Id)>();

                // Tolls are recalculated when the service type enables toll calculation, or when
                // the delivery already holds toll lines, and only while the tolls are not locked.
                var shipmentDetailedTolls = (del.PriceServiceType.PST_TollCalculationEnabled || (del.PriceServiceType.PST_TollCalculationEnabled == false && (del.Tolls?.Count ?? 0) > 0)) && !del.LockTolls;

                // Iterates a snapshot of the active shipments, so changes to the collection during
                // routing do not break the enumeration.
                foreach (var shi in new List<Shipment>(del.Shipments.ActiveItems))
                {
                    // A shipment with the same start and end address objects as the delivery
                    // covers the whole route. Its routing result can then serve as the delivery's
                    // result and saves a second call.
                    var recalculate = (shi.AddressFrom == del.StartAddress && shi.AddressTo == del.EndAddress);
                    // Per-shipment tolls are needed when tolls are summarised per shipment, or
                    // when this shipment's route stands for the whole delivery.
                    var detailedTolls = shipmentDetailedTolls && (del.PriceServiceType.PST_PDS_Id_Toll == PDS_PriceDistanceSummarising.Shipment || recalculate);

                    ShipmentDistanceData distances = null;

                    // A ferry leg without a combined transport id cannot be routed, so all its
                    // figures are zeroed and it adds no tolls.
                    if (IsFerryShipmentWithoutCombinedTransportId(shi))
                    {
                        shi.SHI_CalculatedCustomerDistanceKM = 0;
                        shi.SHI_CalculatedDistanceKM = 0;
                        shi.SHI_CalculatedDrivingTimeMinutes = 0;
                        shi.WayPoints = null;
                        shi.SHI_TollDistance = 0;
                        continue;
                    }

                    // The routing call is skipped when all three manual values are present and
                    // neither waypoints nor detailed tolls are needed. In that case distances
                    // stays null and the manual values are used.
                    if (shi.SHI_CustomerDistanceKM == null || shi.SHI_DistanceKM == null || shi.SHI_DrivingTimeMinutes == null || includeWayPointsInResult || detailedTolls)
                    {
                        distances = GetShipmentDistance(shi, includeWayPointsInResult, detailedTolls);
                        Util.AddTimeOutputDebug(ref routingTimeOutputDebugTicks, 3, "CalculateAndSetDistances.GetShipmentDistance");
                    }

                    // The first active shipment that covers the whole delivery is enough, but a
                    // later one overwrites it; any one of them holds the same route.
                    if (distances != null && recalculate)
                    {
                        mainDistances = distances;
                    }

                    var customerDistance = distances?.CustomerDistanceAdjustedForVisibleAddresses;
                    var drivingDistance = distances?.Distance;
                    var drivingTime = distances?.DrivingTime;

                    // With exactly one shipment, the shipment and the delivery are the same trip,
                    // so manual delivery values take the place of routed shipment values. The
                    // customer distance also takes DEL_DistanceKM.
                    if (del.Shipments.ActiveItems.Count == 1)
                    { //If there is only one shipment, use the delivery values also for the shipment
                        customerDistance = (del.DEL_DistanceKM ?? customerDistance);
                        drivingDistance = (del.DEL_DistanceKM ?? drivingDistance);
                        drivingTime = (del.DEL_DrivingTimeMinutes ?? drivingTime);
                    }

                    // A manual shipment value overrides anything computed above, including the
                    // values copied from the delivery.
                    shi.SHI_CalculatedCustomerDistanceKM = shi.SHI_CustomerDistanceKM ?? customerDistance;
                    shi.SHI_CalculatedDistanceKM = shi.SHI_DistanceKM ?? drivingDistance;
                    shi.SHI_CalculatedDrivingTimeMinutes = shi.SHI_DrivingTimeMinutes ?? drivingTime;
                    shi.WayPoints = distances?.WayPoints;
                    shi.SHI_TollDistance = distances?.TollDistance;

                    // Ferry legs with a combined transport keep their driving time but are charged
                    // no distance.
                    if (shi.ConnectedToFerry)
                    {
                        shi.SHI_CalculatedCustomerDistanceKM = 0;
                        shi.SHI_CalculatedDistanceKM = 0;
                    }

                    // With a null toll dictionary, GroupTolls adds nothing. The lookup grows
                    // across shipments, so matching group keys merge over the whole delivery.
                    GroupTolls(del, distances?.TollDistances, shipmentTolllookup);
                }

                // Delivery-level tolls are routed only when tolls are summarised per delivery.
                bool detailedDeliveryTolls = shipmentDetailedTolls && del.PriceServiceType.PST_PDS_Id_Toll == PDS_PriceDistanceSummarising.Delivery;

                // A separate delivery route is requested only when no whole-route shipment was
                // found and some delivery value, waypoints or delivery tolls are still needed.
                if (mainDistances == null && (del.DEL_DistanceKM == null || del.DEL_DrivingTimeMinutes == null || includeWayPointsInResult || detailedDeliveryTolls))
                {
                    mainDistances = GetDeliveryDistance(del, includeWayPointsInResult, detailedDeliveryTolls);
                    Util.AddTimeOutputDebug(ref routingTimeOutputDebugTicks, 3, "CalculateAndSetDistances.GetDeliveryDistance");
                }
                // Starts from the delivery route, or an empty result, before the summarising mode
                // may replace it.
                var distancesPricing = mainDistances ?? new DistanceData();

                // Per-shipment summarising, or any consignment not summarised as a consignment,
                // prices the sum of the shipment legs instead of the single end-to-end route.
                if (del.PriceServiceType.PST_PDS_Id == PDS_PriceDistanceSummarising.Shipment
                    || (del.IsConsignment && del.PriceServiceType.PST_PDS_Id != PDS_PriceDistanceSummarising.Consignment))
                {
                    distancesPricing = _priceUtilHelper.SummarizeShipmentDistances(del);
                }

                // The toll source depends on the toll summarising mode. For any other mode the
                // tolls already on distancesPricing are kept.
                if (del.PriceServiceType.PST_PDS_Id_Toll == PDS_PriceDistanceSummarising.Shipment)
                {
                    distancesPricing.TollDistance = del.Shipments.ActiveItems.ToList().Sum(x => x.SHI_TollDistance.GetValueOrDefault());
                    distancesPricing.TollDistances = shipmentTolllookup;
                }
                else if (del.PriceServiceType.PST_PDS_Id_Toll == PDS_PriceDistanceSummarising.Delivery)
                {
                    distancesPricing.TollDistance = mainDistances?.TollDistance; //Since this was calculated for the entire route
                    distancesPricing.TollDistances = mainDistances?.TollDistances;
                }
                else if (del.PriceServiceType.PST_PDS_Id_Toll == PDS_PriceDistanceSummarising.Consignment)
                {
                    distancesPricing.TollDistance = 0;
                    distancesPricing.TollDistances = new Dictionary<string, (Toll Toll, Shipment Shipment, int? VHC_Id, int? EMP_Id, int? SCO_Id)>();
                }

                // Tolls taken from the delivery route, or left from summarising, have not yet been
                // grouped, so they go through the same settings here. The per-shipment lookup is
                // skipped because it is grouped already.
                if (distancesPricing.TollDistances != shipmentTolllookup)
                {
                    var groupedTolls = new Dictionary<string, (Toll, Shipment, int?, int?, int?)>();
                    GroupTolls(del, distancesPricing.TollDistances, groupedTolls);
                    distancesPricing.TollDistances = groupedTolls;
                }

                // A manual delivery distance or time always wins over the summarised value.
                del.DEL_CalculatedDistanceKM =
                    del.DEL_DistanceKM
                    ?? distancesPricing?.Distance;

                del.DEL_CalculatedDrivingTimeMinutes =
                    del.DEL_DrivingTimeMinutes
                    ?? distancesPricing?.DrivingTime;

                // The toll distance is copied to the extra dimension field only when it is
                // positive, so an older value is left untouched otherwise.
                if (distancesPricing?.TollDistance > 0)
                {
                    del.DEL_ExtraDimension5 = distancesPricing.TollDistance;
                }

                // Replaces the delivery's toll articles from the final grouped tolls; the service
                // type's toll flag is passed along.
                _priceUtilHelper.ClearAndCreateTollArticles(del, distancesPricing.TollDistances, del.PriceServiceType.PST_TollCalculationEnabled);
                Util.AddTimeOutputDebug(ref routingTimeOutputDebugTicks, 3, "ClearAndCreateTollArticles.GetDeliveryDistance");

                del.WayPoints = distancesPricing.WayPoints;
                // Outside web mode the toll lock is released after each calculation, so the next
                // run recalculates the tolls.
                if (!del.WebMode)
                {
                    del.LockTolls = false;
                }
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex, "CalculateAndSetDistancesAndDrivingTimesForDeliveryAndShipments");
            }
        }

        /// <summary>
        /// Adds each toll from the source dictionary to groupedTolls under the grouping setting for
        /// its country and toll type. A specific toll-type setting wins over an ANY setting, which
        /// wins over the built-in default. The source keys are discarded, and new keys come from
        /// GroupToll.
        /// </summary>
        private void GroupTolls(Delivery del, Dictionary<string, (Toll Toll, Shipment Shipment, int? VHC_Id, int? EMP_Id, int? SCO_Id)> shipmentTollLookup,
            Dictionary<string, (Toll Toll, Shipment Shipment, int? VHC_Id, int? EMP_Id, int? SCO_Id)> groupedTolls)
        {
            // A null source is treated as empty.
            var rows = shipmentTollLookup?.ToList() ?? new List<KeyValuePair<string, (Toll, Shipment, int?, int?, int?)>>();

            // The grouping by country and toll type only orders the work; every toll is still
            // handled on its own below.
            foreach (var row in rows.Select(x => x.Value).GroupBy(t => new { Country = (t.Toll.Country), t.Toll.TollType }))
            {
                foreach (var item in row)
                {
                    int COU_Id = GetCountryId(del.OFF_Id, item.Toll.Country);
                    var countryTollGrouping = GetCountryTollGrouping(del.OFF_Id, COU_Id);
                    // The settings are looked up again for each toll, with the country resolved
                    // from the toll's country code.
                    if (countryTollGrouping.TryGetValue(item.Toll.TollType, out TollGrouping type))
                    {
                        GroupToll(type, groupedTolls, item);
                    }
                    else if (countryTollGrouping.TryGetValue(TollTypes.ANY, out type)) //No specific country and toll type was found, so use the default value of the toll type for all countries
                    {
                        GroupToll(type, groupedTolls, item);
                    }
                    else //No default value was found, so use the default control hardcode
                    {
                        GroupToll(TollGrouping.Default, groupedTolls, item);
                    }
                }
            }
        }



        /// <summary>
        /// Maps a country code to the office's country id, or 0 for a blank or unknown code. With
        /// id 0, only office-wide grouping rows apply.
        /// </summary>
        private int GetCountryId(int OFF_Id, string countryCode)
        {
            if (string.IsNullOrWhiteSpace(countryCode))
            {
                return 0;
            }
            // The first country with an exactly equal code is used, so the comparison is
            // case-sensitive.
            return _cache.Countries.GetAll(OFF_Id, false).FirstOrDefault(c => c.Code == countryCode)?.Id ?? 0;
        }

        /// <summary>
        /// Merges the country's and the office's toll grouping rows into one map from toll type to
        /// grouping. A toll type set on the country wins over the office. Office rows for this
        /// exact country win over office-wide rows (RTG_COU_Id 0), because
        /// ParseTollGroupingSettings keeps the first row per toll type.
        /// </summary>
        private Dictionary<TollTypes, TollGrouping> GetCountryTollGrouping(int OFF_Id, int COU_Id)
        {
            List<RoadTollGrouping> countryTolls = _cache.Countries.GetSingle(OFF_Id, COU_Id, true)?.RoadTollGroupings;
            List<RoadTollGrouping> officeTolls = _cache.Offices.GetSingle(OFF_Id)?.RoadTollGroupings;

            // Only office rows for this country or for all countries (0) take part.
            officeTolls = officeTolls.Where(r => r.RTG_COU_Id == COU_Id || r.RTG_COU_Id == 0).ToList();

            countryTolls = countryTolls?.OrderByDescending(c => c.RTG_TollType).ToList();
            // LINQ ordering is stable, so the second sort orders by toll type and leaves
            // country-specific rows (higher COU_Id) ahead of office-wide rows within each toll
            // type.
            officeTolls = officeTolls.OrderByDescending(c => c.RTG_COU_Id).OrderByDescending(c => c.RTG_TollType).ToList();

            var countrySettings = ParseTollGroupingSettings(countryTolls?.ConvertAll(r => (r.RTG_TollType, r.RTG_GroupType)));
            var officeSettings = ParseTollGroupingSettings(officeTolls.ConvertAll(r => (r.RTG_TollType, r.RTG_GroupType)));

            // Office settings only fill in toll types that the country leaves unset.
            foreach (var officeToll in officeSettings)
            {
                if (!countrySettings.Any(c => c.Item1 == officeToll.Item1))
                {
                    countrySettings.Add(officeToll);
                }
            }

            // Keys are the parsed toll types, with ANY acting as the catch-all looked up by
            // GroupTolls.
            return countrySettings.ToDictionary(c => c.Item1, c => c.Item2);
        }

        /// <summary>
        /// Applies one grouping choice to one toll. Detail stores it under a fresh GUID so it stays
        /// a separate line. Group merges it by key, and Ignore drops it. Default groups city tolls
        /// and keeps all other tolls as separate lines.
        /// </summary>
        private static void GroupToll(TollGrouping type, Dictionary<string, (Toll Toll, Shipment Shipment, int? VHC_Id, int? EMP_Id, int? SCO_Id)> shipmentTollLookup, (Toll Toll, Shipment Shipment, int? VHC_Id, int? EMP_Id, int? SCO_Id) row)
        {
            switch (type)
            {
                // A new GUID key is unique, so a detailed toll never merges with another entry.
                case TollGrouping.Detail:
                    shipmentTollLookup[Guid.NewGuid().ToString()] = row;
                    break;

                // Tolls with the same group key (see AddTollToGroup) are summed into one line.
                case TollGrouping.Group:
                    AddTollToGroup(shipmentTollLookup, row);
                    break;

                case TollGrouping.Ignore:
                    break;

                // Unrecognised groupings fall here as well as Default.
                default://Default Setting:
                    if (row.Toll.TollType.Equals(TollTypes.CITYTOLL)) //Default for congestion tolls is to group them
                    {
                        AddTollToGroup(shipmentTollLookup, row);
                    }
                    else //Default for normal tolls is to show detailed
                    {
                        shipmentTollLookup[Guid.NewGuid().ToString()] = row;
                    }
                    break;
            }
        }

        /// <summary>
        /// Merges a toll into the entry for its group key, or stores a copy as the first entry for
        /// that key. The key joins the country, the toll type and the resource. In per-shipment
        /// toll mode it also adds the shipment id, or the shipment's temporary GUID when unsaved,
        /// so equal tolls on different shipments stay apart.
        /// </summary>
        private static void AddTollToGroup(Dictionary<string, (Toll Toll, Shipment Shipment, int? VHC_Id, int? EMP_Id, int? SCO_Id)> shipmentTollLookup,
            (Toll Toll, Shipment Shipment, int? VHC_Id, int? EMP_Id, int? SCO_Id) row)
        {
            // Empty parts are left out of the key. For example, country X, type CITYTOLL and no
            // shipment give "X - CITYTOLL".
            var key = Util.JoinNotEmpty(" - ", row.Toll.Country, row.Toll.TollType.ToString(), row.Shipment?.ResourceHelper.ResourceCodeAndName, (row.Shipment?.Delivery.PriceServiceType.PST_PDS_Id_Toll == PDS_PriceDistanceSummarising.Shipment) ? (row.Shipment?.SHI_Id > 0 ? row.Shipment?.SHI_Id.ToString() : row.Shipment?.tmpGuid.ToString()) : "");
            // Toll is a reference type, so the updates below change the stored entry even though
            // the tuple value is a copy.
            if (shipmentTollLookup.TryGetValue(key, out var value))
            {
                value.Toll.Distance += row.Toll.Distance;
                value.Toll.WayPoints.AddRange(row.Toll.WayPoints);
                value.Toll.Cost += row.Toll.Cost;
            }
            else
            {
                // The stored entry starts as a Copy() of the first toll, and its text is replaced
                // by the group label "country - type".
                var toll = row.Toll.Copy();
                toll.Text = row.Toll.Country + " - " + row.Toll.TollType.ToString();
                shipmentTollLookup[key] = (toll, row.Shipment, row.VHC_Id, row.EMP_Id, row.SCO_Id);
            }
        }

        /// <summary>
        /// True for a ferry-connected shipment whose departure gives no combined transport id,
        /// meaning the ferry leg cannot be routed.
        /// </summary>
        private bool IsFerryShipmentWithoutCombinedTransportId(Shipment shi)
        {
            var (combinedTransportId, _, _) = GetCombinedTransportInformation(shi);
            return shi.ConnectedToFerry && String.IsNullOrEmpty(combinedTransportId);
        }

        /// <summary>
        /// Runs the full calculation when the delivery's calculated distance, or the driving or
        /// customer distance of any active shipment, is still null. Complete values are never
        /// recomputed here. If routing fails and leaves nulls, the next call tries again.
        /// </summary>
        public void CalculateAndSetDistancesIfNeeded(Delivery del, bool includeWayPointsInResult)
        {
            bool calculated = false;

            // A single missing value is enough, because CalculateAndSetDistances always
            // recalculates the delivery and every active shipment together.
            if (del.DEL_CalculatedDistanceKM == null) calculated = true;

            foreach (var shi in del.Shipments.ActiveItems)
            {
                if (shi.SHI_CalculatedDistanceKM == null || shi.SHI_CalculatedCustomerDistanceKM == null)
                    calculated = true;
            }

            if (calculated == true)
            {
                CalculateAndSetDistances(del, includeWayPointsInResult);
            }
        }

        /// <summary>
        /// Performs one routing call between two addresses, plus a reversed call for round-trip
        /// tolls, and converts the result into DistanceData. Each toll is tagged with the shipment
        /// and its resource ids, all null for a delivery route. Forced zip codes replace the
        /// addresses' own zips.
        /// </summary>
        private DistanceData GetDistanceDataBetweenAddresses(Data.Delivery del, Data.Shipment shi, Address addressFrom, Address addressTo,
            string overrideZipCodeFrom, string overrideZipCodeTo, bool includeWayPointsInResult,
            bool tollCalculationEnabled, string combinedTransportId = null, string combinedTransportName = null, Coordinate combinedTransportCoordinate = null)
        {
            var result = new DistanceData();

            GisProvider.Data.Address adrFrom = _priceUtilHelper.GetGisProviderAddress(addressFrom, overrideZipCodeFrom);
            GisProvider.Data.Address adrTo = _priceUtilHelper.GetGisProviderAddress(addressTo, overrideZipCodeTo);

            // The delivery's service and vehicle types drive the parameters even for a shipment
            // leg. The date comes from the shipment when one is given.
            var distPara = GetDistanceParameters(del, shi, del.PriceServiceType, del.PriceVehicleType, tollCalculationEnabled);
            // Overrides the delivery's own waypoint flag set inside GetDistanceParameters, so the
            // caller's request decides.
            distPara.IncludeWayPointsInResult = includeWayPointsInResult;
            // A combined transport is set only for ferry legs that have an id; other routes are
            // routed normally.
            if (!string.IsNullOrEmpty(combinedTransportId))
            {
                distPara.SetCombinedTransport(combinedTransportId, combinedTransportName, combinedTransportCoordinate);
            }

            // The geo service is chosen per office. A null result leaves the distance, time and
            // waypoints null.
            var dist = _geoService.GetGeoServiceForOffice(del.OFF_Id).GetDistance(adrFrom, adrTo, distPara);

            result.Distance = dist?.Total;
            result.DrivingTime = dist?.Time;
            result.WayPoints = dist?.WayPoints;
            result.TollDistances = new Dictionary<string, (Toll Toll, Shipment Shipment, int? VHC_Id, int? EMP_Id, int? SCO_Id)>();

            // For round-trip tolls the reverse route is routed with the same parameters, and its
            // tolls are added to the outbound ones.
            if (distPara.TollCalculationEnabled && distPara.TollCalculateRoundTrip && dist != null)
            {
                var distReturn = _geoService.GetGeoServiceForOffice(del.OFF_Id).GetDistance(adrTo, adrFrom, distPara);
                // Return tolls are merged only when both routes report toll dictionaries.
                if (distReturn.TollDistances != null && dist.TollDistances != null)
                {
                    foreach (var toll in distReturn.TollDistances)
                    {
                        // The return toll's text gets the localised round-trip label in front and
                        // becomes its key. A text already present as a key is not added twice.
                        toll.Value.Text = toll.Value.Text.Insert(0, $"{TerminologyProvider.GetTerminology("PRI_LBL_RoundTrip")} ");
                        if (!dist.TollDistances.ContainsKey(toll.Value.Text))
                        {
                            dist.TollDistances.Add(toll.Value.Text, toll.Value);
                        }
                    }
                }
            }

            (Toll Toll, Shipment Shipment, int? VHC_Id, int? EMP_Id, int? SCO_Id) germanTollData;

            // A null route or toll dictionary gives an empty toll set.
            foreach (var toll in dist?.TollDistances ?? Enumerable.Empty<KeyValuePair<string, Toll>>())
            {
                result.TollDistances.Add(toll.Key, new(toll.Value, shi, shi?.SHI_VHC_Id, shi?.SHI_EMP_Id, shi?.SHI_SCO_Id));
            }

            // TollDistance is taken only from the entry keyed "Germany", and an entry keyed "49"
            // overrides it when both are present. Other countries' tolls stay in TollDistances but
            // do not set TollDistance.
            if (result?.TollDistances?.TryGetValue("Germany", out germanTollData) ?? false)
            {
                result.TollDistance = germanTollData.Toll?.Distance;
            }
            if (result?.TollDistances?.TryGetValue("49", out germanTollData) ?? false)
            {
                result.TollDistance = germanTollData.Toll?.Distance;
            }

            // A zero toll distance is reported as null, so callers treat it as having no toll
            // distance.
            if (result.TollDistance == 0)
            {
                result.TollDistance = null;
            }

            return result;
        }

        /// <summary>
        /// Resource time for pricing: a manual shipment time first, then the delivery's calculated
        /// total when the calculation uses total time, else the shipment's calculated time. pcc
        /// must not be null, because it is read whenever no manual time is set.
        /// </summary>
        internal static decimal? GetResourceTimeForPricing(PriceCollectionCalculation pcc, Shipment shi)
        {
            if (shi.SHI_TimeMinutes != null)
            {
                return shi.SHI_TimeMinutes;
            }
            if (pcc.PCC_UseTotalTime)
            {
                return shi.Delivery.DEL_CalculatedTimeMinutes;
            }
            return shi.SHI_CalculatedTimeMinutes;
        }

        /// <summary>
        /// Customer-side counterpart of GetResourceTimeForPricing, using the customer time fields.
        /// </summary>
        internal static decimal? GetCustomerTimeForPricing(PriceCollectionCalculation pcc, Shipment shi)
        {
            if (shi.SHI_CustomerTimeMinutes != null)
            {
                return shi.SHI_CustomerTimeMinutes;
            }
            if (pcc.PCC_UseTotalTime)
            {
                return shi.Delivery.DEL_CalculatedTimeMinutes;
            }
            return shi.SHI_CalculatedCustomerTimeMinutes;
        }

        /// <summary>
        /// Checks the price collection's weight limits against the address's delivery. Both limits
        /// are inclusive and a null limit is skipped. Trashed deliveries always pass, and any
        /// exception fails the check after logging.
        /// </summary>
        public bool AssertConditions(Address adr, int PCO_Id)
        {

            // Trashed deliveries skip all checks.
            if (adr.Delivery.DEL_Trashed) return true;

            var pcc = _cache.PriceCollections.GetSingle(adr.OFF_Id, PCO_Id, true);

            try
            {
                // For example, with a minimum of 100 and a maximum of 500, a pricing weight of
                // exactly 100 or 500 passes.
                if (pcc.PCO_MinimumWeight != null && adr.Delivery.DEL_PricingWeight < pcc.PCO_MinimumWeight)
                    return false;
                if (pcc.PCO_MaximumWeight != null && adr.Delivery.DEL_PricingWeight > pcc.PCO_MaximumWeight)
                    return false;
            }
            catch (Exception e)
            {
                _cyritiaLogger.LogError(e, "");
                return false;
            }
            return true;
        }


        /// <summary>
        /// Checks the from and to zone, weight and distance limits of a price collection for a
        /// shipment. A zone of 0 and a null limit each mean no restriction. Any exception fails the
        /// check.
        /// </summary>
        public bool AssertConditions(Shipment shi, int PCO_Id)
        {
            if (shi.Delivery.DEL_Trashed) return true;

            PriceCollection pcc = _cache.PriceCollections.GetSingle(shi.OFF_Id, PCO_Id, true);

            try
            {
                if (pcc.PCO_PZO_Id_From != 0 && !CheckAddressInZone(shi.AddressFrom, pcc.PCO_PZO_Id_From))
                    return false;
                if (pcc.PCO_PZO_Id_To != 0 && !CheckAddressInZone(shi.AddressTo, pcc.PCO_PZO_Id_To))
                    return false;
                if (pcc.PCO_MinimumWeight != null && shi.Delivery.DEL_PricingWeight < pcc.PCO_MinimumWeight)
                    return false;
                if (pcc.PCO_MaximumWeight != null && shi.Delivery.DEL_PricingWeight > pcc.PCO_MaximumWeight)
                    return false;

                if (pcc.PCO_MinimumDistance != null || pcc.PCO_MaximumDistance != null)
                {
                    decimal distance;
                    {
                        // Resource price lists are checked against the resource distance and
                        // others against the customer distance. Both are called with no
                        // calculation, so no forced zips or total distance apply. They return 0 on
                        // failure, and a non-zero minimum then rejects the shipment.
                        if (pcc.PriceListServiceType.PriceList.PLI_ResourcePriceList)
                        {
                            distance = GetResourceDistanceForPricing(null, shi);
                        }
                        else
                        {
                            distance = GetCustomerDistanceForPricing(null, shi);
                        }
                    }

                    if (pcc.PCO_MinimumDistance != null && distance < pcc.PCO_MinimumDistance)
                        return false;
                    if (pcc.PCO_MaximumDistance != null && distance > pcc.PCO_MaximumDistance)
                        return false;
                }
            }
            catch (Exception e)
            {
                _cyritiaLogger.LogError(e, "");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same checks as the shipment overload, but on the delivery's start and end addresses and
        /// the delivery distance. A delivery with a manual price always passes, because its price
        /// is fixed.
        /// </summary>
        public bool AssertConditions(Delivery del, int PCO_Id)
        {
            // Check for fixed price
            if (del.DEL_ManualPrice != null || del.DEL_Trashed) return true;

            PriceCollection pcc = _cache.PriceCollections.GetSingle(del.OFF_Id, PCO_Id, true);

            try
            {
                if (pcc.PCO_PZO_Id_From != 0 && !CheckAddressInZone(del.StartAddress, pcc.PCO_PZO_Id_From))
                    return false;
                if (pcc.PCO_PZO_Id_To != 0 && !CheckAddressInZone(del.EndAddress, pcc.PCO_PZO_Id_To))
                    return false;
                if (pcc.PCO_MinimumWeight != null && del.DEL_PricingWeight < pcc.PCO_MinimumWeight)
                    return false;
                if (pcc.PCO_MaximumWeight != null && del.DEL_PricingWeight > pcc.PCO_MaximumWeight)
                    return false;

                // Distance is computed only when a distance limit exists, which avoids triggering
                // the routing otherwise.
                if (pcc.PCO_MinimumDistance != null || pcc.PCO_MaximumDistance != null)
                {
                    //Always use the distance for selling, this makes it possible to user order modes to cover both sales and purchase
                    var distance = GetDistanceForPricing(null, del, true);

                    if (pcc.PCO_MinimumDistance != null && distance < pcc.PCO_MinimumDistance)
                        return false;

                    if (pcc.PCO_MaximumDistance != null && distance > pcc.PCO_MaximumDistance)
                        return false;
                }
            }
            catch (Exception e)
            {
                _cyritiaLogger.LogError(e, "");
                return false;
            }
            return true;
        }


        /// <summary>
        /// A null address or zone 0 is never in a zone. The actual match is done by the price data
        /// source.
        /// </summary>
        public bool CheckAddressInZone(Address adr, int PZO_Id)
        {
            if (adr == null) return false;
            if (PZO_Id == 0) return false;

            return _priceDataSource.CheckAddressInZone(adr.OFF_Id, PZO_Id, adr.ADR_GZO_Id, adr.ADR_COU_Id, adr.ADR_ZipCode, adr.ADR_City);
        }

        /// <summary>
        /// Both addresses must be present, and each needs a geo zone or a zip code, before the
        /// tariff lookup runs. Otherwise the pair is reported as not in the tariff.
        /// </summary>
        public bool CheckAddressPairInTariff(int OFF_Id, int TAR_Id, Address adrFrom, Address adrTo)
        {
            if (adrFrom == null) return false;
            if (adrTo == null) return false;
            if (adrFrom.ADR_GZO_Id == 0 && adrFrom.ADR_ZipCode.Length == 0) return false;
            if (adrTo.ADR_GZO_Id == 0 && adrTo.ADR_ZipCode.Length == 0) return false;

            return _priceDataSource.CheckAddressPairInTariff(OFF_Id, TAR_Id, adrFrom.ADR_GZO_Id, adrTo.ADR_GZO_Id, adrFrom.ADR_COU_Id, adrTo.ADR_COU_Id, adrFrom.ADR_ZipCode, adrTo.ADR_ZipCode, adrFrom.ADR_City, adrTo.ADR_City);
        }


        /// <summary>
        /// Fuel surcharge rates for a customer, keyed by calculation id, with key 0 for the general
        /// rate. The surcharge group comes from the customer or the office default.
        /// disregardCustomerNoFuelExtra lets the customer's opt-out be ignored.
        /// </summary>
        public Dictionary<int, decimal> GetCustomerFuelExtraRates(
            int OFF_Id, int CUS_Id, int PLI_Id, int PST_Id, int PVT_Id,
            int COU_Id_Sender, int COU_Id_Receiver, LocalDate orderDate,
            bool disregardCustomerNoFuelExtra = false)
        {
            int FEG_Id = GetCustomerFuelExtraGroup(OFF_Id, CUS_Id, disregardCustomerNoFuelExtra);
            return GetCommonFuelExtraRates(OFF_Id, FEG_Id, PLI_Id, PST_Id, PVT_Id, COU_Id_Sender, COU_Id_Receiver, CUS_Id, orderDate);
        }


        /// <summary>
        /// Fuel surcharge rates for a resource (subcontractor, employee or vehicle), falling back
        /// to the customer's group; see GetResourceFuelExtraGroup.
        /// </summary>
        public Dictionary<int, decimal> GetResourceFuelExtraRates(
            int OFF_Id, int CUS_Id, int OFF_Id_Resource, int EMP_Id,
            int VHC_Id, int SCO_Id, int PLI_Id, int PST_Id, int PVT_Id,
            int COU_Id_Sender, int COU_Id_Receiver, LocalDate orderDate)
        {
            int FEG_Id = GetResourceFuelExtraGroup(OFF_Id, CUS_Id, OFF_Id_Resource, EMP_Id, VHC_Id, SCO_Id);
            return GetCommonFuelExtraRates(OFF_Id, FEG_Id, PLI_Id, PST_Id, PVT_Id, COU_Id_Sender, COU_Id_Receiver, CUS_Id, orderDate);
        }


        /// <summary>
        /// Picks the group's rate valid on the order date and applies the matching rules to it. The
        /// result is empty when there is no group, no cached group or no rate for that date.
        /// Otherwise it always holds key 0 with the general rate, plus one key for each calculation
        /// that has its own rule.
        /// </summary>
        public Dictionary<int, decimal> GetCommonFuelExtraRates(
            int OFF_Id, int FEG_Id, int PLI_Id, int PST_Id, int PVT_Id,
            int COU_Id_Sender, int COU_Id_Receiver, int CUS_Id, LocalDate orderDate)
        {
            var result = new Dictionary<int, decimal>();

            // Group id 0 means no surcharge, either from an opt-out or from no configured group.
            if (FEG_Id == 0)
                return new Dictionary<int, decimal>();

            FuelExtraGroup fueg = _cache.FuelExtraGroups.GetSingle(OFF_Id, FEG_Id, true);
            if (fueg == null)
                return result;

            // The rate is chosen by the order date, so older orders keep the rate that was valid
            // then.
            FuelExtraRate fuer = fueg.GetFuelExtraRate(orderDate);
            if (fuer == null)
                return result;

            decimal rate = fuer.FER_Rate;

            // A zero (unset) field on a rule matches any value. Later matching rules overwrite earlier
            // ones, so the rule order decides. For example, a base rate of 5, then a rule with
            // rate 7 and no PCC, then a rule with rate 9 for PCC 12, gives {12: 9, 0: 7}.
            foreach (FuelExtraRateRule rule in _cache.FuelExtraRateRules.GetAll(OFF_Id, fuer.FER_Id))
            {
                // The price-list condition also matches when the rule names a parent of the
                // order's price list; see CheckPriceListMatchFuelExtraRule.
                if (CheckPriceListMatchFuelExtraRule(OFF_Id, PLI_Id, rule.FRR_PLI_Id))
                {
                    if (rule.FRR_PST_Id == 0 || rule.FRR_PST_Id == PST_Id)
                    {
                        if (rule.FRR_PVT_Id == 0 || rule.FRR_PVT_Id == PVT_Id)
                        {
                            if (rule.FRR_COU_Id_Sender == 0 || rule.FRR_COU_Id_Sender == COU_Id_Sender)
                            {
                                if (rule.FRR_COU_Id_Receiver == 0 || rule.FRR_COU_Id_Receiver == COU_Id_Receiver)
                                {
                                    if (rule.FRR_CUS_Id == 0 || rule.FRR_CUS_Id == CUS_Id)
                                    {
                                        if (rule.FRR_PCC_Id == 0)
                                            rate = rule.FRR_Rate;
                                        else
                                            result[rule.FRR_PCC_Id] = rule.FRR_Rate;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The loop writes only calculation keys other than 0, so adding key 0 here cannot
            // collide.
            result.Add(0, rate);
            return result;
        }

        /// <summary>
        /// True when the rule has no price list, names this list, or names any ancestor reached
        /// through PLI_PLI_Id_Parent. For example, if list 5 has parent 3 and the rule is for 3,
        /// list 5 matches.
        /// </summary>
        private bool CheckPriceListMatchFuelExtraRule(int OFF_Id, int PLI_Id, int FRR_PLI_Id)
        {
            if (FRR_PLI_Id == 0) return true;

            // This check repeats at each level of the recursion, so it compares the rule against
            // every ancestor in turn.
            if (FRR_PLI_Id == PLI_Id) return true;

            PriceList pli = _cache.PriceLists.GetSingle(OFF_Id, PLI_Id, true);

            if (pli == null) return false;

            // A list with no positive parent ends the walk without a match.
            if (pli.PLI_PLI_Id_Parent <= 0) return false;


            return CheckPriceListMatchFuelExtraRule(OFF_Id, pli.PLI_PLI_Id_Parent, FRR_PLI_Id);
        }


        /// <summary>
        /// Chooses the fuel surcharge group for a resource. A subcontractor takes precedence, then
        /// an employee (only when the resource office's master resource type is Employee), then a
        /// vehicle. An employee's or vehicle's supplier can add an opt-out and supplies a group
        /// when the resource has none. A resource opt-out returns 0. Otherwise a missing group
        /// falls back to the customer's group, which ignores the resource side.
        /// </summary>
        private int GetResourceFuelExtraGroup(int OFF_Id, int CUS_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id)
        {
            int FEG_Id = 0;
            bool? NoFuelExtra = null;

            // Subcontractors use only their own group and opt-out; no supplier is consulted.
            if (SCO_Id != 0)
            {
                FEG_Id = Util.CheckForNullInteger(_cache.Subcontractors.GetSingle(OFF_Id_Resource, SCO_Id, true).SCO_FEG_Id);
                NoFuelExtra = _cache.Subcontractors.GetSingle(OFF_Id_Resource, SCO_Id, true).SCO_NoFuelExtra;
            }
            else if (_cache.Offices.GetSingle(OFF_Id_Resource).OFF_MRT_Id == MRT_MasterResourceType.Employee && EMP_Id != 0)
            {
                // The employee branch applies only when the resource office's master resource type
                // is Employee; otherwise a given vehicle is used instead.
                Employee emp = _cache.Employees.GetSingle(OFF_Id_Resource, EMP_Id, true);
                FEG_Id = emp.EMP_FEG_Id;
                NoFuelExtra = emp.EMP_NoFuelExtra;
                if (emp.Supplier != null)
                {
                    // An opt-out on either the employee or its supplier removes the surcharge.
                    NoFuelExtra = NoFuelExtra.GetValueOrDefault(false) || emp.Supplier.SUP_NoFuelExtra;
                    if (FEG_Id == 0)
                        FEG_Id = emp.Supplier.SUP_FEG_Id;
                }
            }
            else if (VHC_Id != 0)
            {
                // The cached vehicle is assumed present once a vehicle id is given.
                Vehicle vhc = _cache.Vehicles.GetSingle(OFF_Id_Resource, VHC_Id, true);
                FEG_Id = vhc.VHC_FEG_Id;
                NoFuelExtra = vhc.VHC_NoFuelExtra;
                if (vhc.Supplier != null)
                {
                    NoFuelExtra = NoFuelExtra.GetValueOrDefault(false) || vhc.Supplier.SUP_NoFuelExtra;
                    if (FEG_Id == 0)
                        FEG_Id = vhc.Supplier.SUP_FEG_Id;
                }
            }

            // A resource opt-out wins even when a group was found.
            if (NoFuelExtra.GetValueOrDefault(false)) return 0;

            // The customer fallback here always respects the customer's own opt-out.
            if (FEG_Id == 0)
                FEG_Id = GetCustomerFuelExtraGroup(OFF_Id, CUS_Id, false);

            return FEG_Id;
        }


        /// <summary>
        /// Returns 0 when the customer opts out, unless told to disregard that. Otherwise it
        /// returns the customer's group, or the office's default group when the customer has none
        /// or no customer is given.
        /// </summary>
        private int GetCustomerFuelExtraGroup(int OFF_Id, int CUS_Id, bool disregardCustomerNoFuelExtra)
        {
            int FEG_Id = 0;

            if (CUS_Id != 0)
            {
                // The opt-out is checked before the group, so an opted-out customer never reaches
                // the office default.
                if (_cache.Customers.GetSingle(OFF_Id, CUS_Id, true).CUS_NoFuelExtra && !disregardCustomerNoFuelExtra)
                    return 0;

                FEG_Id = _cache.Customers.GetSingle(OFF_Id, CUS_Id, true).CUS_FEG_Id;
            }

            // CUS_Id 0 also leads to the office default.
            if (FEG_Id == 0)
                FEG_Id = _cache.FuelExtraGroups.GetDefaultId(OFF_Id);

            return FEG_Id;
        }


        /// <summary>
        /// Currency surcharge counterpart of GetCustomerFuelExtraRates, with the same key-0 layout.
        /// </summary>
        public Dictionary<int, decimal> GetCustomerCurrencyExtraRates(
            int OFF_Id, int CUS_Id, int PLI_Id, int PST_Id, int PVT_Id,
            int COU_Id_Sender, int COU_Id_Receiver, LocalDate orderDate,
            bool disregardCustomerNoCurrencyExtra = false)
        {
            int CEG_Id = GetCustomerCurrencyExtraGroup(OFF_Id, CUS_Id, disregardCustomerNoCurrencyExtra);
            return GetCommonCurrencyExtraRates(OFF_Id, CEG_Id, PLI_Id, PST_Id, PVT_Id, COU_Id_Sender, COU_Id_Receiver, CUS_Id, orderDate);
        }


        /// <summary>
        /// Currency surcharge counterpart of GetResourceFuelExtraRates.
        /// </summary>
        public Dictionary<int, decimal> GetResourceCurrencyExtraRates(
            int OFF_Id, int CUS_Id, int OFF_Id_Resource, int EMP_Id,
            int VHC_Id, int SCO_Id, int PLI_Id, int PST_Id, int PVT_Id,
            int COU_Id_Sender, int COU_Id_Receiver, LocalDate orderDate)
        {
            int CEG_Id = GetResourceCurrencyExtraGroup(OFF_Id, CUS_Id, OFF_Id_Resource, EMP_Id, VHC_Id, SCO_Id);
            return GetCommonCurrencyExtraRates(OFF_Id, CEG_Id, PLI_Id, PST_Id, PVT_Id, COU_Id_Sender, COU_Id_Receiver, CUS_Id, orderDate);
        }


        /// <summary>
        /// Works like GetCommonFuelExtraRates, using currency surcharge groups, rates valid on the
        /// order date, and ordered rules.
        /// </summary>
        public Dictionary<int, decimal> GetCommonCurrencyExtraRates(
            int OFF_Id, int CEG_Id, int PLI_Id, int PST_Id, int PVT_Id,
            int COU_Id_Sender, int COU_Id_Receiver, int CUS_Id, LocalDate orderDate)
        {
            var result = new Dictionary<int, decimal>();

            if (CEG_Id == 0)
                return new Dictionary<int, decimal>();

            CurrencyExtraGroup ceg = _cache.CurrencyExtraGroups.GetSingle(OFF_Id, CEG_Id, true);
            if (ceg == null)
                return result;

            CurrencyExtraRate cer = ceg.GetCurrencyExtraRate(orderDate);
            if (cer == null)
                return result;

            decimal rate = cer.CER_Rate;

            // Zero (unset) rule fields match anything, and the last matching rule wins for each key.
            foreach (CurrencyExtraRateRule rule in _cache.CurrencyExtraRateRules.GetAll(OFF_Id, cer.CER_Id))
            {
                // Unlike the fuel rules, the price-list condition here matches only the exact list
                // id and does not walk up to parent lists.
                if (rule.CRR_PLI_Id == 0 || rule.CRR_PLI_Id == PLI_Id)
                {
                    if (rule.CRR_PST_Id == 0 || rule.CRR_PST_Id == PST_Id)
                    {
                        if (rule.CRR_PVT_Id == 0 || rule.CRR_PVT_Id == PVT_Id)
                        {
                            if (rule.CRR_COU_Id_Sender == 0 || rule.CRR_COU_Id_Sender == COU_Id_Sender)
                            {
                                if (rule.CRR_COU_Id_Receiver == 0 || rule.CRR_COU_Id_Receiver == COU_Id_Receiver)
                                {
                                    if (rule.CRR_CUS_Id == 0 || rule.CRR_CUS_Id == CUS_Id)
                                    {
                                        if (rule.CRR_PCC_Id == 0)
                                            rate = rule.CRR_Rate;
                                        else
                                            result[rule.CRR_PCC_Id] = rule.CRR_Rate;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Key 0 carries the general rate after all rules, and per-calculation rates sit beside
            // it.
            result.Add(0, rate);
            return result;
        }


        /// <summary>
        /// Chooses the currency surcharge group with the same precedence as
        /// GetResourceFuelExtraGroup: subcontractor, then employee, then vehicle, with supplier and
        /// customer fallbacks and opt-outs.
        /// </summary>
        private int GetResourceCurrencyExtraGroup(int OFF_Id, int CUS_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id)
        {
            int CEG_Id = 0;
            bool? NoCurrencyExtra = null;

            // Only the subcontractor's own settings count when a subcontractor is given.
            if (SCO_Id != 0)
            {
                CEG_Id = Util.CheckForNullInteger(_cache.Subcontractors.GetSingle(OFF_Id_Resource, SCO_Id, true).SCO_CEG_Id);
                NoCurrencyExtra = _cache.Subcontractors.GetSingle(OFF_Id_Resource, SCO_Id, true).SCO_NoCurrencyExtra;
            }
            else if (_cache.Offices.GetSingle(OFF_Id_Resource).OFF_MRT_Id == MRT_MasterResourceType.Employee && EMP_Id != 0)
            {
                // As for fuel, employees are considered only for offices whose master resource
                // type is Employee.
                Employee emp = _cache.Employees.GetSingle(OFF_Id_Resource, EMP_Id, true);
                CEG_Id = emp.EMP_CEG_Id;
                NoCurrencyExtra = emp.EMP_NoCurrencyExtra;
                if (emp.Supplier != null)
                {
                    NoCurrencyExtra = NoCurrencyExtra.GetValueOrDefault(false) || emp.Supplier.SUP_NoCurrencyExtra;
                    if (CEG_Id == 0)
                        CEG_Id = emp.Supplier.SUP_CEG_Id;
                }
            }
            else if (VHC_Id != 0)
            {
                Vehicle vhc = _cache.Vehicles.GetSingle(OFF_Id_Resource, VHC_Id, true);
                CEG_Id = vhc.VHC_CEG_Id;
                NoCurrencyExtra = vhc.VHC_NoCurrencyExtra;
                if (vhc.Supplier != null)
                {
                    NoCurrencyExtra = NoCurrencyExtra.GetValueOrDefault(false) || vhc.Supplier.SUP_NoCurrencyExtra;
                    if (CEG_Id == 0)
                        CEG_Id = vhc.Supplier.SUP_CEG_Id;
                }
            }

            // An opt-out from the resource or its supplier returns 0 before any fallback.
            if (NoCurrencyExtra.GetValueOrDefault(false)) return 0;

            if (CEG_Id == 0)
                CEG_Id = GetCustomerCurrencyExtraGroup(OFF_Id, CUS_Id, false);

            return CEG_Id;
        }


        /// <summary>
        /// Customer currency group, or the office's own currency group when none is set. A customer
        /// opt-out returns 0 unless disregarded.
        /// </summary>
        private int GetCustomerCurrencyExtraGroup(int OFF_Id, int CUS_Id, bool disregardCustomerNoCurrencyExtra)
        {
            int CEG_Id = 0;

            if (CUS_Id != 0)
            {
                if (_cache.Customers.GetSingle(OFF_Id, CUS_Id, true).CUS_NoCurrencyExtra && !disregardCustomerNoCurrencyExtra)
                    return 0;

                CEG_Id = _cache.Customers.GetSingle(OFF_Id, CUS_Id, true).CUS_CEG_Id;
            }

            // The fallback is the office's configured group.
            if (CEG_Id == 0)
                CEG_Id = _cache.Offices.GetSingle(OFF_Id).OFF_CEG_Id;

            return CEG_Id;
        }
        /// <summary>
        /// How tolls of one toll type are shown. Default comes first, so an uninitialised value
        /// behaves as Default.
        /// </summary>
        private enum TollGrouping
        {
            /// <summary>
            /// City tolls are grouped and all other tolls are kept as separate lines; see
            /// GroupToll.
            /// </summary>
            Default,
            Ignore,
            Detail,
            Group,
        }

        /// <summary>
        /// Turns stored rows of road-type name and group code into toll-type settings. Code 1 means
        /// Group, 2 Detail and 3 Ignore, and any other value means Default. An empty road type
        /// becomes the ANY catch-all, and road-type names that do not parse are skipped. A null
        /// input gives an empty list.
        /// </summary>
        private static List<(TollTypes, TollGrouping)> ParseTollGroupingSettings(List<(string roadType, int groupType)> settings)
        {
            var parsedSetting = new List<(TollTypes tollType, TollGrouping)>();
            if (settings == null)
            {
                return parsedSetting;
            }
            foreach (var (roadType, groupType) in settings)
            {
                // For example, the row ("tunnel", 2) becomes (SPECIALCHARGETUNNEL, Detail),
                // because the name is parsed ignoring case.
                var grouping = groupType switch
                {
                    1 => TollGrouping.Group,
                    2 => TollGrouping.Detail,
                    3 => TollGrouping.Ignore,
                    _ => TollGrouping.Default
                };

                // An empty road type applies to every toll type and is added without the duplicate
                // check used below.
                if (roadType == "")
                {
                    parsedSetting.Add((TollTypes.ANY, grouping));
                }
                else if (Enum.TryParse<TollRoadType>(roadType, true, out var tollRoadType))
                {
                    // Road types not listed in GetTollType map to NONE.
                    var type = GetTollType(tollRoadType);
                    // The first row wins for each toll type, so callers sort the rows to choose
                    // which setting takes precedence.
                    if (!parsedSetting.Any(c => c.Item1 == type))
                    {
                        parsedSetting.Add((type, grouping));
                    }
                }
            }
            return parsedSetting;
        }

        /// <summary>
        /// Receives the data source for price zones and tariffs, the logger, the routing helper,
        /// the geo service and the cache; all are stored as given.
        /// </summary>
        public PriceUtil(IPrice priceDataSource, ICyritiaLogger cyritiaLogger, IPriceUtilHelper priceUtilHelper, Common.IGeoServiceAccess geoService, ICache cache)
        {
            _priceDataSource = priceDataSource;
            _cyritiaLogger = cyritiaLogger;
            _priceUtilHelper = priceUtilHelper;
            _geoService = geoService;
            _cache = cache;
        }

        /// <summary>
        /// The shared cache of offices, customers, resources, price lists and surcharge rules that
        /// almost every method reads.
        /// </summary>
        protected readonly ICache _cache;
        protected readonly Server.Interfaces.Prices.IPrice _priceDataSource;
        protected readonly Common.IGeoServiceAccess _geoService;
        protected readonly IPriceUtilHelper _priceUtilHelper;
        protected readonly ICyritiaLogger _cyritiaLogger;
    }
}

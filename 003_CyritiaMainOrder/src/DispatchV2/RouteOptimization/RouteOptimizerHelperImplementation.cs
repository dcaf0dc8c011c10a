/*
 * Helper for the route optimizer, with all lookups going through the injected cache, geo service
 * and message server. It writes one log line per shipment stop and works out which equipment codes
 * a vehicle carries. It picks a start position for a vehicle or employee by trying several sources
 * in turn and decides from working sessions and scheduled hours whether a resource is or should be
 * online. It also reassigns pickup indexes for shipments picked up at the same place, and reports
 * optimization start and finish to the office's message channel on background tasks. The instance
 * keeps no mutable state of its own; FixIndexes changes the shipments it is given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.GisProvider;
using Cyritia.Main.GisProvider.Data;
using Cyritia.Main.Message.Server.Library;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Order.DispatchV2.CacheData;
using Cyritia.Main.Order.DispatchV2.DatabaseData;
using Cyritia.Main.Utility;
using Cyritia.Main.AdjustedTime;
using CacheTypes = Cyritia.Main.Common.RoutingAttributesCacheImplementation.CacheTypes;
using MessageType = Cyritia.Main.Message.Server.Library.MessageType;
using DeliveryOption = Cyritia.Main.Common.CacheItems.SelectableItems.DeliveryOption;
using Address = Cyritia.Main.GisProvider.Data.Address;

namespace Cyritia.Main.Order.DispatchV2.RouteOptimization
{

   public class RouteOptimizerHelperImplementation : IRouteOptimizerHelper
   {
      /// <summary>
      /// Split characters for equipment strings; ConvertToStringArray treats comma, colon and
      /// semicolon alike, so "hook:lift" and "hook,lift" give the same codes.
      /// </summary>
      public readonly string[] _equipmentSeparator = new string[] { ",", ":", ";" };

      protected readonly ICyritiaLogger _cyritiaLogger;
      protected readonly IMessageServiceV2 _messageServer;
      protected readonly IGeoServiceAccess _geoService;
      protected readonly ICache _cache;

      public RouteOptimizerHelperImplementation(ICyritiaLogger cyritiaLogger, 
         IMessageServiceV2 messageServer,
         IGeoServiceAccess geoService, 
         ICache cache)
      {
         _cyritiaLogger = cyritiaLogger;
         _messageServer = messageServer;
         _geoService = geoService;
         _cache = cache;
      }

      #region IRouteOptimizerHelper

      /// <summary>
      /// Appends one pipe-separated line and a line break for a shipment stop; isSender picks the
      /// pickup-side fields (AddressIndexFrom, pickup ETA, AddressFrom) or the delivery-side ones.
      /// The times tuple holds offsets in seconds: Item1/Item2 earliest/latest pickup, Item3/Item4
      /// earliest/latest delivery. Each is logged as Time.Now plus that offset, so Item1 = 600
      /// prints a time ten minutes after the moment of logging.
      /// </summary>
      public void BuildShipmentLogMessage(StringBuilder sb, ShipmentViewModel shi, Tuple<int, int, int, int> times, RouteOptimizerShipment shires, bool isSender)
      {
         sb.Append("SHI_Id: "); sb.Append(shi.SHI_Id); sb.Append(" | ");
         sb.Append("DEL_Id: "); sb.Append(shi.SHI_DEL_Id); sb.Append(" | ");
         sb.Append("Status: "); sb.Append((shi?.Status?.STS_Name ?? "null").CutAndPad(10)); sb.Append(" | ");
         sb.Append("Service: "); sb.Append(shi?.Delivery?.PriceServiceType.Name ??"null");sb.Append(" | ");
         // A stop with no index assigned prints "NULL" instead of an empty column.
         sb.Append("AddressIndex: "); sb.Append((isSender ? shires.AddressIndexFrom?.ToString() ?? "NULL" : shires.AddressIndexTo?.ToString() ?? "NULL").CutAndPad(4)); sb.Append(" | ");
         sb.Append("SHI_Order: "); sb.Append(shi.SHI_Order.ToString().CutAndPad(2)); sb.Append(" | ");
         // A missing estimate prints the type's default value instead of throwing.
         sb.Append("ETA: "); sb.Append((isSender ? shires.EstimatedPickupTime : shires.EstimatedDeliveryTime).GetValueOrDefault()); sb.Append(" | ");
         sb.Append("CalculatedETA: "); 
         sb.Append((!isSender ? shi.SHI_EstimatedDeliveryTime.ToString() : shi.SHI_EstimatedPickupTime.ToString()).CutAndPad(19));sb.Append(" | ");
         sb.Append("Actual Earliest Pickup: "); sb.Append(shi.SHI_EarliestPickupDateTime); sb.Append(" | ");
         sb.Append("Actual Latest Pickup: "); sb.Append(shi.SHI_LatestPickupDateTime); sb.Append(" | ");
         sb.Append("Calculated Earliest Pickup: "); sb.Append(Time.Now.AddSeconds(times.Item1)); sb.Append(" | ");
         sb.Append("Calculated Latest Pickup: "); sb.Append(Time.Now.AddSeconds(times.Item2)); sb.Append(" | ");
         sb.Append("Actual Earliest Delivery: "); sb.Append(shi.SHI_EarliestDeliveryDateTime); sb.Append(" | ");
         sb.Append("Actual Latest Delivery: "); sb.Append(shi.SHI_LatestDeliveryDateTime); sb.Append(" | ");
         sb.Append("Calculated Earliest Delivery: "); sb.Append(Time.Now.AddSeconds(times.Item3)); sb.Append(" | ");
         sb.Append("Calculated Latest Delivery: "); sb.Append(Time.Now.AddSeconds(times.Item4)); sb.Append(" | ");
         sb.Append("Logged PickupTime: "); sb.Append((shi.SHI_LogPickupTime).ToString().CutAndPad(19)); sb.Append(" | ");
         sb.Append("AddressAccuracy: "); 
         sb.Append((!isSender ?  shi?.AddressTo?.AddressPositionAccuracy?.CodeAndName ?? "null" : shi?.AddressFrom?.AddressPositionAccuracy?.CodeAndName ?? "null").CutAndPad(10)); sb.Append(" | ");//Position quality
         // Lat/Long
         string Latitude = "NULL";
         string Longitude = "NULL";
         if (isSender)
         {
            if (shires != null && shires.Shipment?.AddressFrom?.ADR_Latitude != null)
               Latitude = shires.Shipment.AddressFrom.ADR_Latitude.ToString().Replace(',', '.');
            if (shires != null && shires.Shipment?.AddressFrom?.ADR_Longitude != null)
               Longitude = shires.Shipment.AddressFrom.ADR_Longitude.ToString().Replace(',', '.');
         }
         else
         {
            if (shires != null && shires.Shipment?.AddressTo?.ADR_Latitude != null)
               Latitude = shires.Shipment.AddressTo.ADR_Latitude.ToString().Replace(',', '.');
            if (shires != null && shires.Shipment?.AddressTo?.ADR_Longitude != null)
               Longitude = shires.Shipment.AddressTo.ADR_Longitude.ToString().Replace(',', '.');
         }            

         sb.Append("Lat/Long: "); sb.Append((Latitude + " " + Longitude).CutAndPad(20)); sb.Append(" | ");
         // The whole tuple is printed raw as well, for example "(600, 1200, 1800, 3600)", next to
         // the converted times above.
         sb.Append("CT: "); sb.Append(times); sb.Append(" | ");
         sb.Append("IsSender: "); sb.Append(isSender); sb.Append(" | ");
         sb.AppendLine();
      }

      /// <summary>
      /// Returns null for null, empty or whitespace input, not an empty array. Otherwise it
      /// upper-cases and splits on any separator, trimming each part and dropping parts that end up
      /// empty: "hook, lift;;ramp" gives ["HOOK", "LIFT", "RAMP"].
      /// </summary>
      public string[] ConvertToStringArray(string equipment) {
         if (string.IsNullOrWhiteSpace(equipment))
            return null;
         return equipment.ToUpper().Split(_equipmentSeparator, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
      }

      public string[] GetVehicleEquipment(int OFF_Id, int VHT_Id, int VHC_Id)
      {
         // Joining with ", " and splitting again through ConvertToStringArray means a vehicle with
         // no delivery options gets null, because the joined string is empty.
         var combinedDeliveryOptionCodes = GetResourceDeliveryOptions(OFF_Id, VHT_Id, VHC_Id).Select(deo=> deo.Code.ToUpper());
         
         //Append to a string list seperated with comma
         return ConvertToStringArray(String.Join(", ", combinedDeliveryOptionCodes));
      }

      /// <summary>
      /// Collects the delivery options set on the vehicle type (keyed by VHT_Id) and on the single
      /// vehicle (keyed by VHC_Id) for the office. Distinct drops items that DeliveryOption's
      /// equality treats as the same. Any exception is logged and turned into an empty list, so
      /// callers never see the failure.
      /// </summary>
      public List<DeliveryOption> GetResourceDeliveryOptions(int OFF_Id, int VHT_Id, int VHC_Id)
      {
         try
         {
            // Get a list of all possible equipment for these attributes
            var vehicleTypeDeliveryOptions = _cache.VehicleTypeDeliveryOptions.GetAll(OFF_Id, VHT_Id);
            var vehicleDeliveryOptions = _cache.VehicleDeliveryOptions.GetAll(OFF_Id, VHC_Id);

            // Merge the Id:s and remove dupes
            var allDeliveryOptions = new List<DeliveryOption>();
            allDeliveryOptions.AddRange(vehicleTypeDeliveryOptions.Select(d => d.DeliveryOption));
            allDeliveryOptions.AddRange(vehicleDeliveryOptions.Select(d => d.DeliveryOption));

            return allDeliveryOptions.Distinct().ToList();
         }
         catch (Exception ex)
         {
            _cyritiaLogger.LogError(ex, "");
            return new List<DeliveryOption>();
         }
      }

      /// <summary>
      /// Tries position sources in a fixed order and tags the result with its source. The live
      /// position log comes first; an offline zipcode position is tried only when the resource is
      /// not online. Then come the resource's own fallback, the office fallback and finally
      /// SimpleCoordinate.Empty. An online resource without a position log therefore skips the
      /// zipcode step and goes straight to the fallbacks.
      /// </summary>
      public RouteOptimizer.ResourcePosition GetVehicleLocation(VehicleDriverResourceBaseViewModel routingVehicle)
      {
         if (routingVehicle.HasPosition)
         {
            var result = new SimpleCoordinate(routingVehicle.PositionLog.POL_Latitude, routingVehicle.PositionLog.POL_Longitude);
            return new RouteOptimizer.ResourcePosition() { Location = result, PositionAccuracy = RouteOptimizer.ResourcePositionAccuracy.PositionLog };
         }

         if (!IsVehicleOnline(routingVehicle))
         {
            var save = GetVehicleOfflinePosition(routingVehicle);
            // Property pattern: true only when a coordinate came back and it reports a position;
            // null or a failed geocode moves on to the fallbacks.
            if (save is { HavePosition: true })
            {
               var result = new SimpleCoordinate(save.Latitude, save.Longitude);
               return new RouteOptimizer.ResourcePosition() { Location = result, PositionAccuracy = RouteOptimizer.ResourcePositionAccuracy.OfflinePosition };
            }
         }

         var location = GetResourceFallBackLocation(routingVehicle);
         if (location.HasValue)
         {
            var posAccuracy = RouteOptimizer.ResourcePositionAccuracy.VehicleFallbackPosition;
            // GetResourceFallBackLocation returns a value only for vehicles and employees, so a
            // resource reaching here is one of the two and the accuracy names which.
            if(routingVehicle is EmployeeViewModel)
               posAccuracy = RouteOptimizer.ResourcePositionAccuracy.EmployeeFallbackPosition;
            
            return new RouteOptimizer.ResourcePosition() { Location = location, PositionAccuracy = posAccuracy }; // PositionAccuracy based on vehicle or employee
         }

         var office = GetOfficeFallBackLocation(routingVehicle.OFF_Id);
         if (office.HasValue)
         {
            return new RouteOptimizer.ResourcePosition() { Location = office, PositionAccuracy = RouteOptimizer.ResourcePositionAccuracy.OfficeFallbackPosition };
         }

         //Last resort
         return new RouteOptimizer.ResourcePosition() { Location = SimpleCoordinate.Empty, PositionAccuracy = RouteOptimizer.ResourcePositionAccuracy.Empty };
      }

      /// <summary>
      /// Reads the offline zipcode routing attribute for a vehicle or an employee; any other
      /// resource type keeps the empty zipcode and gets null. With a zipcode, it geocodes an
      /// address built from the office's country and that zipcode through the office's geo service.
      /// </summary>
      public Coordinate GetVehicleOfflinePosition(VehicleDriverResourceBaseViewModel resource)
      {
         string zipcode = "";
         if (resource is VehicleViewModel vehicle)
            zipcode = _cache.RoutingAttributesCache.GetAttribute(CacheTypes.Vehicle, vehicle.OFF_Id, vehicle.VHC_Id, "MapAndGuide.OfflinePositionZipCode");
         if (resource is EmployeeViewModel employee)
            zipcode = _cache.RoutingAttributesCache.GetAttribute(CacheTypes.Employee, employee.OFF_Id, employee.EMP_Id, "MapAndGuide.OfflinePositionZipCode");

         if (!string.IsNullOrWhiteSpace(zipcode))
         {
            var office = _cache.Offices.GetSingle(resource.OFF_Id);
            var geoAccess = _geoService.GetGeoServiceForOffice(resource.OFF_Id);

            // The address carries only country and zipcode, so the position is the zipcode's
            // location under default LocationParameters.
            return geoAccess.GetAddressLocation(new Address //Create location from office and zipcode
                                                             {
                                                                COU_Id = office.OFF_COU_Id,
                                                                Country = office.Country.Name,
                                                                CountryCode = office.Country.Code,
                                                                ZipCode = zipcode,
                                                             },
                                                new LocationParameters()); //Might add province and street here to make position in center ov zipcode area. Now position will be placed at zipcode center. With derfulat parameters

         }
         return null;
      }


      /// <summary>
      /// Home location of a vehicle or employee; null for other resource types or when the fixed
      /// home coordinates are not both set.
      /// </summary>
      public SimpleCoordinate? GetResourceHomeLocation(VehicleDriverResourceBaseViewModel resource)
      {
         if (resource is VehicleViewModel vehicle)
            return GetVehicleHomeLocation(vehicle.OFF_Id, vehicle.VHC_Id);

         if (resource is EmployeeViewModel employee)
            return GetEmployeeHomeLocation(employee.OFF_Id, employee.EMP_Id);

         return null;
      }

      public SimpleCoordinate? GetVehicleHomeLocation(int OFF_Id, int VHC_Id)
      {
         var vhc = _cache.Vehicles.GetSingle(OFF_Id, VHC_Id, true);
         if (vhc.VHC_RoutingHomeLocationLatitude != null && vhc.VHC_RoutingHomeLocationLongitude != null)
         {
            return new SimpleCoordinate(vhc.VHC_RoutingHomeLocationLatitude, vhc.VHC_RoutingHomeLocationLongitude);
         }

         return null;
      }
      
      public SimpleCoordinate? GetEmployeeHomeLocation(int OFF_Id, int EMP_Id)
      {
         var emp = _cache.Employees.GetSingle(OFF_Id, EMP_Id, true);
         if (emp.EMP_RoutingHomeLocationLatitude != null && emp.EMP_RoutingHomeLocationLongitude != null)
         {
            return new SimpleCoordinate(emp.EMP_RoutingHomeLocationLatitude, emp.EMP_RoutingHomeLocationLongitude);
         }

         return null;
      }
      
      public SimpleCoordinate? GetResourceFallBackLocation(VehicleDriverResourceBaseViewModel resource)
      {
         if (resource is VehicleViewModel vehicle)
            return GetVehicleFallBackLocation(vehicle.OFF_Id, vehicle.VHC_Id);

         if (resource is EmployeeViewModel employee)
            return GetEmployeeFallBackLocation(employee.OFF_Id, employee.EMP_Id);

         return null;
      }

      /// <summary>
      /// Fixed coordinates on the employee record win; only when either is missing is the routing
      /// attribute fallback consulted.
      /// </summary>
      public SimpleCoordinate? GetEmployeeFallBackLocation(int OFF_Id, int EMP_Id)
      {
         var emp = _cache.Employees.GetSingle(OFF_Id, EMP_Id, true);
         if (emp.EMP_RoutingFallbackLocationLatitude != null && emp.EMP_RoutingFallbackLocationLongitude != null) //Find if fixed coordinates are parameterized
         {
            return new SimpleCoordinate(emp.EMP_RoutingFallbackLocationLatitude, emp.EMP_RoutingFallbackLocationLongitude);
         }

         return GetFallBackLocation(CacheTypes.Employee, OFF_Id, EMP_Id);
      }

      /// <summary>
      /// Same order as for employees: fixed vehicle coordinates first, then the vehicle's routing
      /// attribute fallback.
      /// </summary>
      public SimpleCoordinate? GetVehicleFallBackLocation(int OFF_Id, int VHC_Id)
      {
         var vhc = _cache.Vehicles.GetSingle(OFF_Id, VHC_Id, true);
         if (vhc.VHC_RoutingFallbackLocationLatitude != null && vhc.VHC_RoutingFallbackLocationLongitude != null) //Find if fixed coordinates are parameterized
         {
            return new SimpleCoordinate(vhc.VHC_RoutingFallbackLocationLatitude, vhc.VHC_RoutingFallbackLocationLongitude);
         }

         return GetFallBackLocation(CacheTypes.Vehicle, OFF_Id, VHC_Id);
      }

      /// <summary>
      /// Office-level fallback; the attribute lookup uses Id 0 because the office itself is the
      /// entity.
      /// </summary>
      public SimpleCoordinate? GetOfficeFallBackLocation(int OFF_Id)
      {
         var off = _cache.Offices.GetSingle(OFF_Id);
         if (off.OFF_RoutingFallbackLocationLatitude != null && off.OFF_RoutingFallbackLocationLongitude != null) //Find if fixed coordinates are parameterized
         {
            return new SimpleCoordinate(off.OFF_RoutingFallbackLocationLatitude, off.OFF_RoutingFallbackLocationLongitude);
         }

         return GetFallBackLocation(CacheTypes.Office, OFF_Id, 0);
      }


      /// <summary>
      /// Both attributes default to zero, and zero on either axis counts as not configured.
      /// Latitude 59.3 with longitude 0 therefore returns null, the same as when neither attribute
      /// exists.
      /// </summary>
      public SimpleCoordinate? GetFallBackLocation(CacheTypes type, int OFF_Id, int Id)
      {
         var longitude = _cache.RoutingAttributesCache.GetDecimalAttribute(type, OFF_Id, Id, "MapAndGuide.FallbackLocation.Longitude", decimal.Zero);
         var latitude = _cache.RoutingAttributesCache.GetDecimalAttribute(type, OFF_Id, Id, "MapAndGuide.FallbackLocation.Latitude", decimal.Zero);
         if (longitude != decimal.Zero && latitude != decimal.Zero)
         {
            return new SimpleCoordinate(latitude, longitude);
         }

         return null;
      }

      /// <summary>
      /// Reads the expected operating start and end attributes as strings for a vehicle or employee
      /// and throws ArgumentException for any other type. Each is parsed as a TimeSpan and added to
      /// the calculation date's midnight: "07:30" and "16:00" with a calculationDate of day D at
      /// 10:15 give D 07:30 and D 16:00. If either value is missing or unparsable, both results are
      /// null.
      /// </summary>
      public (DateTime? StartOfficeTime, DateTime? EndOfficeTime) GetScheduledStartAndEndtimesForDate(VehicleDriverResourceBaseViewModel resource, DateTime calculationDate)
      {
         string officeStart;
         string officeEnd;
         if (resource is VehicleViewModel vehicle)
         {
            officeStart = _cache.RoutingAttributesCache.GetAttribute(CacheTypes.Vehicle, vehicle.OFF_Id, vehicle.VHC_Id, "MapAndGuide.ExpectedOperatingStart");
            officeEnd = _cache.RoutingAttributesCache.GetAttribute(CacheTypes.Vehicle, vehicle.OFF_Id, vehicle.VHC_Id, "MapAndGuide.ExpectedOperatingEnd");
         }
         else if (resource is EmployeeViewModel employee)
         {
            officeStart = _cache.RoutingAttributesCache.GetAttribute(CacheTypes.Employee, employee.OFF_Id, employee.EMP_Id, "MapAndGuide.ExpectedOperatingStart");
            officeEnd = _cache.RoutingAttributesCache.GetAttribute(CacheTypes.Employee, employee.OFF_Id, employee.EMP_Id, "MapAndGuide.ExpectedOperatingEnd");
         }
         else
            throw new ArgumentException("Not a vehicle or employee");

         if (TimeSpan.TryParse(officeStart, out var officeStartTime) && TimeSpan.TryParse(officeEnd, out var officeEndTime))
         {
            var StartOfficeTime = calculationDate.Date.Add(officeStartTime);
            var EndOfficeTime = calculationDate.Date.Add(officeEndTime);
            return (StartOfficeTime, EndOfficeTime);
         }

         return (null, null);
      }

      /// <summary>
      /// A vehicle should be online when it has both scheduled times, its working session has not
      /// ended after the scheduled end, and calculationDate lies within the schedule, ends
      /// included. With 07:30–16:00, 16:00 gives true and 16:01 false. Any exception is logged and
      /// reported as false.
      /// </summary>
      public bool ShouldVehicleBeOnline(VehicleViewModel vehicle, DateTime calculationDate)
      {
         try
         {
            (DateTime? StartOfficeTime, DateTime? EndOfficeTime) = GetScheduledStartAndEndtimesForDate(vehicle, calculationDate);
            if (!StartOfficeTime.HasValue || !EndOfficeTime.HasValue)
               return false;

            // An open session (no end time) passes this check; only a session already closed later
            // than the scheduled end makes the vehicle count as not due online.
            if (vehicle.WorkingSession != null  && vehicle.WorkingSession.WSE_EndTime.HasValue && vehicle.WorkingSession.WSE_EndTime.Value > EndOfficeTime)
               return false;

            return calculationDate >= StartOfficeTime && calculationDate <= EndOfficeTime;
         }
         catch (Exception ex)
         {
            _cyritiaLogger.LogError(ex, "");
            return false;
         }
      }

      /// <summary>
      /// Online means a working session id is set, the session has a start time and it has no end
      /// time yet; a session with an end time counts as offline.
      /// </summary>
      public bool IsVehicleOnline(VehicleDriverResourceBaseViewModel resource)
      {
         if (resource.WSE_Id == 0)
            return false;

         if (resource == null || resource.WorkingSession?.WSE_StartTime == null)
            return false;

         if (resource != null && resource.WorkingSession?.WSE_EndTime != null)
            return false;

         return true;
      }

      /// <summary>
      /// Exactly equal pickup coordinates, including both being null, count as the same place
      /// without checking addresses. Otherwise both axes must differ by less than 0.001 degrees,
      /// with null read as 0, and the address text must match. For example, 59.3300 against 59.3308
      /// is close enough, so the addresses decide.
      /// </summary>
      public bool ArePickupPositionsEqual(RouteOptimizerShipment shi, RouteOptimizerShipment firstShi)
      {
         var bPos = firstShi.LatitudeFrom == shi.LatitudeFrom && firstShi.LongitudeFrom == shi.LongitudeFrom;

         if (bPos) return true;

         var deltaLat = Math.Abs((shi.LatitudeFrom ?? 0) - (firstShi.LatitudeFrom ?? 0));
         var deltaLong = Math.Abs((shi.LongitudeFrom ?? 0) - (firstShi.LongitudeFrom ?? 0));

         var smePos = deltaLat < 0.001m && deltaLong < 0.001m;

         // The address comparison runs only when the coordinates are close, so AddressFrom is not
         // read for distant pairs.
         var bAdress = smePos && AreAddressesEqual(shi.Shipment.AddressFrom, firstShi.Shipment.AddressFrom);

         return smePos && bAdress;
      }

      /// <summary>
      /// Compares street, zipcode, city and country id as one string with invariant culture and no
      /// case, so addresses differing only in letter case are equal, while extra spaces or
      /// different abbreviations are not.
      /// </summary>
      public bool AreAddressesEqual(AddressViewModel x, AddressViewModel y)
      {
         var adrx = $"{x.StreetAndStreetNumber} {x.ADR_ZipCode} {x.ADR_City} {x.ADR_COU_Id}";
         var adry = $"{y.StreetAndStreetNumber} {y.ADR_ZipCode} {y.ADR_City} {y.ADR_COU_Id}";
         return adrx.Equals(adry, StringComparison.InvariantCultureIgnoreCase);
      }

      /// <summary>
      /// Sorts the given shipments in place by delivery index, with nulls last, then hands out
      /// their pickup indexes again, taken in ascending pickup order. The earliest pickup index
      /// thus goes to the earliest delivery. With A(from 5, to 9) and B(from 3, to 7): not reversed
      /// gives B=3, A=5; reversed gives B=5, A=3, so the later-delivered A is picked up first. Only
      /// AddressIndexFrom changes.
      /// </summary>
      public void FixIndexes(List<RouteOptimizerShipment> sameposList, bool reversePickuporder)
      {
         var sameposSortList = new List<Tuple<int?, int?>>();

         sameposList.Sort((x, y) => (x.AddressIndexTo ?? int.MaxValue).CompareTo(y.AddressIndexTo ?? int.MaxValue));

         foreach (var ixsme in sameposList)
         {
            sameposSortList.Add(new Tuple<int?, int?>(ixsme.AddressIndexFrom, ixsme.AddressIndexTo));
         }

         sameposSortList.Sort((x, y) => (x.Item1 ?? int.MaxValue).CompareTo(y.Item1 ?? int.MaxValue));
         if (reversePickuporder)
         {
            // nullBoth is lazy and reads the list it was built on. Because sameposSortList is
            // reassigned to a new list first, AddRange reads the old list while adding to the new
            // one. Pairs missing either index keep their ascending order after the reversed
            // complete pairs.
            var nullBoth = sameposSortList.Where(i => i.Item1 == null || i.Item2 == null);
            sameposSortList = sameposSortList.Where(i => i.Item1 != null && i.Item2 != null).Reverse().ToList();
            sameposSortList.AddRange(nullBoth);
         }

         // The pair list has one entry per shipment, so ix stays in range; shipments are walked in
         // delivery-index order from the sort above.
         var ix = 0;
         foreach (var sme in sameposList)
         {
            sme.AddressIndexFrom = sameposSortList[ix].Item1;
            ix++;
         }
      }

      /// <summary>
      /// Returns null when equipment use is switched off in the routing parameters; otherwise it
      /// returns the vehicle's equipment array unchanged.
      /// </summary>
      public string[] GetEquipment(RoutingParameters routingParams, RouteOptimizerVehicle routingVehicle)
      {
         if (routingParams.UseEquipment == false)
            return null;

         return routingVehicle.Equipment;
      }

      /// <summary>
      /// Runs on a background task that is not awaited, so the caller returns at once and
      /// exceptions inside the task do not reach it. The report marks a start with zero shipments
      /// routed. It is sent to the channel named by the vehicle's office Guid, found by scanning
      /// all cached offices, and scoped to the vehicle's region list, which may be null.
      /// </summary>
      public void SendOptimizationStartDispatchMessage(VehicleViewModel vhc, RoutingParameters.RoutingModes mode, DateTime calculationDateTime)
      {
         Task.Run(() =>
         {
            var report = new OptimizationReport
            {
               OFF_Id = vhc.OFF_Id,
               VHC_Id = vhc.VHC_Id,
               Mode = GetRoutingMode(mode),
               ShipmentsRouted = 0,
               Success = true,
               Starting = true,
               TimeStamp = calculationDateTime
            };

            var regions = GetVehicleRegion(vhc);
            var offices = _cache.Offices.GetAll();
            var offGuid = offices.FirstOrDefault(o => o.OFF_Id == vhc.OFF_Id).OFF_Guid.ToString();
            _messageServer.Send(offGuid, MessageType.OptimizationReport, report, regions);
         });
         
      }

      /// <summary>
      /// Finish report built on a background task from the optimizer result: routed count, success
      /// from the result status, exception text and violations, execution time, last ETA and
      /// average spare time. GetSecondsToSpare returns whole minutes, which fills
      /// AverageMinutesToSpare.
      /// </summary>
      public void SendOptimizationDoneDispatchMessage(VehicleViewModel vhc, RoutingParameters routeParams, OptimizationResult outputInfo, DateTime calculationDateTime)
      {
         Task.Run(() =>
         {
            var lastEta = GetLastEta(outputInfo, calculationDateTime);
            var averageSecondsToSpare = GetSecondsToSpare(outputInfo.RoutedShipments);
            var report = new OptimizationReport
            {
               OFF_Id = vhc.OFF_Id,
               VHC_Id = vhc.VHC_Id,
               Mode = GetRoutingMode(routeParams?.RoutingMode),
               ShipmentsRouted = outputInfo?.RoutedShipments?.Count ?? 0,
               Success = outputInfo.Status == ResultStatus.Success,
               Starting = false,
               Exception = outputInfo?.Exception?.Message,
               Violations = outputInfo?.Violations?.ToList() ?? new List<string>(),
               ExecutionTime = outputInfo.ExcecutionTimeInMs,
               TimeStamp = calculationDateTime,
               LastEta = lastEta,
               AverageMinutesToSpare = averageSecondsToSpare
            };

            var regions = GetVehicleRegion(vhc);
            var offices = _cache.Offices.GetAll();
            var offGuid = offices.FirstOrDefault(o => o.OFF_Id == vhc.OFF_Id).OFF_Guid.ToString();
            _messageServer.Send(offGuid, MessageType.OptimizationReport, report, regions);
         });
         
      }

      /// <summary>
      /// Used when the optimizer produced no result: the report is a failure with one violation
      /// text and no shipment figures.
      /// </summary>
      public void SendOptimizationDoneNullOutputDispatchMessage(VehicleViewModel vhc, RoutingParameters routeParams, DateTime calculationDateTime)
      {
         Task.Run(() =>
         {
            var report = new OptimizationReport
            {
               OFF_Id = vhc.OFF_Id,
               VHC_Id = vhc.VHC_Id,
               Mode = GetRoutingMode(routeParams?.RoutingMode),
               Success = false,
               Starting = false,
               Violations = new() { "Output returned null" },
               TimeStamp = calculationDateTime
            };

            var regions = GetVehicleRegion(vhc);
            var offices = _cache.Offices.GetAll();
            var offGuid = offices.FirstOrDefault(o => o.OFF_Id == vhc.OFF_Id).OFF_Guid.ToString();
            _messageServer.Send(offGuid, MessageType.OptimizationReport, report, regions);
         });

      }

      /// <summary>
      /// Average slack per routed shipment in whole minutes, from each active coordinate's latest
      /// time minus its estimated arrival in seconds, with a missing estimate read as 0. The sum is
      /// cut to whole seconds and whole minutes, then integer-divided by the count. Slacks of 1800
      /// s and 900 s give 2700 s, 45 minutes and 45 / 2 = 22. Late shipments add negative slack,
      /// and null or empty input gives 0.
      /// </summary>
      public int GetSecondsToSpare(List<ShipmentCoordinates> routedShipments)
      {
         if (routedShipments == null || routedShipments.Count == 0)
            return 0;

         var sum = 0.0;
         foreach (var s in routedShipments)
         {
            var cs = s.GetActiveShipmentCoordinate();
            sum += cs.RelativeLatestTime - cs.RelativeEstimatedArrivalTime.GetValueOrDefault().TotalSeconds;
         }

         var avg = new TimeSpan(0,0,(int)sum);
         return (int)avg.TotalMinutes / routedShipments.Count;
      }

      /// <summary>
      /// Picks the shipment whose active coordinate has the latest estimated arrival; null arrivals
      /// sort last in descending order. Its waiting time in seconds is added before offsetting from
      /// calculationDateTime: an arrival 2 hours in with 300 s waiting gives calculation time plus
      /// 2:05. Null input or an empty list gives null.
      /// </summary>
      public DateTime? GetLastEta(OptimizationResult outputInfo, DateTime calculationDateTime)
      {
         if (outputInfo?.RoutedShipments == null)
            return null;

         var lastShi = outputInfo.RoutedShipments.OrderByDescending(s => s.GetActiveShipmentCoordinate().RelativeEstimatedArrivalTime).FirstOrDefault();

         if (lastShi == null) return null;

         var c = lastShi.GetActiveShipmentCoordinate();
         DateTime eta = calculationDateTime + c.RelativeEstimatedArrivalTime.GetValueOrDefault().Add(TimeSpan.FromSeconds(c.WaitingTime));
         return eta;
      }

      /// <summary>
      /// Maps the routing mode onto the report's enum; null or any mode not listed falls back to
      /// ShortestTime.
      /// </summary>
      public OptimizationReport.RoutingModes GetRoutingMode(RoutingParameters.RoutingModes? mode)
      {
         if (mode.HasValue)
         {
            switch (mode.Value)
            {
               case RoutingParameters.RoutingModes.ShortestTime: return OptimizationReport.RoutingModes.ShortestTime;
               case RoutingParameters.RoutingModes.ShortestDistance: return OptimizationReport.RoutingModes.ShortestDistance;
               case RoutingParameters.RoutingModes.Economic: return OptimizationReport.RoutingModes.Economic;
               case RoutingParameters.RoutingModes.PullToFront: return OptimizationReport.RoutingModes.PullToFront;
               case RoutingParameters.RoutingModes.FuzzyLevel1: return OptimizationReport.RoutingModes.FuzzyLevel1;
               case RoutingParameters.RoutingModes.FuzzyLevel2: return OptimizationReport.RoutingModes.FuzzyLevel2;
            }
         }
         return OptimizationReport.RoutingModes.ShortestTime;
      }

      /// <summary>
      /// The region list used to scope dispatch messages: a single entry with the vehicle's region,
      /// or null when it has none.
      /// </summary>
      public List<int> GetVehicleRegion(VehicleViewModel vhc)
      {
         if (vhc.REG_Id.HasValue)
            return new List<int> { vhc.REG_Id.Value };

         return null;
      }

      #endregion
   }

}

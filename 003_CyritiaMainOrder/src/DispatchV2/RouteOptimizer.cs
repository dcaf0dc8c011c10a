/*
 * Prepares shipments and vehicles for a GIS route optimizer, runs it through the office's geo
 * service, and maps the results back to absolute times and sort orders. Route and
 * RouteMultipleVehicles share one path. Shipments that are still before pickup or before delivery
 * become ShipmentCoordinates, resources become Vehicle objects, and all time windows become
 * seconds after the calculation date. After the call, CreateResultsFromGisProviderResult turns the
 * routed stops back into RouteOptimizerShipment entries. Save and SaveResourceSuggestions send
 * those entries to the shipment actions. The logging methods store gzip-compressed JSON of each
 * run, which LoadRoutingLogAndDecompress restores.
 */
using System.Text;
using Newtonsoft.Json;
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.GisProvider;
using Cyritia.Main.GisProvider.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.DispatchV2.Action;
using Cyritia.Main.Order.DispatchV2.CacheData;
using Cyritia.Main.Order.DispatchV2.DatabaseData;
using Cyritia.Main.Order.DispatchV2.RouteOptimization;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Server.Interfaces.Mobile;
using Cyritia.Main.Utility;
using Vehicle = Cyritia.Main.GisProvider.Data.Vehicle;
using Address = Cyritia.Main.Model.Dispatch.Address;
using ICache = Cyritia.Main.Common.ICache;
using CacheTypes = Cyritia.Main.Common.RoutingAttributesCacheImplementation.CacheTypes;

namespace Cyritia.Main.Order.DispatchV2;

/// <summary>
/// Besides the injected services, the only state is _addressLookup. The shown code never removes
/// entries from it, so one instance gives the same location id to a coordinate in every call it
/// handles.
/// </summary>
public class RouteOptimizer
{
    /// <summary>
    /// Maps a formatted "latitude-longitude" key to the first address id seen at that position.
    /// GetUniqueLocationId fills it and reads from it.
    /// </summary>
    private readonly Dictionary<string,int> _addressLookup = new();
    /// <summary>
    /// Key produced when both coordinates are null, since each falls back to 0M.
    /// GetUniqueLocationId never stores this key, so addresses without coordinates keep their own
    /// ids.
    /// </summary>
    private readonly string zeroKey = "0-0";
    #region Member Variables and Constructor
    protected readonly IRoutingLog _serverRoutingLog;
    protected readonly ICyritiaLogger _cyritiaLogger;
    protected readonly IVehicleAction _vehicleAction;
    protected readonly IShipmentAction _shipmentAction;
    protected readonly IDriverAction _driverAction;
    protected readonly IRouteOptimizerHelper _routeOptimizerHelper;
    protected readonly IGeoServiceAccess _geoService;
    protected readonly ICache _cache;
    protected readonly IMobile _mobileDataSource;

    /// <summary>
    /// Only stores the services. No lookups or calls happen during construction.
    /// </summary>
    public RouteOptimizer(IRoutingLog serverRoutingLog, IMobile mobileDataSource, ICyritiaLogger cyritiaLogger, IVehicleAction vehicleAction, IShipmentAction shipmentAction, IDriverAction driverAction, IRouteOptimizerHelper routeOptimizerHelper, IGeoServiceAccess geoService, ICache cache)
    {
        _serverRoutingLog = serverRoutingLog;
        _mobileDataSource = mobileDataSource;
        _cyritiaLogger = cyritiaLogger;
        _vehicleAction = vehicleAction;
        _shipmentAction = shipmentAction;
        _driverAction = driverAction;
        _routeOptimizerHelper = routeOptimizerHelper;
        _geoService = geoService;
        _cache = cache;
    }

    #endregion

    #region Currentstatus
    /// <summary>
    /// Compares the shipment's current status order with the order of the pickup status from the
    /// delivery's PriceServiceType life cycle. The result is true when the current status is at or
    /// past pickup. Example: current STS_Order 40 and pickup order 30 gives true, so
    /// BuildLogMessage writes no pickup line for that shipment.
    /// </summary>
    private bool CheckIfShipmentIsLoaded(ShipmentViewModel shi)
    {
        var pst = shi.Delivery.PriceServiceType;
        var sts = _cache.Statuses.GetSingle(shi.OFF_Id, shi.SHI_STS_Id).STS_Order;
        if (pst != null)
        {
            // With no pickup status id, or an id of 0, the error is logged and false is returned.
            // BuildLogMessage reads false as "pickup still pending" and writes a pickup line.
            if ((pst.DeliveryLifeCycle?.STS_Id_Pickup ?? 0) == 0)
            {
                _cyritiaLogger.LogError(new Exception("SortShipmentsViewModel: No pickup status found"), "");
                return false;
            }
        }

        var s = _cache.Statuses.GetSingle(shi.OFF_Id, pst.DeliveryLifeCycle.STS_Id_Pickup!.Value).STS_Order;
        // Equal orders count as loaded. CurrentStatusIsBeforePickup uses a strict < instead, so
        // the two methods agree at the boundary.
        if (sts >= s)
        {
            return true;
        }
        return false;
    }

    #endregion

    #region Save and Load Log

    /// <summary>
    /// Pairs an optional coordinate with the ResourcePositionAccuracy value that says which source
    /// it came from.
    /// </summary>
    public struct ResourcePosition
    {
        public SimpleCoordinate? Location { get; set; }
        public ResourcePositionAccuracy PositionAccuracy { get; set; }
    }

    /// <summary>
    /// Values run from a logged position (1), through the offline, vehicle, employee and office
    /// fallbacks, to Empty (6).
    /// </summary>
    public enum ResourcePositionAccuracy
    {
        PositionLog = 1,
        OfflinePosition = 2,
        VehicleFallbackPosition = 3,
        EmployeeFallbackPosition = 4,
        OfficeFallbackPosition = 5,
        Empty = 6
    }

    /// <summary>
    /// Packs one single-vehicle run into InputDataSingle and OutputDataSingle and stores it through
    /// SaveLog, with the optimizer's execution time as the duration. Any exception, including one
    /// from a null outputInfo or from serialization, is logged and not passed on to the caller.
    /// </summary>
    public void LogRouting(int OFF_Id, int VHC_Id, int EMP_Id, List<RouteOptimizerShipment> inputShipments,
        List<RouteOptimizerShipment> outputShipments, RoutingParameters routeParams,
        OptimizeShipmentsSingleVehicleResult outputInfo, TimeSpan? noPickupBeforeTime, TimeSpan? noDeliveryBeforeTime,
        SimpleCoordinate? vehicleCurrentPosition, DateTime calcualtionDate,
        bool setEstimatedPickupTimeToFirstDeliveryTimeMinusDrivingTime, bool manual, bool isMulti, string routeReason)
    {
        try
        {
            // Several shipments may share one delivery model. Distinct keeps one entry per model,
            // as judged by that model's equality.
            var input = new InputDataSingle
            {
                RouteOptimizerShipments = inputShipments,
                Deliveries = inputShipments.ConvertAll(r => r.Shipment.Delivery.Model).Distinct().ToList(),
                ShipmentIds = inputShipments.ConvertAll(r => r.Shipment.SHI_Id),
                RoutingParameters = routeParams,
                NoPickupBeforeTime = noPickupBeforeTime,
                NoDeliveryBeforeTime = noDeliveryBeforeTime,
                VehicleCurrentPosition = vehicleCurrentPosition,
                CalculationDate = calcualtionDate,
                SetEstimatedPickupTimeToFirstDeliveryTimeMinusDrivingTime = setEstimatedPickupTimeToFirstDeliveryTimeMinusDrivingTime
            };

            // Copies each shipment's id onto the wrapper's own SHI_Id, so the stored output can be
            // matched to shipments by id. This changes the caller's list entries.
            foreach (var shi in outputShipments)
            {
                shi.SHI_Id = shi.Shipment.SHI_Id;
            }

            var output = new OutputDataSingle
            {
                Info = outputInfo, RouteOptimizerShipments = outputShipments, RoutingReason = routeReason
            };

            // The execution time is truncated to int. The log id that SaveLog returns is not used
            // here.
            SaveLog(OFF_Id, VHC_Id, EMP_Id, manual, isMulti, input, output, (int)outputInfo.ExcecutionTimeInMs);
        }
        catch (Exception ex)
        {
            _cyritiaLogger.LogError(ex, "");
        }
    }

    /// <summary>
    /// Multi-vehicle counterpart of LogRouting that also records each vehicle's office, id, current
    /// location and operating hours. The row is saved with vehicle and employee id 0 and isMulti
    /// set to true, because one run covers several resources.
    /// </summary>
    public void LogMultiRouting(int OFF_Id, List<RouteOptimizerVehicle> vehicles,
        List<RouteOptimizerShipment> inputShipments, List<RouteOptimizerShipment> outputShipments,
        MultiRoutingParameters routingParams, OptimizeShipmentsMultipleVehiclesResult outputInfo,
        TimeSpan? noPickupBeforeTime, TimeSpan? noDeliveryBeforeTime, DateTime calculationDate,
        bool setEstimatedPickupTimeToFirstDeliveryTimeMinusDrivingTime, bool isManual, string routeReason)
    {
        try
        {
            var input = new InputDataMulti
            {
                RouteOptimizerShipments = inputShipments,
                Deliveries = inputShipments.ConvertAll(r => r.Shipment.Delivery.Model).Distinct().ToList(),
                ShipmentIds = inputShipments.ConvertAll(r => r.Shipment.SHI_Id),
                CalculationDate = calculationDate,
                NoDeliveryBeforeTime = noDeliveryBeforeTime,
                NoPickupBeforeTime = noPickupBeforeTime,
                RoutingParameters = routingParams,
                SetEstimatedPickupTimeToFirstDeliveryTimeMinusDrivingTime = setEstimatedPickupTimeToFirstDeliveryTimeMinusDrivingTime
            };

            var inputVehicles = new List<InputVehicleData>();
            foreach (var v in vehicles)
            {
                // The location is fetched again through GetVehicleLocation at logging time. It is
                // not taken from the Vehicle objects that were sent to the optimizer.
                inputVehicles.Add(new InputVehicleData
                {
                    OFF_Id = v.Resource.OFF_Id,
                    VHC_Id = v.ResourceId,
                    VehicleCurrentPosition = _routeOptimizerHelper.GetVehicleLocation(v.Resource).Location,
                    OperatingHoursFrom = v.OperatingHoursFrom,
                    OperatingHoursTo = v.OperatingHoursTo
                });
            }

            input.Vehicles = inputVehicles;

            // Same id copy as in LogRouting, so single and multi logs can be read the same way.
            foreach (var shi in outputShipments)
            {
                shi.SHI_Id = shi.Shipment.SHI_Id;
            }

            var output = new OutputDataMulti
            {
                Info = outputInfo, RouteOptimizerShipments = outputShipments, RoutingReason = routeReason
            };

            // ExcecutionTimeInMs is dereferenced here, so a null outputInfo ends in the catch
            // block and no row is written.
            SaveLog(OFF_Id, 0, 0, isManual, true, input, output, (int)outputInfo.ExcecutionTimeInMs);
        }
        catch (Exception ex)
        {
            _cyritiaLogger.LogError(ex, "");
        }
    }

    /// <summary>
    /// Serializes input and output with Json.NET, compresses each string with Compress and saves
    /// one RoutingLog row. The returned value is ROL_Id as it stands on the object after Save
    /// returns.
    /// </summary>
    [MethodAccess(ACL_AccessLevel.Background)]
    public int SaveLog(int OFF_Id, int VHC_Id, int EMP_Id,
        bool manual, bool isMulti, InputData input, OutputData output, int excecutionTimeInMs)
    {
        var inpSerialized = JsonConvert.SerializeObject(input);
        var outpSerialized = JsonConvert.SerializeObject(output);

        // Compress returns its input unchanged on failure. A stored column can therefore hold
        // either Base64 gzip data or plain JSON, and Decompress accepts both.
        var inpS = Compress(inpSerialized);
        var outpS = Compress(outpSerialized);

        var log = new RoutingLog
        {
            OFF_Id = OFF_Id, ROL_Input = inpS, ROL_Output = outpS, ROL_VHC_Id = VHC_Id, ROL_EMP_Id = EMP_Id,
            ROL_IsMulti = isMulti, ROL_Manual = manual, ROL_Duration = excecutionTimeInMs
        };

        _serverRoutingLog.Save(log);
        return log.ROL_Id;
    }

    /// <summary>
    /// Encodes the text as UTF-16 (Encoding.Unicode), gzips it and returns Base64. The GZipStream
    /// has its own using block so it is disposed, and its remaining compressed bytes written out,
    /// before mso.ToArray runs. On failure the error is logged and the input comes back as is. A
    /// null input makes GetBytes throw, so null is returned.
    /// </summary>
    private string? Compress(string? s)
    {
        try
        {
            var bytes = Encoding.Unicode.GetBytes(s!);
            using var msi = new MemoryStream(bytes);
            using var mso = new MemoryStream();
            using (var gs = new System.IO.Compression.GZipStream(mso, System.IO.Compression.CompressionMode.Compress))
            {
                msi.CopyTo(gs);
            }

            return Convert.ToBase64String(mso.ToArray());
        }
        catch (Exception ex)
        {
            _cyritiaLogger.LogError(ex, "");
            return s;
        }
    }

    /// <summary>
    /// Reverses Compress: Base64 to bytes, gunzip, then UTF-16 decode. Text that is not Base64
    /// raises FormatException and is returned unchanged without logging, which lets plain JSON rows
    /// load. Other failures are logged and also return the input. These include valid Base64 that
    /// is not gzip data, and null.
    /// </summary>
    private string? Decompress(string? s)
    {
        try
        {
            var bytes = Convert.FromBase64String(s!);
            using var msi = new MemoryStream(bytes);
            using var mso = new MemoryStream();
            using (var gs = new System.IO.Compression.GZipStream(msi, System.IO.Compression.CompressionMode.Decompress))
            {
                gs.CopyTo(mso);
            }

            var str = Encoding.Unicode.GetString(mso.ToArray());

            return str;
        }
        catch (FormatException)
        {
            return s;
        }
        catch (Exception ex)
        {
            _cyritiaLogger.LogError(ex, "");
            return s;
        }
    }

    /// <summary>
    /// Loads the row and overwrites ROL_Input and ROL_Output in place with their decompressed text.
    /// The object returned is the same one GetRoutingLog supplied.
    /// </summary>
    public RoutingLog LoadRoutingLogAndDecompress(int OFF_Id, int ROL_Id)
    {
        var log = _serverRoutingLog.GetRoutingLog(OFF_Id, ROL_Id);
        var inp = Decompress(log.ROL_Input);
        var outp = Decompress(log.ROL_Output);
        log.ROL_Input = inp;
        log.ROL_Output = outp;
        return log;
    }

    /// <summary>
    /// Builds one summary line: resource, shipment count, routing flags, factors, position, reason
    /// and, when info is present, the optimizer metrics. Then comes a block of lines per shipment
    /// in delivery sort order. When res is null the method returns "" and the summary already built
    /// is not returned.
    /// </summary>
    public string? BuildLogMessage(VehicleViewModel? vhc, List<ShipmentViewModel> shipments,
        SimpleCoordinate? vehicleCurrentPosition, List<RouteOptimizerShipment>? res, RoutingParameters rp,
        OptimizeShipmentsSingleVehicleResult? info, string routingReason)
    {
        // Efficient string build for potentially many loops.
        // Plain string concatenation would result in lots of small memory allocations.
        var sb = new StringBuilder();
        sb.Append(Time.Now);
        sb.Append(" | VHC_Id: ");
        // Without a vehicle, the id prints as 0 and the code as empty. The factor fields below
        // print as empty text.
        sb.Append(vhc?.VHC_Id ?? 0);
        sb.Append(" | VHC_Number: ");
        sb.Append(vhc?.Code ?? "");
        sb.Append(" | Shipmentscount: ");
        sb.Append(shipments.Count);
        sb.Append(" | IgnoreTimeConstraints/FixedStations: ");
        sb.Append(rp.IgnoreTimeConstraints + " " + rp.StationsAreFixed);
        sb.Append(" | StationsAreFixedSource: ");
        sb.Append(rp.StationsAreFixedSource);
        sb.Append(" | OnlyIgnoreLatestTimes: ");
        sb.Append(rp.OnlyIgnoreLatestTimes);
        sb.Append(" | UseCalculatedServiceTimes: ");
        sb.Append(rp.UseCalculatedServiceTimes);
        sb.Append(" | RoutingMode: ");
        sb.Append(rp.RoutingMode);
        sb.Append(" | VehicleServiceTimeFactor: ");
        sb.Append(vhc?.VHC_ServiceTimeFactor);
        sb.Append(" | VehicleDrivingTimeFactor: ");
        sb.Append(vhc?.VHC_DrivingTimeFactor);

        // NULL is shown when a coordinate is missing. Commas are replaced with dots, because
        // ToString follows the current culture and may use a comma as the decimal separator.
        var latString = "NULL";
        var longString = "NULL";
        if (vehicleCurrentPosition?.Latitude != null)
            latString = vehicleCurrentPosition?.LatitudeOrZero.ToString().Replace(',', '.');
        if (vehicleCurrentPosition?.Longitude != null)
            longString = vehicleCurrentPosition?.LongitudeOrZero.ToString().Replace(',', '.');

        sb.Append(" | Lat/Long: ");
        sb.Append((latString + " " + longString).CutAndPad(20));
        sb.Append(" | Reason: ");
        sb.Append(routingReason);

        // Metrics exist only when the optimizer returned a result. Missing nullable fields print
        // as NULL, so every line keeps the same fields.
        if (info != null)
        {
            sb.Append(" | TotalTourDistance: ");
            sb.Append(info.TotalTourDistance);
            sb.Append(" | TotalDrivingTime: ");
            sb.Append(info.TotalDrivingTime);
            sb.Append(" | ExcecutionTimeInMs: ");
            sb.Append(info.ExcecutionTimeInMs);
            sb.Append(" | NumberOfReOpts: ");
            sb.Append(info.NumberOfReOptimizations);
            sb.Append(" | ReOptModes: ");
            sb.Append(info.ReoptimizationModes);
            sb.Append(" | IsTerminalDistribution: ");
            if (info.IsTerminalDistribution != null)
            {
                sb.Append(info.IsTerminalDistribution);
            }
            else
            {
                sb.Append("NULL");
            }
            sb.Append(" | ErrorMessage: ");
            if (info.ErrorMessage != null)
            {
                sb.Append(info.ErrorMessage);
            }
            else
            {
                sb.Append("NULL");
            }
            sb.Append(" | Violations: ");
            if (info.Violations != null)
            {
                // AppendJoin writes the violation codes separated by ", ".
                sb.AppendJoin(", ", info.Violations);
            }
            else
            {
                sb.Append("NULL");
            }
            sb.Append(" | InputplanLength: ");
            sb.Append(info.InputplanLength);
        }

        // Ends the summary line before the per-shipment lines.
        sb.AppendLine();
        if (res != null)
        {
            // Indexes the results by shipment id. The first entry for an id is kept and later
            // duplicates are ignored.
            var dic = new Dictionary<int, RouteOptimizerShipment>();
            foreach (var shiRes in res)
            {
                if (!dic.ContainsKey(shiRes.Shipment.SHI_Id))
                    dic[shiRes.Shipment.SHI_Id] = shiRes;
            }

            // Shipments are ordered by SHI_AddressIndexTo, which is the stored sort index and not
            // the new result's index.
            foreach (var shi in shipments.OrderBy(shi => shi.SHI_AddressIndexTo))
            {
                //create timevalues from db and extraseconds
                var validatedTimes = GetValidatedTimesForETALog(shi, Time.Now, rp);

                // A shipment absent from the results gets one placeholder line and no pickup or
                // delivery lines.
                if (!dic.ContainsKey(shi.SHI_Id))
                {
                    sb.AppendLine("shires = null(shi_id:" + shi.SHI_Id + ")");
                    continue;
                }

                // The pickup line is written only while the shipment is not yet at its pickup
                // status. The delivery line below is always written.
                var shiRes = dic[shi.SHI_Id];
                //log for pickup
                if (!CheckIfShipmentIsLoaded(shi))
                {
                    _routeOptimizerHelper.BuildShipmentLogMessage(sb, shi, validatedTimes, shiRes, true);
                }

                //log for delivery
                _routeOptimizerHelper.BuildShipmentLogMessage(sb, shi, validatedTimes, shiRes, false);
            }

            return sb.ToString();
        }

        // Reached only when res is null.
        return "";
    }

    /// <summary>
    /// Used to display time values in detail log. Parsing fails -> Times should be invalid anyway.
    /// </summary>
    private static Tuple<int, int, int, int> GetValidatedTimesForETALog(ShipmentViewModel shi, DateTime calculationDate,
        RoutingParameters routingParams)
    {
        try
        {
            // Produces pickup and delivery windows as whole seconds after calculationDate, for
            // display in the log. The defaults come from the stored absolute times on the
            // shipment.
            var startTime = shi.SHI_EarliestPickupDateTime;
            var startTimeDelivery = shi.SHI_EarliestDeliveryDateTime;

            //move early dates that are in the past to the future
            if (routingParams.MoveEarlyDatesThatAreTooEarlyToToday)
            {
                // An earliest date on a day before today moves to today and keeps its time of day.
                // Example: 08:00 yesterday becomes 08:00 today.
                if (startTime.Date < Time.Today.Date)
                {
                    //use currenttime of today to find "best time of today"
                    startTime = Time.Today + startTime.TimeOfDay;
                }

                if (startTimeDelivery.Date < Time.Today.Date)
                {
                    //use currenttime of today to find "best time of today"
                    startTimeDelivery = Time.Today + startTimeDelivery.TimeOfDay;
                }
            }

            // Latest times are handled the other way round: only a day after today is pulled back
            // to today.
            var endTime = shi.SHI_LatestPickupDateTime;
            var endTimeDelivery = shi.SHI_LatestDeliveryDateTime;

            //move late dates that are in the future to the past
            if (routingParams.MoveLatestDatesThatAreTooLateToToday)
            {
                // Example: 17:00 tomorrow becomes 17:00 today. Dates today or earlier are kept.
                if (endTime.Date > Time.Today.Date)
                {
                    endTime = Time.Today + endTime.TimeOfDay;
                }

                if (endTimeDelivery.Date > Time.Today.Date)
                {
                    endTimeDelivery = Time.Today + endTimeDelivery.TimeOfDay;
                }
            }

            //max is probably just for empty dates (min) and omitted dates (max)
            if ((endTime.Hour == 0) && (endTime.Minute == 0))
            {
                // Only an exact midnight (hour 0, minute 0) is stretched, so day D 00:00 becomes
                // day D 23:59. A time of 00:30 stays as it is.
                endTime = endTime.AddHours(23).AddMinutes(59); // in calculation it is end of day
            }

            if ((endTimeDelivery.Hour == 0) && (endTimeDelivery.Minute == 0))
            {
                endTimeDelivery = endTimeDelivery.AddHours(23).AddMinutes(59); // in calculation it is end of day
            }

            // Deadlines get ExtraTimeForDeadlineInSeconds added. Example: latest 12:00,
            // calculation 10:00 and extra 600 give 7800 seconds.
            var startSeconds = startTime.Subtract(calculationDate).TotalSeconds;
            var endSeconds = endTime.Subtract(calculationDate).TotalSeconds + routingParams.ExtraTimeForDeadlineInSeconds;
            var startSecondsDelivery = startTimeDelivery.Subtract(calculationDate).TotalSeconds;
            var endSecondsDelivery = endTimeDelivery.Subtract(calculationDate).TotalSeconds + routingParams.ExtraTimeForDeadlineInSeconds;

            if (shi.DSI_Pickup) // guarantee that PickupWindow has the maximum size and includes the whole Tour for RoundTours
            {
                startSeconds = 0;
                endSeconds = 0;
            }
            else
            {
                // Past times clamp to 0. A deadline is also raised to at least
                // MinimumLatestDeadlineInSeconds. Example: end -300 with minimum 3600 gives 3600,
                // and end 9000 stays 9000.
                startSeconds = Math.Max(0, startSeconds);
                endSeconds = Math.Max(0, Math.Max(endSeconds, routingParams.MinimumLatestDeadlineInSeconds));
            }

            // The delivery window follows the same clamping for every shipment, picked up or not.
            startSecondsDelivery = Math.Max(0, startSecondsDelivery);
            endSecondsDelivery = Math.Max(0, Math.Max(endSecondsDelivery, routingParams.MinimumLatestDeadlineInSeconds));

            // Rounded up to whole seconds, so 12.1 becomes 13 and -0.5 becomes 0.
            int startInt = (int)Math.Ceiling(startSeconds);
            int endInt = (int)Math.Ceiling(endSeconds);
            int startIntDelivery = (int)Math.Ceiling(startSecondsDelivery);
            int endIntDelivery = (int)Math.Ceiling(endSecondsDelivery);

            return new Tuple<int,int, int,int>(startInt,endInt, startIntDelivery, endIntDelivery);
        }
        catch
        {
            // Any exception yields -1 in all four slots, so the log line shows impossible times
            // instead of failing.
            return new Tuple<int,int, int,int>(-1, -1, -1, -1);
        }
    }

    #endregion

    #region Route Optimization

    /// <summary>
    /// Wraps each view model in a RouteOptimizerShipment, one per shipment and in input order. Each
    /// wrapper is seeded with the stored sort indexes, estimated times and lock flag. Its required
    /// equipment comes from the delivery's route optimization option codes, converted by the
    /// helper.
    /// </summary>
    public List<RouteOptimizerShipment> GetRouteOptimizerShipmentsForShipments(List<ShipmentViewModel> shipments)
    {
        var list = new List<RouteOptimizerShipment>();
        foreach (var shi in shipments)
        {
            list.Add(new RouteOptimizerShipment
            {
                Shipment = shi,
                AddressIndexFrom = shi.SHI_AddressIndexFrom,
                AddressIndexTo = shi.SHI_AddressIndexTo,
                EstimatedPickupTime = shi.SHI_EstimatedPickupTime,
                EstimatedDeliveryTime = shi.SHI_EstimatedDeliveryTime,
                IsLockedToResource = shi.IsLockedToResource,
                RequiredEquipment = _routeOptimizerHelper.ConvertToStringArray(shi.Delivery.GetRouteOptimizationOptionCodes())
            });
        }

        return list;
    }

    /// <summary>
    ///     Optimize position
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="shipments"></param>
    /// <param name="noPickupBeforeTime"></param>
    /// <param name="noDeliveryBeforeTime"></param>
    /// <param name="routingVehicle"></param>
    /// <param name="calculationDate"></param>
    /// <param name="setEstimatedPickupTimeToFirstDeliveryTimeMinusDrivingTime"></param>
    /// <param name="routingParams"></param>
    /// <param name="dontCompleteParameters"></param>
    /// <param name="SetInfoText"></param>
    /// <returns></returns>
    public Tuple<List<RouteOptimizerShipment>?, OptimizeShipmentsSingleVehicleResult?> Route(int OFF_Id,
        List<RouteOptimizerShipment> shipments, TimeSpan? noPickupBeforeTime, TimeSpan? noDeliveryBeforeTime,
        RouteOptimizerVehicle routingVehicle, DateTime calculationDate,
        bool setEstimatedPickupTimeToFirstDeliveryTimeMinusDrivingTime,
        RoutingParameters routingParams, bool dontCompleteParameters, Action<string> SetInfoText)
    {
        // Runs one optimization for one resource. It builds stops for shipments that still need a
        // pickup or a delivery, builds the vehicle, converts its hours and all windows to seconds
        // after calculationDate, calls the office's geo service and maps the routed stops back. It
        // returns null when the service returns null or anything throws. On an Exception status it
        // returns an empty list together with the result, so the caller still gets the status and
        // error details.
        try
        {
            // SetInfoText is called at each stage with a terminology key, so the caller can show
            // progress.
            SetInfoText(TerminologyProvider.GetTerminology("GIS_LBL_SetupBeforeOptimization"));

            // Shipments past their delivery status, or with invalid coordinates, are not sent.
            // CreateResultsFromGisProviderResult appends them afterwards with null indexes and
            // times.
            var shipmentsToRoute =
                GetGisProviderCoordinatesForCurrentlyActiveShipments(routingParams, shipments);

            // A null routingVehicle or resource yields an empty Vehicle instead of an exception.
            var vehicleToRouteTo = CreateGisProviderVehicle(routingParams, routingVehicle);

            // Fills RelativeOperatingHoursFrom and RelativeOperatingHoursTo from the vehicle's
            // absolute hours. It must run before the optimizer call, because the call uses the
            // same calculationDate as its zero point.
            ValidateVehicleOperatingHours(vehicleToRouteTo, calculationDate);

            // Rewrites the relative windows on each stop in place, applying the no-pickup-before
            // and no-delivery-before limits.
            ValidateAndCorrectTimeWindows(shipmentsToRoute, calculationDate, noPickupBeforeTime, noDeliveryBeforeTime,
                routingParams);

            SetInfoText(TerminologyProvider.GetTerminology("GIS_LBL_OptimizingShipments"));

            // A new list is passed, so the service cannot change this list, although the
            // ShipmentCoordinates objects themselves are shared.
            var result = _geoService.GetGeoServiceForOffice(OFF_Id).OptimizeShipments(
                new List<ShipmentCoordinates>(shipmentsToRoute), vehicleToRouteTo, routingParams, calculationDate,
                dontCompleteParameters);

            if (result == null)
            {
                SetInfoText(TerminologyProvider.GetTerminology("GIS_LBL_OptimizationReturnedNull"));
                return null;
            }

            // An Exception status skips the mapping. The tuple still carries the result so the
            // caller can log its error message.
            if (result.Status == ResultStatus.Exception)
            {
                SetInfoText(TerminologyProvider.GetTerminology("GIS_LBL_OptimizationReturnedException"));
                return new Tuple<List<RouteOptimizerShipment>?, OptimizeShipmentsSingleVehicleResult?>(new List<RouteOptimizerShipment>(), result);
            }

            // A Violation status still goes on to the mapping. Only the opening-interval violation
            // changes the info text.
            if (result.Status == ResultStatus.Violation)
            {
                if (result.Violations.Contains("TOUR_POINT_OPENING_INTERVAL"))
                {
                    SetInfoText(TerminologyProvider.GetTerminology("GIS_LBL_OptimizationReturnedViolation"));
                }
            }
            else if (result.Status == ResultStatus.Success)
            {
                SetInfoText(TerminologyProvider.GetTerminology("GIS_LBL_OptimizationReturned"));
            }

            // Results are relative to calculationDate, the same zero point used when the windows
            // were converted.
            var res = CreateResultsFromGisProviderResult(calculationDate, shipments, result?.RoutedShipments,
                setEstimatedPickupTimeToFirstDeliveryTimeMinusDrivingTime, routingParams.ReversePickuporder);

            return new Tuple<List<RouteOptimizerShipment>?, OptimizeShipmentsSingleVehicleResult?>(res, result);
        }
        catch (Exception ex)
        {
            _cyritiaLogger.LogError(ex, "");
            return null;
        }
    }

    /// <summary>
    ///     Optimize position
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="shipments"></param>
    /// <param name="noPickupBeforeTime"></param>
    /// <param name="noDeliveryBeforeTime"></param>
    /// <param name="calculationDate"></param>
    /// <param name="setEstimatedPickupTimeToFirstDeliveryTimeMinusDrivingTime"></param>
    /// <param name="routingParams"></param>
    /// <param name="dontCompleteParameters"></param>
    /// <param name="SetInfoText"></param>
    /// <returns></returns>
    public Tuple<List<RouteOptimizerShipment>?, List<Tuple<int, int>>, OptimizeShipmentsMultipleVehiclesResult?> RouteMultipleVehicles
        (int OFF_Id, List<RouteOptimizerShipment> shipments, MultiRoutingParameters routingParams, bool dontCompleteParameters,
            TimeSpan? noPickupBeforeTime, TimeSpan? noDeliveryBeforeTime,
            List<RouteOptimizerVehicle> vehicles, DateTime calculationDate,
            bool setEstimatedPickupTimeToFirstDeliveryTimeMinusDrivingTime, Action<string> SetInfoText)
    {
        // Multi-vehicle variant. The new shipments are corrected first. Then each vehicle is built
        // with its already assigned shipments and hours, and the vehicles' hours are converted.
        // Unlike Route, there is no Exception-status branch: any non-null result is mapped. The
        // second tuple item pairs each routed vehicle id with its DriveTimeFromStartingLocation.
        // Exceptions are logged, shown in the info text with their message, and give null.
        try
        {
            SetInfoText(TerminologyProvider.GetTerminology("GIS_LBL_SetupBeforeOptimization"));

            var shipmentsToRoute =
                GetGisProviderCoordinatesForCurrentlyActiveShipments(routingParams, shipments);

            ValidateAndCorrectTimeWindows(shipmentsToRoute, calculationDate, noPickupBeforeTime, noDeliveryBeforeTime,
                routingParams);

            // Each vehicle's assigned shipments have their windows converted inside
            // GetGisProviderVehicles, without the no-pickup and no-delivery limits.
            var vehiclesToRouteTo = GetGisProviderVehicles(routingParams, vehicles, calculationDate);

            // Operates in place. The returned list is the same instance that was passed in.
            vehiclesToRouteTo = ValidateAndCorrectTimeWindowsForVehicles(vehiclesToRouteTo, calculationDate);

            SetInfoText(TerminologyProvider.GetTerminology("GIS_LBL_OptimizingMultipleVehicles"));

            var result = _geoService.GetGeoServiceForOffice(OFF_Id).OptimizeShipmentsMultipleVehicles(
                new List<ShipmentCoordinates>(shipmentsToRoute), new List<Vehicle>(vehiclesToRouteTo), routingParams,
                calculationDate, dontCompleteParameters);

            if (result == null)
            {
                SetInfoText(TerminologyProvider.GetTerminology("GIS_LBL_OptimizationReturnedNull"));
                return null;
            }

            SetInfoText(TerminologyProvider.GetTerminology("GIS_LBL_OptimizationReturned"));

            //GetLatestETAs
            var routedVehicles = new List<Tuple<int, int>>();
            // A null RoutedVehicles list is treated as empty.
            foreach (var vhc in result.RoutedVehicles ?? [])
            {
                routedVehicles.Add(Tuple.Create(vhc.Id, vhc.DriveTimeFromStartingLocation));
            }

            // Each result entry carries the ResourceId chosen by the optimizer. The sort-order
            // fix-up in CreateResultsFromGisProviderResult relies on it to handle each vehicle
            // separately.
            var res = CreateResultsFromGisProviderResult(calculationDate, shipments, result.RoutedShipments,
                setEstimatedPickupTimeToFirstDeliveryTimeMinusDrivingTime, routingParams.ReversePickuporder);

            return Tuple.Create(res, routedVehicles, result);
        }
        catch (Exception ex)
        {
            _cyritiaLogger.LogError(ex, "");
            SetInfoText(TerminologyProvider.GetTerminology("GIS_LBL_OptimizationException") + ": " + ex.Message);
            return null;
        }
    }

    /// <summary>
    /// Turns an optimizer offset into an absolute time: start plus interval plus extraSeconds. A
    /// null interval means the stop has no value and gives null. A null extraSeconds counts as 0.
    /// </summary>
    private static DateTime? CombineTimes(DateTime startTime, TimeSpan? timeInterval, int? extraSeconds)
    {
        if (timeInterval == null) return null;

        return startTime.Add(timeInterval.Value).AddSeconds(extraSeconds ?? 0);
    }
    /// <summary>
    /// Overload for an interval in seconds. Example: start 08:00, interval 5400 and extra 300 give
    /// 09:35. A negative extra steps back from the arrival, for example to the moment driving
    /// began.
    /// </summary>
    private static DateTime? CombineTimes(DateTime startTime, int? timeInterval, int? extraSeconds)
    {
        if (timeInterval == null) return null;

        return startTime.AddSeconds(timeInterval.Value).AddSeconds(extraSeconds ?? 0);
    }
    /// <summary>
    /// Rewrites the estimated pickup time of the leading pickups that share one location. Each gets
    /// the estimated time of the first delivery minus that delivery's driving seconds. Pickups and
    /// deliveries are merged into one list and sorted by their index, with missing indexes placed
    /// last.
    /// </summary>
    private static void SetEstimatedPickupTimeToFirstDeliveryTimeMinusDrivingTime(List<RouteOptimizerShipment> data)
    {
        //Sort
        //First pickup, then deliveries.
        var list = new List<Tuple<bool, int, RouteOptimizerShipment>>(); // Liste um Pickups und Auslieferungen zu sortieren

        foreach (var r in data) // gehen alle Sendungen durch um List zu erstellen
        {
            // Shipments already picked up add only a delivery entry. They cannot be moved by this
            // method, but their delivery can be the reference.
            if (!r.IsPickedUp)
                list.Add(new Tuple<bool, int, RouteOptimizerShipment>(false,
                    r.AddressIndexFrom ?? int.MaxValue, r)); // erstellen Tuple für Pickup

            list.Add(new Tuple<bool, int, RouteOptimizerShipment>(true, r.AddressIndexTo ?? int.MaxValue,
                r)); // erstellen Tuple für Delivery
        }

        //Sorting the Tuple by AddressIndex
        list.Sort(delegate (Tuple<bool, int, RouteOptimizerShipment> a, Tuple<bool, int, RouteOptimizerShipment> b)
        { return a.Item2.CompareTo(b.Item2); });

        // Stay null until the first pickup is seen, so the location check below passes for that
        // first pickup.
        decimal? latitude = null;
        decimal? longitude = null;
        var pickups = new List<RouteOptimizerShipment>();

        foreach (var l in list) // gehen die sortierte Liste(mit Unterstuetzt von Tuple) durch
        {
            if (!l.Item1) // geht die Pickups durch 
            {
                // latitude and longitude hold the first pickup's location; a pickup elsewhere
                // before the first delivery stops without change.
                if ((latitude != null && latitude != l.Item3.LatitudeFrom) ||
                    (longitude != null && longitude != l.Item3.LongitudeFrom))
                    return; // wenn pickup im bestimmten bereich ist, dann wird pickup der Liste "pickups[]" übergegeben

                latitude = l.Item3.LatitudeFrom;
                longitude = l.Item3.LongitudeFrom;
                pickups.Add(l.Item3);
            }
            else // geht die Delivery von der sortierte Liste durch
            {
                // A delivery that comes before any pickup ends the method with nothing changed.
                if (pickups.Count == 0) return; //Keine Abholung

                // Example: first delivery estimated at 10:30 with 900 driving seconds gives 10:15
                // for every collected pickup. A null delivery estimate sets them all to null.
                foreach (var item in pickups)
                {
                    // Berechnung : (EstimatedDelieveryTime - DrivingTimeToDeliverySeconds = EstimatedPickupTime)
                    item.EstimatedPickupTime =
                        l.Item3.EstimatedDeliveryTime?.Subtract(new TimeSpan(0, 0,
                            l.Item3.DrivingTimeToDeliverySeconds));
                }

                // Only the first delivery is used. Later pickups and deliveries keep the
                // optimizer's times.
                return;
            }
        }
    }

    /// <summary>
    ///     Creates results.
    /// </summary>
    public List<RouteOptimizerShipment> CreateResultsFromGisProviderResult(DateTime startTime,
        List<RouteOptimizerShipment> shipments,
        List<ShipmentCoordinates>? data, bool setEstimatedPickupTimeToFirstDeliveryTimeMinusDrivingTime, bool reversePickuporder)
    {
        // Maps routed stops back to shipments by id. Each input shipment is used once, because it
        // is removed from ShiById on its first match. A repeated id, or an id not among the
        // inputs, is skipped. What remains afterwards was not routed and is appended with null
        // indexes and times. This happens after the sort-order fix-up, so those entries take no
        // part in it.
        var res = new List<RouteOptimizerShipment>();
        var ShiById = new Dictionary<int, ShipmentViewModel>();
        foreach (var rShi in shipments)
        {
            // Wrappers without a Shipment are ignored. A later wrapper with the same SHI_Id
            // replaces the earlier one.
            if (rShi.Shipment != null)
                ShiById[rShi.Shipment.SHI_Id] = rShi.Shipment;
        }

        foreach (var detail in data ?? [])
        {
            if (!ShiById.ContainsKey(detail.Id))
                continue;

            var shi = ShiById[detail.Id];
            ShiById.Remove(detail.Id);

            // A picked-up shipment has only a delivery stop, so its pickup fields stay unset. Here
            // TotalDelayInSeconds comes from the delivery stop, while the other branch takes it
            // from the pickup stop.
            if (detail.IsPickedUp)
            {
                res.Add(new RouteOptimizerShipment
                {
                    IsPickedUp = true,
                    Shipment = shi,
                    AddressIndexTo = detail.To.SortOrder,
                    EstimatedDeliveryTime = CombineTimes(startTime, detail.To.RelativeEstimatedArrivalTime, detail.To.WaitingTime),
                    AdjustedEarliestDeliveryTime = CombineTimes(startTime, detail.To.RelativeEarliestTime, null),
                    AdjustedLatestDeliveryTime = CombineTimes(startTime, detail.To.RelativeLatestTime, null),
                    ResourceId = detail.ResourceId,
                    DrivingTimeToDelivery =
                        CombineTimes(startTime, detail.To.RelativeEstimatedArrivalTime, -(detail.To.DrivingTime + detail.To.WaitingTime)),
                    DrivingTimeToDeliverySeconds = detail.To.DrivingTime,
                    TotalDrivingTime = detail.To.DrivingTime + (detail.From?.DrivingTime ?? 0),
                    DrivingDistanceDelivery = (int)(detail.To?.DrivingDistance?.Total ?? 0),
                    TotalDelayInSeconds = detail.To.Delay
                });
            }
            else
            {
                // Both stops are routed. Estimated times include waiting time. The DrivingTimeTo
                // values are the moment driving toward the stop began. Example: start 08:00,
                // arrival offset 3600, driving 1200 and waiting 300 give an estimate of 09:05 and
                // a driving start of 08:35.
                res.Add(new RouteOptimizerShipment
                {
                    Shipment = shi,
                    AddressIndexFrom = detail.From.SortOrder,
                    AddressIndexTo = detail.To.SortOrder,
                    EstimatedPickupTime = CombineTimes(startTime, detail.From.RelativeEstimatedArrivalTime, detail.From.WaitingTime),
                    EstimatedDeliveryTime = CombineTimes(startTime, detail.To.RelativeEstimatedArrivalTime, detail.To.WaitingTime),
                    AdjustedEarliestPickupTime = CombineTimes(startTime, detail.From.RelativeEarliestTime, null),
                    AdjustedLatestPickupTime = CombineTimes(startTime, detail.From.RelativeLatestTime, null),
                    AdjustedEarliestDeliveryTime = CombineTimes(startTime, detail.To.RelativeEarliestTime, null),
                    AdjustedLatestDeliveryTime = CombineTimes(startTime, detail.To.RelativeLatestTime, null),
                    ResourceId = detail.ResourceId,
                    DrivingTimeToPickup = CombineTimes(startTime, detail.From.RelativeEstimatedArrivalTime, -(detail.From.DrivingTime + detail.From.WaitingTime)),
                    DrivingTimeToDelivery = CombineTimes(startTime, detail.To.RelativeEstimatedArrivalTime, -(detail.To.DrivingTime + detail.To.WaitingTime)),

                    LongitudeFrom = detail.From.Longitude, //for rendering pickup only
                    LatitudeFrom = detail.From.Latitude, //for rendering pickup only
                    DrivingTimeToDeliverySeconds = detail.To.DrivingTime,
                    TotalDrivingTime = detail.To.DrivingTime + (detail.From?.DrivingTime ?? 0),
                    DrivingDistancePickup = (int)(detail.From?.DrivingDistance?.Total ?? 0),
                    DrivingDistanceDelivery = (int)(detail.To.DrivingDistance?.Total ?? 0),
                    TotalDelayInSeconds = detail.From.Delay
                });
            }
        }

        // Runs before the sort-order fix-up and sees only the routed entries.
        if (setEstimatedPickupTimeToFirstDeliveryTimeMinusDrivingTime)
            SetEstimatedPickupTimeToFirstDeliveryTimeMinusDrivingTime(res);

        // Groups by ResourceId, so in a multi-vehicle run each vehicle's pickups are reordered on
        // their own.
        MatchPickupAndDeliverySortOrder(res, reversePickuporder);

        // These are the input shipments the optimizer did not return, for example ones left out
        // for status or coordinates.
        foreach (var shi in ShiById.Values)
        {
            res.Add(new RouteOptimizerShipment
            {
                Shipment = shi, AddressIndexFrom = null, AddressIndexTo = null, EstimatedPickupTime = null,
                EstimatedDeliveryTime = null
            });
        }

        return res;
    }

    private void MatchPickupAndDeliverySortOrder(List<RouteOptimizerShipment> res, bool reversePickuporder)
    {
        // Entries without an optimizer-assigned resource all share one group.
        foreach (var resByVehicle in res.GroupBy(r => r.ResourceId))
        {
            MatchForSingleVehicle(resByVehicle.ToList(), reversePickuporder);
        }
    }

    /// <summary>
    /// Sorts the entries by pickup index, with missing indexes last, and walks them. Consecutive
    /// not-yet-picked-up entries whose pickup positions the helper reports as equal form a run, and
    /// each finished run goes to FixIndexes with reversePickuporder. When called through
    /// MatchPickupAndDeliverySortOrder, the sort only reorders a copy of the group. Changes to the
    /// entries themselves are still seen by the caller.
    /// </summary>
    public void MatchForSingleVehicle(List<RouteOptimizerShipment> res, bool reversePickuporder)
    {
        var pickupsForPosition = new List<RouteOptimizerShipment>();

        //sort pickups to beginning (pickups before deliveries for same address!) 
        res.Sort((RouteOptimizerShipment x, RouteOptimizerShipment y) => (x.AddressIndexFrom ?? int.MaxValue).CompareTo((y.AddressIndexFrom ?? int.MaxValue)));
        foreach (var r in res)
        {
            // Picked-up entries have no pickup stop. They neither join a run nor end one.
            if (r.IsPickedUp) continue;

            // The first entry of a run is the reference that each later entry is compared with.
            if (pickupsForPosition.Count == 0 || _routeOptimizerHelper.ArePickupPositionsEqual(r, pickupsForPosition[0]))
            {
                pickupsForPosition.Add(r);
            }
            else
            {
                // A different position closes the current run: it is fixed, then a new run starts
                // with this entry.
                _routeOptimizerHelper.FixIndexes(pickupsForPosition, reversePickuporder);

                pickupsForPosition.Clear();
                pickupsForPosition.Add(r);
            }
        }

        // The last run is never closed inside the loop, so it is fixed here.
        if (pickupsForPosition.Count > 0)
        {
            _routeOptimizerHelper.FixIndexes(pickupsForPosition, reversePickuporder);
        }
    }

    /// <summary>
    /// Sends every entry's indexes and estimated times to UpdateAddressIndicies in one batch. All
    /// items carry the same log time and flags. Unrouted entries send null indexes and times.
    /// Returns true whenever the action call returns without throwing.
    /// </summary>
    public bool Save(List<RouteOptimizerShipment> routedShipments, bool automatic, bool reorderAllowed)
    {
        var uploadList = new List<AddressIndiciesParameters>();
        var logTime = Time.Now;

        // Save all shipments of current optimization
        foreach (var r in routedShipments)
        {
            uploadList.Add(new AddressIndiciesParameters
            {
                OFF_Id = r.Shipment.OFF_Id,
                SHI_Id = r.Shipment.SHI_Id,
                SHI_AddressIndexFrom = r.AddressIndexFrom,
                SHI_AddressIndexTo = r.AddressIndexTo,
                SHI_EstimatedPickupTime = r.EstimatedPickupTime,
                SHI_EstimatedDeliveryTime = r.EstimatedDeliveryTime,
                Description = string.Empty,
                LogTime = logTime,
                Automatic = automatic,
                ReorderAllowed = reorderAllowed
            });
        }

        _shipmentAction.UpdateAddressIndicies(uploadList);
        return true;
    }

    /// <summary>
    /// Same batch pattern for suggestions. The vehicle office and id come from the entry, the
    /// employee suggestion is always 0, and the *_Suggestion fields are sent instead of the routed
    /// values.
    /// </summary>
    public bool SaveResourceSuggestions(List<RouteOptimizerShipment> routedShipments)
    {
        var uploadList = new List<ResourceSuggestionParameters>();

        foreach (var r in routedShipments)
        {
            uploadList.Add(new ResourceSuggestionParameters()
            {
                OFF_Id = r.Shipment.OFF_Id,
                SHI_Id = r.Shipment.SHI_Id,
                SHI_OFF_Id_Resource_Suggestion = r.ResourceOFF_Id,
                SHI_VHC_Id_Suggestion = r.ResourceId,
                SHI_EMP_Id_Suggestion = 0, 
                SHI_AddressIndexFrom_Suggestion = r.AddressIndexFrom_Suggestion,
                SHI_AddressIndexTo_Suggestion = r.AddressIndexTo_Suggestion,
                SHI_EstimatedPickupTime_Suggestion = r.EstimatedPickupTime_Suggestion,
                SHI_EstimatedDeliveryTime_Suggestion = r.EstimatedDeliveryTime_Suggestion
            });
        }

        _shipmentAction.SetResourceSuggestion(uploadList);
        return true;
    }

    /// <summary>
    /// Stores the stay time on the vehicle, the employee or both. Each is updated only when the
    /// office id and that resource's id are non-zero. A global cache refresh is triggered for each
    /// resource that was updated.
    /// </summary>
    public void SaveStayTimeForResource(int OFF_Id, int VHC_Id, int EMP_Id, int stayTimeInSeconds)
    {
        if ((OFF_Id != 0) && (VHC_Id != 0))
        {
            _vehicleAction.SetStayTime(OFF_Id, VHC_Id, stayTimeInSeconds);
            _cache.Vehicles.TriggerGlobalCacheRefresh(OFF_Id, VHC_Id, 0);
        }

        if ((OFF_Id != 0) && (EMP_Id != 0))
        {
            _driverAction.SetStayTime(OFF_Id, EMP_Id, stayTimeInSeconds);
            _cache.Employees.TriggerGlobalCacheRefresh(OFF_Id, EMP_Id, 0);
        }
    }

    #endregion

    /// <summary>
    /// Builds the optimizer vehicle for Route. Capacities are set only when the resource is a
    /// VehicleViewModel and IsVehicleDevice is set, so an employee resource gets none. This path
    /// sets no AlreadyAssignedShipments or VehicleCategory, unlike GetGisProviderVehicles.
    /// </summary>
    private Vehicle CreateGisProviderVehicle(RoutingParameters routingParams,
        RouteOptimizerVehicle routingVehicle)
    {
        var rs = routingVehicle?.Resource;
        if (rs == null)
        {
            // A missing vehicle or resource gives a Vehicle with only default values.
            return new Vehicle();
        }

        var vhc = rs as VehicleViewModel;
        var res = new Vehicle
        {
            Id = routingVehicle.ResourceId,
            CurrentLocation = _routeOptimizerHelper.GetVehicleLocation(routingVehicle.Resource).Location,
            ForcedStartLocation = routingVehicle.ForcedStartLocation,
            ForcedStopLocation = routingVehicle.ForcedStopLocation,
            OperatingHoursFrom =
                (routingVehicle.OperatingHoursFrom == null ? null : routingVehicle.OperatingHoursFrom),
            OperatingHoursTo = (routingVehicle.OperatingHoursTo == null ? null : routingVehicle.OperatingHoursTo),
            InfiniteOperatingHours = routingVehicle.InfiniteOperatingHours,
            DrivingFactor = GetDrivingTimeFactor(routingVehicle),
            ServiceTimeFactor = GetServiceTimeFactor(routingVehicle),
            Capacities = GetVehicleCapacities(routingParams, vhc),
            Equipment = _routeOptimizerHelper.GetEquipment(routingParams, routingVehicle),
            VehicleDimensions = GetVehicleDimensions(routingVehicle)
        };

        return res;
    }

    /// <summary>
    /// Only vehicle resources have dimensions, read from their vehicle type in the cache. Any other
    /// resource gives null.
    /// </summary>
    private VehicleDimensions? GetVehicleDimensions(RouteOptimizerVehicle routingVehicle)
    {
        if (routingVehicle.Resource is VehicleViewModel vhc)
        {
            var modelVehicleType = _cache.VehicleTypes.GetSingle(vhc.OFF_Id, vhc.VHT_Id!.Value);

            var dimensions = new VehicleDimensions
            {
                EmissionClass = modelVehicleType.VHT_EMC_Id_Routing > 0
                    ? (EMC_EmissionClass)modelVehicleType.VHT_EMC_Id_Routing
                    : null,
                Co2EmissionClassEU = modelVehicleType.VHT_RoutingCo2EmissionClassEU > 0
                    ? Math.Clamp(modelVehicleType.VHT_RoutingCo2EmissionClassEU, 0, 5)
                    : null,
                TotalWeight = modelVehicleType.VHT_RoutingTotalWeight,
                AxleWeight = modelVehicleType.VHT_RoutingAxleWeight,
                NumberOfAxles = modelVehicleType.VHT_RoutingNumberOfAxles,
                Height = modelVehicleType.VHT_RoutingHeight,
                Length = modelVehicleType.VHT_RoutingLength,
                Width = modelVehicleType.VHT_RoutingWidth,
                CylinderCapacity = modelVehicleType.VHT_RoutingCylinderCapacity,
                HeightAboveFrontAxle = modelVehicleType.VHT_RoutingHeightAboveFrontAxle,
                ParticleFilterInstalled = modelVehicleType.VHT_RoutingParticleFilterInstalled,
                VehicleProfile = modelVehicleType.VHT_RoutingVehicleProfile
            };

            return dimensions;
        }

        return null;
    }

    /// <summary>
    /// Builds optimizer vehicles for the multi-vehicle run. Each carries its already assigned
    /// shipments, which stay empty unless LoadActiveShipmentsForSelectedVehicles is set. Capacities
    /// are computed for every resource here, with no IsVehicleDevice check, and a vehicle category
    /// is added.
    /// </summary>
    private List<Vehicle> GetGisProviderVehicles(MultiRoutingParameters routingParams, List<RouteOptimizerVehicle> vehicles, DateTime calculationDate)
    {
        var result = new List<Vehicle>();

        foreach (var v in vehicles)
        {
            // ShipmentsClone is the resource's own shipment list. Its entries are converted with
            // no pickup or delivery limits.
            var assignedShipments = CreateAssignedShipments(routingParams, v.Resource.ShipmentsClone);
            ValidateAndCorrectTimeWindows(assignedShipments, calculationDate, null, null, routingParams);

            result.Add(new Vehicle
            {
                Id = v.ResourceId,
                CurrentLocation = _routeOptimizerHelper.GetVehicleLocation(v.Resource).Location,
                ForcedStartLocation = v.ForcedStartLocation,
                ForcedStopLocation = v.ForcedStopLocation,
                OperatingHoursFrom = v.OperatingHoursFrom,
                OperatingHoursTo = v.OperatingHoursTo,
                InfiniteOperatingHours = v.InfiniteOperatingHours,
                AlreadyAssignedShipments = assignedShipments,
                DrivingFactor = GetDrivingTimeFactor(v),
                ServiceTimeFactor = GetServiceTimeFactor(v),
                Capacities = GetVehicleCapacities(routingParams, v.Resource.OFF_Id, v.ResourceId, v.Resource.VHT_Id.GetValueOrDefault(0)),
                VehicleCategory = GetVehicleCategory(v.Resource),
                Equipment = _routeOptimizerHelper.GetEquipment(routingParams, v),
                VehicleDimensions = GetVehicleDimensions(v)
            });
        }

        foreach (var vhc in result)
        {
            // A null location counts as invalid through GetValueOrDefault. Such vehicles get the
            // fixed placeholder coordinate below.
            if (!vhc.CurrentLocation.GetValueOrDefault().IsValidPosition)
            {
                // When no vehicle position is available then set dummy because waiting times not calculated otherwise
                vhc.CurrentLocation = new SimpleCoordinate(59.294511M, 18.079664M);
            }
        }

        return result; 
    }

    /// <summary>
    /// Gives null for a non-vehicle resource, or when the routing parameters are not set for a
    /// vehicle device.
    /// </summary>
    private int[]? GetVehicleCapacities(RoutingParameters routingParams, VehicleViewModel? vhc)
    {
        if (vhc == null || !routingParams.IsVehicleDevice) return null;
        return GetVehicleCapacities(routingParams, vhc.OFF_Id, vhc.VHC_Id, vhc.VHT_Id.GetValueOrDefault());
    }

    /// <summary>
    /// Each capacity takes the vehicle's own value and falls back to its vehicle type's value. A
    /// value unset in both becomes int.MaxValue through fallbackValue. The order of the array
    /// matches GetShipmentQuantities position by position.
    /// </summary>
    private int[]? GetVehicleCapacities(RoutingParameters routingParams, int OFF_Id, int VHC_Id, int VHT_Id)
    {
        var vhc = _cache.Vehicles.GetSingle(OFF_Id, VHC_Id);
        var vht = _cache.VehicleTypes.GetSingle(OFF_Id, VHT_Id);

        var weight = vhc.VHC_Weight ?? vht?.VHT_Weight;
        var area = vhc.VHC_Area ?? vht?.VHT_Area;
        var volume = vhc.VHC_Volume ?? vht?.VHT_Volume;
        var loadMeter = vhc.VHC_LoadMeter ?? vht?.VHT_LoadMeter;
        var extraDim1 = vhc.VHC_ExtraDimension1 ?? vht?.VHT_ExtraDimension1;
        var extraDim2 = vhc.VHC_ExtraDimension2 ?? vht?.VHT_ExtraDimension2;
        var extraDim3 = vhc.VHC_ExtraDimension3 ?? vht?.VHT_ExtraDimension3;
        var extraDim4 = vhc.VHC_ExtraDimension4 ?? vht?.VHT_ExtraDimension4;
        var extraDim5 = vhc.VHC_ExtraDimension5 ?? vht?.VHT_ExtraDimension5;

        return GetAdjustedQuantitites(routingParams, weight, area, volume, loadMeter, extraDim1, extraDim2, extraDim3,
            extraDim4, extraDim5, null, int.MaxValue);
    }

    /// <summary>
    /// Builds the shipment's demand from the delivery's calculated measures, with the shipment
    /// income as its price. Missing measures become 0. Exceptions are logged and give null, which
    /// sends no quantities for that shipment.
    /// </summary>
    private int[]? GetShipmentQuantities(RoutingParameters routingParams, RouteOptimizerShipment shiWrapper)
    {
        try
        {
            var shi = shiWrapper.Shipment;
            var delivery = shi.Delivery;

            var weight = delivery.DEL_CalculatedWeight;
            var area = delivery.DEL_CalculatedArea;
            var volume = delivery.DEL_CalculatedVolume;
            var loadMeter = delivery.DEL_CalculatedLoadMeter;
            var extraDim1 = delivery.DEL_CalculatedExtraDimension1;
            var extraDim2 = delivery.DEL_CalculatedExtraDimension2;
            var extraDim3 = delivery.DEL_CalculatedExtraDimension3;
            var extraDim4 = delivery.DEL_CalculatedExtraDimension4;
            var extraDim5 = delivery.DEL_CalculatedExtraDimension5;

            return GetAdjustedQuantitites(routingParams, weight, area, volume, loadMeter, extraDim1, extraDim2,
                extraDim3, extraDim4, extraDim5, shi.SHI_Income, Decimal.Zero);
        }
        catch (Exception ex)
        {
            _cyritiaLogger.LogError(ex, "");
            return null;
        }
    }

    /// <summary>
    /// Scales each measure by 100 and truncates it to int, keeping two decimals: 12.345 becomes
    /// 1234. A null measure takes fallbackValue without scaling. Only the measures enabled in
    /// routingParams are emitted, always in the order weight, area, volume, load meter, extra 1 to
    /// 5, then price. Returns null when none is enabled.
    /// </summary>
    private static int[]? GetAdjustedQuantitites(RoutingParameters routingParams, decimal? weight, decimal? area,
        decimal? volume, decimal? loadMeter, decimal? extraDimension1, decimal? extraDimension2, decimal? extraDimension3,
        decimal? extraDimension4, decimal? extraDimension5, decimal? shipmentPrice, decimal fallbackValue)
    {
        var mul = 100; // Mulitiplication to reduce info loss
        decimal? weight_fixed = weight == null ? fallbackValue : weight * mul;
        decimal? area_fixed = area == null ? fallbackValue : area * mul;
        decimal? volume_fixed = volume == null ? fallbackValue : volume * mul;
        decimal? loadMeter_fixed = loadMeter == null ? fallbackValue : loadMeter * mul;
        decimal? extraDimension1_fixed = extraDimension1 == null ? fallbackValue : extraDimension1 * mul;
        decimal? extraDimension2_fixed = extraDimension2 == null ? fallbackValue : extraDimension2 * mul;
        decimal? extraDimension3_fixed = extraDimension3 == null ? fallbackValue : extraDimension3 * mul;
        decimal? extraDimension4_fixed = extraDimension4 == null ? fallbackValue : extraDimension4 * mul;
        decimal? extraDimension5_fixed = extraDimension5 == null ? fallbackValue : extraDimension5 * mul;

        var dimensions = new List<int>();
        if (routingParams.UseWeightLimit)
            dimensions.Add((int)weight_fixed!); // Values cannot be null when dimension should be used
        if (routingParams.UseAreaLimit)
            dimensions.Add((int)area_fixed!);
        if (routingParams.UseVolumeLimit)
            dimensions.Add((int)volume_fixed!);
        if (routingParams.UseLoadMeterLimit)
            dimensions.Add((int)loadMeter_fixed!);
        if (routingParams.UseExtraDimension1Limit)
            dimensions.Add((int)extraDimension1_fixed!);
        if (routingParams.UseExtraDimension2Limit)
            dimensions.Add((int)extraDimension2_fixed!);
        if (routingParams.UseExtraDimension3Limit)
            dimensions.Add((int)extraDimension3_fixed!);
        if (routingParams.UseExtraDimension4Limit)
            dimensions.Add((int)extraDimension4_fixed!);
        if (routingParams.UseExtraDimension5Limit)
            dimensions.Add((int)extraDimension5_fixed!);
        // Price counts only when PriceLimit is positive, and it is not scaled. A null price falls
        // back to PriceLimit, which is what every vehicle gets, since vehicles pass a null price.
        if (routingParams.UsePriceLimit && (routingParams.PriceLimit ?? 0) > 0)
            dimensions.Add((int)(shipmentPrice ?? routingParams.PriceLimit ?? 0)!);

        // Null instead of an empty array means no capacity dimensions at all.
        if (dimensions.Count == 0) return null;

        return dimensions.ToArray();
    }

    /// <summary>
    /// Vehicles and employees each carry their own service time factor. Any other resource uses 1,
    /// which leaves times unscaled.
    /// </summary>
    private static decimal GetServiceTimeFactor(RouteOptimizerVehicle vhc)
    {
        if (vhc.Resource is VehicleViewModel v)
        {
            return v.VHC_ServiceTimeFactor;
        }

        if (vhc.Resource is EmployeeViewModel e)
        {
            return e.EMP_ServiceTimeFactor;
        }

        return 1; // Employee should not be subclass of vehicle
    }

    /// <summary>
    /// Same type dispatch as GetServiceTimeFactor, applied to driving time.
    /// </summary>
    private static decimal GetDrivingTimeFactor(RouteOptimizerVehicle vhc)
    {
        if (vhc.Resource is VehicleViewModel v)
        {
            return v.VHC_DrivingTimeFactor;
        }
        if (vhc.Resource is EmployeeViewModel e)
        {
            return e.EMP_DrivingTimeFactor;
        }

        return 1; // Employee should not be subclass of vehicle
    }

    /// <summary>
    /// True when the shipment's status order is strictly below the order of the pickup status
    /// defined by the delivery's service type in the cache. Without a pickup status the error is
    /// logged and false is returned, so callers fall through to their before-delivery check.
    /// </summary>
    public bool CurrentStatusIsBeforePickup(ShipmentViewModel shi)
    {
        //Require @CanBePickedUp(Shi) = 1
        var pst = _cache.ServiceTypes.GetSingle(shi.Delivery.OFF_Id, shi.Delivery.DEL_PST_Id);
        if (pst != null)
        {
            if ((pst.DeliveryLifeCycle?.STS_Id_Pickup ?? 0) == 0)
            {
                _cyritiaLogger.LogError(new Exception("SortShipmentsViewModel: No pickup status found"), "");
                return false;
            }
        }

        var sts = _cache.Statuses.GetSingle(shi.OFF_Id, shi.SHI_STS_Id);
        var s = _cache.Statuses.GetSingle(shi.OFF_Id, pst.DeliveryLifeCycle.STS_Id_Pickup!.Value);
        return sts.STS_Order < s.STS_Order;
    }

    /// <summary>
    /// The same comparison against the delivery status. A false result here, with before-pickup
    /// also false, keeps the shipment out of routing.
    /// </summary>
    public bool CurrentStatusIsBeforeDelivery(ShipmentViewModel shi)
    {
        //Require @CanBeDelivered(Shi) = 1
        var pst = _cache.ServiceTypes.GetSingle(shi.Delivery.OFF_Id, shi.Delivery.DEL_PST_Id);
        if (pst != null)
        {
            if ((pst.DeliveryLifeCycle?.STS_Id_Delivery ?? 0) == 0)
            {
                _cyritiaLogger.LogError(new Exception("SortShipmentsViewModel: No delivery status found"), "");
                return false;
            }
        }

        var sts = _cache.Statuses.GetSingle(shi.OFF_Id, shi.SHI_STS_Id);
        var s = _cache.Statuses.GetSingle(shi.OFF_Id, pst.DeliveryLifeCycle.STS_Id_Delivery!.Value);
        return sts.STS_Order < s.STS_Order;
    }
    /// <summary>
    /// Loads Shipments currently loaded on Vehicles
    /// Input-param for optimization
    /// </summary>
    private List<ShipmentCoordinates> GetGisProviderCoordinatesForCurrentlyActiveShipments(
        RoutingParameters routingParams, List<RouteOptimizerShipment> shipments)
    {
        // Puts each shipment into one of three cases. Before pickup, it needs valid coordinates at
        // both ends and goes in with both stops. At or past pickup but before delivery, it needs
        // only a valid destination and goes in as picked up. Anything else is left out.
        var res = new List<ShipmentCoordinates>();
        foreach (var rShi in shipments)
        {
            if (CurrentStatusIsBeforePickup(rShi.Shipment))
            {
                if (rShi.Shipment.AddressFromHaveValidLongitudeAndLatitude() &&
                    rShi.Shipment.AddressToHaveValidLongitudeAndLatitude())
                {
                    // Add to routing
                    res.Add(GetGisProviderCoordinatesForShipment(routingParams, rShi, rShi.Shipment.AddressFrom.Model, rShi.Shipment.AddressTo.Model, false));
                }
            }
            else if (CurrentStatusIsBeforeDelivery(rShi.Shipment) && rShi.Shipment.AddressToHaveValidLongitudeAndLatitude())
            {
                // Add to routing
                res.Add(GetGisProviderCoordinatesForShipment(routingParams, rShi, rShi.Shipment.AddressFrom.Model, rShi.Shipment.AddressTo.Model, true));
            }
        }

        return res;
    }

    /// <summary>
    /// Gives an empty list unless LoadActiveShipmentsForSelectedVehicles is set. Only shipments
    /// with a Vehicle are used. Each gets a temporary wrapper with that vehicle as its resource but
    /// no lock flag and no indexes. GetGisProviderCoordinatesForShipment therefore uses
    /// SHI_VHC_Id_Suggestion or 0 as its resource, and leaves the sort orders null.
    /// </summary>
    private List<ShipmentCoordinates> CreateAssignedShipments(MultiRoutingParameters routingParams, List<ShipmentViewModel> shipments)
    {
        var res = new List<ShipmentCoordinates>();
        if (!routingParams.LoadActiveShipmentsForSelectedVehicles)
        {
            return res;
        }

        foreach (var shiVM in shipments)
        {
            if (shiVM.Vehicle != null)
            {
                var rShi = new RouteOptimizerShipment
                {
                    Shipment = shiVM, ResourceId = shiVM.Vehicle.VHC_Id,
                    ResourceOFF_Id = shiVM.Vehicle.OFF_Id
                };

                if (CurrentStatusIsBeforePickup(shiVM))
                {
                    if (shiVM.AddressFromHaveValidLongitudeAndLatitude() &&
                        shiVM.AddressToHaveValidLongitudeAndLatitude())
                    {
                        // Add to routing
                        res.Add(GetGisProviderCoordinatesForShipment(routingParams, rShi, shiVM.AddressFrom.Model, shiVM.AddressTo.Model, false));
                    }
                }
                else if (CurrentStatusIsBeforeDelivery(shiVM) && shiVM.AddressToHaveValidLongitudeAndLatitude())
                {
                    // Add only to routing
                    res.Add(GetGisProviderCoordinatesForShipment(routingParams, rShi, shiVM.AddressFrom.Model, shiVM.AddressTo.Model, true));
                }
            }
        }

        return res;
    }

    /// <summary>
    /// Converts each vehicle's hours in place and returns the same list.
    /// </summary>
    public static List<Vehicle> ValidateAndCorrectTimeWindowsForVehicles(List<Vehicle> vehicles, DateTime calculationDate)
    {
        foreach (var vhc in vehicles)
        {
            ValidateVehicleOperatingHours(vhc, calculationDate);
        }
        return vehicles;
    }

    /// <summary>
    /// Converts absolute hours to seconds after calculationDate, clamped at 0. A missing bound
    /// counts as calculationDate itself. With both bounds null nothing is set.
    /// InfiniteOperatingHours sets the end to int.MaxValue. Example: calculation 07:00 with hours
    /// 06:00 to 18:00 gives 0 and 39600.
    /// </summary>
    private static void ValidateVehicleOperatingHours(Vehicle vhc, DateTime calculationDate)
    {
        if (vhc.OperatingHoursFrom == null && vhc.OperatingHoursTo == null) return;
        vhc.RelativeOperatingHoursFrom = (int)(vhc.OperatingHoursFrom.GetValueOrDefault(calculationDate) - calculationDate).TotalSeconds;
        vhc.RelativeOperatingHoursFrom = Math.Max(0, vhc.RelativeOperatingHoursFrom);

        if (vhc.InfiniteOperatingHours)
        {
            vhc.RelativeOperatingHoursTo = Int32.MaxValue;
        }
        else
        {
            vhc.RelativeOperatingHoursTo = (int)(vhc.OperatingHoursTo.GetValueOrDefault(calculationDate) - calculationDate).TotalSeconds;
            vhc.RelativeOperatingHoursTo = Math.Max(0, vhc.RelativeOperatingHoursTo);
        }
    }

    /// <summary>
    /// Writes the Relative earliest and latest times on each stop, as whole seconds after
    /// calculationDate. Optional moves pull earliest times on a later day back to the calculation
    /// day, and latest times on an earlier day forward to it, keeping the time of day. The
    /// directions are the reverse of those in GetValidatedTimesForETALog.
    /// </summary>
    public static void ValidateAndCorrectTimeWindows(List<ShipmentCoordinates> shipments, DateTime calculationDate, TimeSpan? noPickupBeforeTime, TimeSpan? noDeliveryBeforeTime, RoutingParameters routingParams)
    {
        foreach (var detail in shipments)
        {
            var pickupStartTime = detail.From?.EarliestTime;
            var deliveryStartTime = detail.To?.EarliestTime;

            // Modify pickup and delivery times if they are on the same day
            if (routingParams.MoveEarlyDatesThatAreTooEarlyToToday)
            {
                // Example: calculation day D 09:00 and earliest day D+1 08:00 gives D 08:00, which
                // is -3600 seconds and later clamps to 0.
                if (pickupStartTime != null && pickupStartTime.Value.Date > calculationDate.Date)
                {
                    pickupStartTime = calculationDate.Date + pickupStartTime.Value.TimeOfDay;
                }
                if (deliveryStartTime != null && deliveryStartTime.Value.Date > calculationDate.Date)
                {
                    deliveryStartTime = calculationDate.Date + deliveryStartTime.Value.TimeOfDay;
                }
            }

            var pickupEndTime = detail.From?.LatestTime;
            var deliveryEndTime = detail.To?.LatestTime;

            if (routingParams.MoveLatestDatesThatAreTooLateToToday)
            {
                if (pickupEndTime != null && pickupEndTime.Value.Date < calculationDate.Date)
                {
                    pickupEndTime = calculationDate.Date + pickupEndTime.Value.TimeOfDay;
                }
                if (deliveryEndTime != null && deliveryEndTime.Value.Date < calculationDate.Date)
                {
                    deliveryEndTime = calculationDate.Date + deliveryEndTime.Value.TimeOfDay;
                }
            }

            //max is probably just for empty dates (min) and omitted dates (max)
            if (pickupEndTime != null && pickupEndTime.Value.Hour == 0)
            {
                // Only an exact midnight is stretched to 23:59 of the same day. A time of 00:30 is
                // kept.
                if (pickupEndTime.Value.Minute == 0)
                {
                    pickupEndTime = pickupEndTime.Value.AddHours(23).AddMinutes(59); // in calculation it is end of day
                }
            }

            if (deliveryEndTime != null && deliveryEndTime.Value.Hour == 0)
            {
                if (deliveryEndTime.Value.Minute == 0)
                {
                    deliveryEndTime = deliveryEndTime.Value.AddHours(23).AddMinutes(59); // in calculation it is end of day
                }
            }

            // Calculate relative times in seconds
            double? pickupStartSecs = pickupStartTime?.Subtract(calculationDate).TotalSeconds;
            double? pickupEndSecs = pickupEndTime?.Subtract(calculationDate).TotalSeconds + routingParams.ExtraTimeForDeadlineInSeconds;

            double? deliveryStartSecs = deliveryStartTime?.Subtract(calculationDate).TotalSeconds;
            double? deliveryEndSecs = deliveryEndTime?.Subtract(calculationDate).TotalSeconds + routingParams.ExtraTimeForDeadlineInSeconds;

            double? forbiddenPickupBeforeTimeSecs;
            double? forbiddenDeliveryBeforeTimeSecs;

            // Determine if and to which degree pickup or delivery is forbidden
            if (noPickupBeforeTime != null)
            {
                // The limit applies to the stop's own earliest date plus the given time of day.
                // Example: earliest D 06:00 with no pickup before 08:00 gives D 08:00, and the
                // later of the two wins below. With no earliest time the limit is null and has no
                // effect.
                var earliestPickupOnPickupDate = detail.From?.EarliestTime?.Date.Add(noPickupBeforeTime ?? TimeSpan.Zero);
                forbiddenPickupBeforeTimeSecs = earliestPickupOnPickupDate?.Subtract(calculationDate).TotalSeconds;
            }
            else
            {
                forbiddenPickupBeforeTimeSecs = null;
            }

            if (noDeliveryBeforeTime != null)
            {
                var earliestDeliveryOnDeliveryDate = detail.To?.EarliestTime?.Date.Add(noDeliveryBeforeTime ?? TimeSpan.Zero);
                forbiddenDeliveryBeforeTimeSecs = earliestDeliveryOnDeliveryDate?.Subtract(calculationDate).TotalSeconds;
            }
            else
            {
                forbiddenDeliveryBeforeTimeSecs = null;
            }

            if (detail.IsPickedUp)
            {
                // A picked-up shipment gets a 0..0 pickup window.
                pickupStartSecs = 0;
                pickupEndSecs = 0;
            }
            else
            {
                // Use forbidden time if is later and limit value to avoid negativ times
                pickupStartSecs = Math.Max(0, Math.Max(pickupStartSecs ?? 0, forbiddenPickupBeforeTimeSecs ?? 0));
                // Only a deadline already passed (<= 0) is replaced, by
                // MinimumLatestDeadlineInSeconds. A future deadline shorter than that minimum is
                // kept, unlike in GetValidatedTimesForETALog, which raises it.
                if (pickupEndSecs <= 0)
                    pickupEndSecs = Math.Max(0, routingParams.MinimumLatestDeadlineInSeconds);
            }

            // Limit value to avoid negativ times
            deliveryStartSecs = Math.Max(0, Math.Max(deliveryStartSecs ?? 0, forbiddenDeliveryBeforeTimeSecs ?? 0));
            // One day instead of maxInt because of compatibility
            if (deliveryEndSecs <= 0)
                deliveryEndSecs = Math.Max(0, routingParams.MinimumLatestDeadlineInSeconds);

            // From may be missing, while To is always written. An earliest time after the latest
            // is lowered to it, so 5000..3000 becomes 3000..3000 and no window ends before it
            // starts.
            if (detail.From != null)
            {
                detail.From.RelativeEarliestTime = (int)Math.Ceiling(pickupStartSecs ?? 0);
                detail.From.RelativeLatestTime = (int)Math.Ceiling(pickupEndSecs ?? 0);
                if (detail.From.RelativeEarliestTime > detail.From.RelativeLatestTime)
                    detail.From.RelativeEarliestTime = detail.From.RelativeLatestTime;
            }

            detail.To.RelativeEarliestTime = (int)Math.Ceiling(deliveryStartSecs ?? 0);
            detail.To.RelativeLatestTime = (int)Math.Ceiling(deliveryEndSecs ?? 0);
            if (detail.To.RelativeEarliestTime > detail.To.RelativeLatestTime)
                detail.To.RelativeEarliestTime = detail.To.RelativeLatestTime;
        }
    }

    /// <summary>
    /// Reads the category list for the price vehicle type from the routing attribute cache, splits
    /// it on comma, colon, space or semicolon and adds one to each value. Example: "0;2" gives [1,
    /// 3]. A missing attribute gives an empty list. A piece that is not an integer is logged and
    /// also gives an empty list.
    /// </summary>
    public List<int> GetVehicleCategories(int OFF_Id, int PVT_Id)
    {
        try
        {
            var categories = _cache.RoutingAttributesCache.GetAttribute(CacheTypes.PriceVehicleType, OFF_Id, PVT_Id,
                "MapAndGuide.VehicleCategory");
            var categoryList = new List<int>();
            if (categories != null)
            {
                categoryList =
                    categories.Split(new[] { ',', ':', ' ', ';' }).Select(cat => Int32.Parse(cat)).ToList();
                categoryList =
                    categoryList.Select(cat => cat + 1).ToList(); //Add one so that car has 1 category instead of 0
            }

            return categoryList;
        }
        catch (Exception ex)
        {
            _cyritiaLogger.LogError(ex, "");
            return new List<int>();
        }
    }

    /// <summary>
    /// Takes the vehicle type's category and falls back to the office default when that is 0, then
    /// adds one. A category of 0 in both places gives 1.
    /// </summary>
    public int GetVehicleCategory(VehicleDriverResourceBaseViewModel routingVehicle)
    {
        var category = _cache.RoutingAttributesCache.GetIntAttribute(CacheTypes.VehicleType, routingVehicle.OFF_Id, routingVehicle.VHT_Id!.Value,
            "MapAndGuide.VehicleCategory");

        if (category == 0)
        {
            category = _cache.RoutingAttributesCache.GetIntOfficeAttribute(routingVehicle.OFF_Id,
                "MapAndGuide.DefaultVehicleCategory");
        }

        category = category + 1; //Add one so that car has 1 category instead of 0

        return category;
    }

    /// <summary>
    /// Builds the optimizer's view of one shipment: categories, quantities, equipment and two
    /// stops. Each stop carries absolute windows, the current sort index, trip section and
    /// calculated service times. A hub id other than 0 marks a stop as a terminal.
    /// ValidateAndCorrectTimeWindows must run afterwards to fill the relative times.
    /// </summary>
    public ShipmentCoordinates GetGisProviderCoordinatesForShipment(RoutingParameters routingParams,
        RouteOptimizerShipment shi, Address from, Address to, bool isPickedUp)
    {
        var VehicleCategories = GetVehicleCategories(shi.Shipment.Delivery.OFF_Id, shi.Shipment.Delivery.DEL_PVT_Id);

        var res = new ShipmentCoordinates
        {
            Id = shi.Shipment.SHI_Id,
            IsPickedUp = isPickedUp,
            VehicleCategories = VehicleCategories.ToArray(),
            Quantities = GetShipmentQuantities(routingParams, shi),
            RequiredVehicleEquipment = GetRequiredEquipment(routingParams, shi),
            From = new ShipmentCoordinate
            {
                Id = GetUniqueLocationId(from.ADR_Id, from.ADR_Latitude, from.ADR_Longitude),
                Latitude = from.ADR_Latitude,
                Longitude = from.ADR_Longitude,
                IsTerminal = (from.ADR_HUB_Id != 0),
                SortOrder = shi.AddressIndexFrom,
                TripSectionNumber = shi.TripSectionNumberFrom,
                Description = from.ADR_AddrLine1 + " " + from.ADR_City,
                EarliestTime = shi.Shipment.SHI_EarliestPickupDateTime,
                LatestTime = shi.Shipment.SHI_LatestPickupDateTime,
                CalculatedServiceTimeFirstStopInSeconds = from.ADR_CalculatedServiceTimeFirstStopSeconds,
                CalculatedServiceTimeAdditionalStopsInSeconds = from.ADR_CalculatedServiceTimeAdditionalStopSeconds
            },
            To = new ShipmentCoordinate
            {
                Id = GetUniqueLocationId(to.ADR_Id, to.ADR_Latitude, to.ADR_Longitude),
                Latitude = to.ADR_Latitude,
                Longitude = to.ADR_Longitude,
                IsTerminal = (to.ADR_HUB_Id != 0),
                SortOrder = shi.AddressIndexTo,
                TripSectionNumber = shi.TripSectionNumberTo,
                Description = to.ADR_AddrLine1 + " " + to.ADR_City,
                EarliestTime = shi.Shipment.SHI_EarliestDeliveryDateTime,
                LatestTime = shi.Shipment.SHI_LatestDeliveryDateTime,
                CalculatedServiceTimeFirstStopInSeconds = to.ADR_CalculatedServiceTimeFirstStopSeconds,
                CalculatedServiceTimeAdditionalStopsInSeconds = to.ADR_CalculatedServiceTimeAdditionalStopSeconds
            }
        };

        // A locked shipment with a resource is bound to that resource. Otherwise a stored vehicle
        // suggestion is passed unlocked, and failing both the resource is 0 and unlocked.
        if ((shi.ResourceId != 0) && (shi.IsLockedToResource))
        {
            res.ResourceId = shi.ResourceId; //has to be assigned to this vehicle 
            res.IsLocked = true;
        }
        else if (shi.Shipment.SHI_VHC_Id_Suggestion != 0)
        {
            res.ResourceId = shi.Shipment.SHI_VHC_Id_Suggestion; //suggest the shipment to be handled by this vehicle
            res.IsLocked = false;
        }
        else
        {
            res.ResourceId = 0;
            res.IsLocked = false;
        }

        return res;
    }

    /// <summary>
    /// Equipment is requested only when UseEquipment is on. The codes come from the wrapper's
    /// RequiredEquipment.
    /// </summary>
    private static string[]? GetRequiredEquipment(RoutingParameters routingParams, RouteOptimizerShipment shi)
    {
        if (routingParams.UseEquipment == false)
            return null;

        return shi.RequiredEquipment;
    }

    /// Required because GIS-Service cannot handle same id but different locations
    private int GetUniqueLocationId(int id, decimal? latitude, decimal? longitude)
    {
        // The first id seen at a position is kept for every later address there. Example: id 12 is
        // stored for a point, and id 40 at the same point then gets 12. An address with both
        // coordinates null is never stored and returns its own id.
        var latLong = $"{latitude ?? 0M}-{longitude ?? 0M}";
        if (!_addressLookup.ContainsKey(latLong) && latLong != zeroKey)
            _addressLookup[latLong] = id;
        if (!_addressLookup.TryGetValue(latLong, out var value))
            return id;

        return value;
    }
}

/*
 * Computes the driving distance, travel time and optionally the route shape and toll sections
 * between two addresses by sending one route request to a remote routing service. DistanceBetween
 * blocks on DistanceBetweenAsync, which fills missing coordinates through LocationProvider, builds
 * the request with ConvertToRouteRequest and its Create helpers, and posts it through SendRequest.
 * SendRequest wraps the reply in an APIResult. The reply becomes a CoordinatePair in kilometres
 * and minutes, and ParseTolls, GetWayPoints and GetArrivalTime turn the toll sections into Toll
 * entries. A service fault becomes a pair with a single "exception" toll entry, and any other
 * failure returns null.
 */
using System.Net.Http;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Cyritia.Main.GisProvider.Data;
using Cyritia.Main.GisProvider.Interfaces;
using Cyritia.Main.GisProvider.Provider.MapNGuide.API;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide
{

    [Model.ClassAccess(AOB_AccessObject.PLS_001_003_019_003_005_009_007)]

    public partial class DistanceProviderVersionTwo : XTour2Base, IDistanceProvider
    {

        /// <summary>
        /// Fixed capability flags: this provider can return map waypoints and requires coordinates
        /// rather than plain address text.
        /// </summary>
        public bool SupportsMapWaypoints => true;
        public bool NeedsCoordinate => true;
        /// <summary>
        /// Optional geocoder, assigned after construction; when it is null, DistanceBetweenAsync
        /// uses the address coordinates exactly as given.
        /// </summary>
        public ILocationProvider LocationProvider { get; set; }

        /// <summary>
        /// Configures the shared request sender from the routing attributes before any request is
        /// made. The URL and token are set before Init, and the timeout of 10 is set after it.
        /// </summary>
        public DistanceProviderVersionTwo(ICyritiaLogger cyritiaLogger, RoutingAttributes ra, IRequestSender _requestSender, string OFF_Guid) : base(cyritiaLogger)
        {
            RequestSender = _requestSender;
            RequestSender.SetCustomUrl(ra.GetValue("GeoService.Distance.Url"));
            RequestSender.SetCustomToken(ra.GetValue("GeoService.Distance.Token"));
            RequestSender.Init();
            RequestSender.SetTimeout(10);
            this.OFF_Guid = OFF_Guid;
        }

        /// <summary>
        /// Synchronous entry point. Task.Run moves the async work onto the thread pool, so its
        /// continuations do not need the caller's synchronization context, and GetResult blocks
        /// until the pair or null is ready.
        /// </summary>
        public CoordinatePair? DistanceBetween(Address addressFrom, Address addressTo, DistanceParameters parameters)
        {
            return Task.Run(() => DistanceBetweenAsync(addressFrom, addressTo, parameters)).GetAwaiter().GetResult();
        }

        private async Task<CoordinatePair?> DistanceBetweenAsync(Address addressFrom, Address addressTo, DistanceParameters parameters)
        {

            if (LocationProvider != null)
            {
                // Only coordinates that fail Valid() are geocoded. When geocoding finds nothing,
                // the null-conditional leaves the coordinate null, and the check below then stops
                // the request.
                if (!addressFrom.Coordinate.Valid())
                {
                    addressFrom.Coordinate = LocationProvider.GetCoordinateFromAddress(addressFrom, new LocationParameters() { DisableLocationCache = parameters.DisableLocationCache })?.Coordinate;
                }
                if (!addressTo.Coordinate.Valid())
                {
                    addressTo.Coordinate = LocationProvider.GetCoordinateFromAddress(addressTo, new LocationParameters() { DisableLocationCache = parameters.DisableLocationCache })?.Coordinate;
                }
            }

            // Only null coordinates are caught here. Without a LocationProvider, a non-null
            // coordinate that is not valid still goes on to the request.
            if (addressFrom.Coordinate == null || addressTo.Coordinate == null)
            {
                return null;
            }

            var routingRequest = ConvertToRouteRequest(addressFrom, addressTo, parameters);
            var httpContent = ConvertToHTTPContent(routingRequest);

            // The APIResult carries either a typed Result or a dynamic Exception. When the call
            // itself threw, both are null and the method ends with null.
            var response = await SendRequest<RouteResponse>(service: "XRoute", operation: "calculateRoute", param: httpContent);

            if (response.Result != null)
            {
                var result = response.Result;

                // Units are converted from metres and seconds. For example, Distance 12345 gives
                // Total 12.345 and TravelTime 3600 gives 60. Convert.ToInt32 rounds to the nearest
                // even number, so 150 s (2.5 min) becomes 2 and 90 s (1.5 min) becomes 2.
                var pair = new CoordinatePair(addressFrom.Coordinate, addressTo.Coordinate)
                {
                    Distance = new()
                    {
                        Total = Convert.ToDecimal(result.Distance / 1000d),
                        Time = Convert.ToInt32(result.TravelTime / 60d)
                    },
                    Time = Convert.ToInt32(result.TravelTime / 60d)
                };
                
                if (parameters.IncludeWayPointsInResult)
                {

                    // The pattern match leaves WayPoints and EncodedPolyline unset when the plain
                    // polyline is missing or of another type. Each point is swapped into latitude
                    // (Y), longitude (X) order.
                    if (result.Polyline.Plain is API.Polyline plainPolyline)
                    {
                        var coordinates = plainPolyline.polyline.ConvertAll(coord => new SimpleCoordinate((decimal)coord.Y, (decimal)coord.X));
                        pair.Distance.WayPoints = coordinates;
                        // The encoded polyline is built from the same coordinate list, so it and
                        // WayPoints always describe the same points.
                        pair.Distance.EncodedPolyline = Data.Polyline.Encode(coordinates);
                    }

                }

                // ParseTolls overwrites Distance.TollDistances, so it must run after the Distance
                // object above exists.
                if (parameters.TollCalculationEnabled)
                {
                    ParseTolls(result, pair, parameters);
                }
                
                return pair;

            }
            else if (response.Exception != null)
            {
                // A fault still yields a pair for the same endpoints, but with no distance or
                // time, only the error text under the "exception" key.
                CoordinatePair pair = new(addressFrom.Coordinate, addressTo.Coordinate);

                _cyritiaLogger.LogInformation("DistanceProviderVersionTwo - API Exception: " + response.Exception);

                // The fault object comes from JSON deserialized as dynamic, so member names such
                // as message and faultInfo are resolved at runtime.
                string toFindException = response.Exception.message;
                if (response.Exception.faultInfo != null)
                {
                    var faultType = response.Exception.faultInfo["$type"];
                    var faultValue = response.Exception.faultInfo.value;
                    var faultHint = response.Exception.faultInfo.hint;

                    // One specific invalid parameter, the combined-transport id on a waypoint, is
                    // raised as CombinedTransportIdInvalidException instead of being returned as
                    // text.
                    if (faultType == "InvalidValueFault")
                    {
                        var par = response.Exception.faultInfo.parameter;
                        if (par == "/routeRequest/waypoints/@combinedTransportId")
                        {
                            throw new CombinedTransportIdInvalidException();
                        }
                    }

                    // The message is built as type, message, value, hint. For example, type
                    // "InvalidValueFault", message "bad input", value 5 and hint "check" give
                    // "InvalidValueFault. bad input 5. (check)".
                    toFindException = string.Format("{0}. {1}", faultType, toFindException);
                    
                    if (faultValue != null)
                    {
                        toFindException += string.Format(" {0}.", faultValue.ToString());
                    }

                    if (faultHint != null)
                    {
                        toFindException += string.Format(" ({0})", faultHint.ToString());
                    }

                }

                pair.Distance = new()
                {
                    TollDistances = new() { { "exception", new Toll { Text= toFindException, TollType=Toll.TollTypes.NONE } } }
                };

                return pair;
            }

            return null;

        }

        /// <summary>
        /// Converts each toll section of the response into a Toll keyed by its display text,
        /// matching sections to events by index and looking up the system name by index.
        /// </summary>
        private void ParseTolls(RouteResponse? result, CoordinatePair pair, DistanceParameters parameters)
        {
            // The dictionary is replaced on every call. A response without toll sections leaves an
            // empty dictionary rather than null.
            pair.Distance.TollDistances = new Dictionary<string, Toll>();
            if (result?.Toll?.Sections == null || result.Toll?.Sections.Count == 0)
            {
                return;
            }

            List<string> list = new List<string>();
            for (int i = 0; i < result.Toll.Sections.Count; i++)
            {
                TollSection tollSection = result.Toll.Sections[i];
                // Events are matched to the section through SectionIndex. ToList evaluates at
                // once, so the loop variable captured by the lambda is read while it still holds
                // the current value.
                List<RouteEvent> connectedEvents = result.Events.Where((RouteEvent e) => e.SectionIndex == i).ToList();
                list.Add(tollSection.DisplayName);
                // Repeated display names get a running count so that the dictionary keys stay
                // distinct. Sections named A, B, A give "A", "B" and "A(2)". The count covers all
                // earlier sections, whatever their toll system.
                string text = ((list.Count((string n) => n.Equals(tollSection.DisplayName)) > 1) ? (tollSection.DisplayName + "(" + list.Count((string n) => n.Equals(tollSection.DisplayName)) + ")") : tollSection.DisplayName);
                Toll toll = new Toll
                {
                    Currency = tollSection.Cost.Currency,
                    Country = tollSection.Country,
                    Cost = (decimal)(tollSection.Cost.Amount ?? 0.0),
                    Distance = (decimal)((tollSection.OfficialDistance > 0.0) ? tollSection.OfficialDistance : tollSection.CalculatedDistance),
                    Text = text,
                    TollType = GetTollType(tollSection.TollRoadType)
                };
                // The cost is scaled by 100 and the distance divided by 1000. For example, an
                // amount of 12.34 becomes 1234, and 5000 becomes 5.
                toll.Cost *= 100m;
                toll.Distance /= 1000m;
                TollSystem tollSystem = result.Toll.Systems[tollSection.TollSystemIndex];
                // The system name is prefixed after the duplicate count is applied. "A(2)" in
                // system "S" becomes "[S] A(2)", and that final text is the dictionary key.
                toll.Text = toll.Text.Insert(0, "[" + tollSystem.Name + "] ");
                toll.WayPoints = GetWayPoints(result, tollSection, connectedEvents);
                toll.ArrivalTime = GetArrivalTime(result, tollSection, connectedEvents);
                pair.Distance.TollDistances[toll.Text] = toll;
            }
        }

        /// <summary>
        /// Returns the first StartsAt found for a section. When both node indices are 0 and the
        /// section has events, the events are searched in order. Otherwise, events are taken from
        /// nodes in the half-open range from start to end. When nothing is found, the result is
        /// null.
        /// </summary>
        private static DateTime? GetArrivalTime(RouteResponse result, TollSection tollSection, List<RouteEvent> connectedEvents)
        {
            int startNodeIndex = tollSection.StartNodeIndex;
            int endNodeIndex = tollSection.EndNodeIndex;
            if (startNodeIndex == 0 && endNodeIndex == 0 && connectedEvents.Count > 0)
            {
                foreach (RouteEvent connectedEvent in connectedEvents)
                {
                    if (connectedEvent.StartsAt.HasValue)
                    {
                        return connectedEvent.StartsAt.Value;
                    }
                }
                return null;
            }
            // The end index is exclusive. For example, start 3 and end 6 inspect nodes 3, 4 and 5,
            // and start equal to end inspects none.
            for (int i = startNodeIndex; i < endNodeIndex; i++)
            {
                Node node = result.Nodes[i];
                // A node with no event list is treated as having no events.
                foreach (int eventIndex in node.EventIndices ?? new List<int>())
                {
                    RouteEvent routeEvent = result.Events[eventIndex];
                    if (routeEvent.StartsAt.HasValue)
                    {
                        return routeEvent.StartsAt.Value;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Builds the section's waypoints in latitude, longitude order. With both indices 0 and
        /// some events, the waypoints come from event coordinates, and events without a coordinate
        /// are skipped. Otherwise they come from the nodes. Any exception is logged, and null is
        /// returned for that section only.
        /// </summary>
        private List<SimpleCoordinate> GetWayPoints(RouteResponse result, TollSection tollSection, List<RouteEvent> connectedEvents)
        {
            try
            {
                int startNodeIndex = tollSection.StartNodeIndex;
                int endNodeIndex = tollSection.EndNodeIndex;
                if (startNodeIndex == 0 && endNodeIndex == 0 && connectedEvents.Count > 0)
                {
                    List<SimpleCoordinate> list = new List<SimpleCoordinate>();
                    foreach (RouteEvent connectedEvent in connectedEvents)
                    {
                        if (connectedEvent.Coordinate != null)
                        {
                            list.Add(new SimpleCoordinate(connectedEvent.Coordinate.Y, connectedEvent.Coordinate.X));
                        }
                    }
                    return list;
                }
                return GetWaypointsFromNodes(result, startNodeIndex, endNodeIndex);
            }
            catch (Exception e)
            {
                _cyritiaLogger.LogError(e, "");
                return null;
            }
        }

        /// <summary>
        /// Collects one coordinate per node in the half-open range from startNodeIndex to
        /// endNodeIndex. An index beyond Nodes, or a node without a coordinate, throws. The
        /// exception is logged, and the method returns null instead of a partial list.
        /// </summary>
        private List<SimpleCoordinate> GetWaypointsFromNodes(RouteResponse result, int startNodeIndex, int endNodeIndex)
        {
            try
            {
                List<SimpleCoordinate> list = new List<SimpleCoordinate>();
                for (int i = startNodeIndex; i < endNodeIndex; i++)
                {
                    Node node = result.Nodes[i];
                    double? x = node.Coordinate.X;
                    double? y = node.Coordinate.Y;
                    list.Add(new SimpleCoordinate(y, x));
                }
                return list;
            }
            catch (Exception e)
            {
                _cyritiaLogger.LogError(e, "");
                return null;
            }
        }

        /// <summary>
        /// Maps the service's road-type enum onto the internal toll categories. Any value not
        /// listed, including ones added later, maps to NONE.
        /// </summary>
        private static Toll.TollTypes GetTollType(TollRoadType tollRoadType)
        {
            return tollRoadType switch
            {
                TollRoadType.GENERAL => Toll.TollTypes.NATIONALNAMEDTOLL,
                TollRoadType.CITY => Toll.TollTypes.CITYTOLL,
                TollRoadType.BRIDGE => Toll.TollTypes.SPECIALCHARGEBRIDGE,
                TollRoadType.TUNNEL => Toll.TollTypes.SPECIALCHARGETUNNEL,
                TollRoadType.FERRY => Toll.TollTypes.SPECIALCHARGEFERRY,
                TollRoadType.MOUNTAIN_PASS => Toll.TollTypes.SPECIALCHARGEMOUNTAINPASS,
                _ => Toll.TollTypes.NONE,
            };
        }

        /// <summary>
        /// Assembles the full route request from the two addresses and the parameters. The local
        /// functions read the enclosing parameters, and the class helpers build the vehicle,
        /// course, network and feature-layer parts.
        /// </summary>
        private RouteRequest ConvertToRouteRequest(Address addressFrom, Address addressTo, DistanceParameters parameters)
        {

            // A currency is sent only when tolls are calculated and local currency is not
            // requested. In every other case it is null.
            string? CreateCurrency()
            {
                if (parameters.TollCalculationEnabled)
                {
                    if (parameters.TollLocalCurrency)
                    {
                        return null;
                    }
                    else
                    {
                        return parameters.CurrencyCode;
                    }
                }
                return null;
            }

            SearchSpace? CreateSearchSpace()
            {
                // A search space is sent only when minimum distances from a waypoint are given.
                // Otherwise it is null.
                return parameters.MinimumDistancesFromWaypoint == null ? null : new SearchSpace()
                {
                    ExcludeByNetworkClass = new ExcludeByNetworkClass()
                    {
                        MinimumDistancesFromWaypoint = parameters.MinimumDistancesFromWaypoint
                    }
                };
            }

            FeatureLayerProfile? CreateFeatureLayerProfile(DistanceParameters parameters)
            {
                List<Theme>? themes = XTour2Base.CreateFeatureLayerThemes(parameters);
                List<API.KeyValuePair>? parameters2 = CreateFeatureLayerParameters(parameters);
                // The profile is omitted only when both themes and parameters are null.
                return (themes != null || parameters2 != null) ? new FeatureLayerProfile
                {
                    Themes = themes,
                    Parameters = parameters2
                } : null;
            }

            // Reads Longitude and Latitude with a null-forgiving .Value, so either one missing
            // throws InvalidOperationException. The service expects x to be the longitude and y
            // the latitude.
            List<InputWaypoint> CreateWaypoints(Address fromAddress, Address toAddress, DistanceParameters paras)
            {
                var from = new OnRoadWaypoint()
                {
                    Name = $"addressFrom: {fromAddress.Street} {fromAddress.StreetNo} {fromAddress.ZipCode} {fromAddress.City}",
                    Location = new OnRoadRouteLocation()
                    {
                        coordinate = new Coordinate()
                        {
                            x = Convert.ToDouble(fromAddress.Longitude!.Value),
                            y = Convert.ToDouble(fromAddress.Latitude!.Value)
                        }
                    }
                };

                var to = new OnRoadWaypoint()
                {
                    Name = $"addressTo: {toAddress.Street} {toAddress.StreetNo} {toAddress.ZipCode} {toAddress.City}",
                    Location = new OnRoadRouteLocation()
                    {
                        coordinate = new Coordinate()
                        {
                            x = Convert.ToDouble(toAddress.Longitude!.Value),
                            y = Convert.ToDouble(toAddress.Latitude!.Value)
                        }
                    }
                };

                // When a combined-transport id is given, a via waypoint carrying it is placed
                // between the start and the destination. Otherwise, the request has just the two
                // endpoints.
                if (!string.IsNullOrEmpty(paras?.CombinedTransport?.Id))
                {
                    var combinedTransportId = new CombinedTransportViaWaypoint()
                    {
                        Name = "CombinedTransport: " + paras.CombinedTransport.Name,
                        CombinedTransportId = paras.CombinedTransport.Id,
                    };

                    return new List<InputWaypoint>
                        {
                            from, combinedTransportId, to
                        };
                }
                else
                {
                    return new List<InputWaypoint>
                        {
                            from, to
                        };
                }
                
            }

            //TIMECONSIDERATION
            SnapshotTimeConsideration _snapshotTimeConsideration = new SnapshotTimeConsideration();
            // The snapshot reference time comes directly from the parameters and is attached to
            // RouteOptions below.
            _snapshotTimeConsideration.referenceTime = parameters.ReferenceTime;

            // Toll sections and systems are always requested, but the toll output itself follows
            // TollCalculationEnabled. Toll events, which ParseTolls reads, are requested only when
            // tolls are enabled.
            var routeRequest = new RouteRequest
            {

                RequestProfile = new RequestProfile
                {
                    VehicleProfile = CreateVehicleProfileForTollCalculation(parameters),
                    FeatureLayerProfile = CreateFeatureLayerProfile(parameters),
                    RoutingProfile = new RoutingProfile
                    {
                        Course = new Course
                        {
                            DistanceTimeWeighting = parameters.DistanceTimeWeighting,
                            CombinedTransport = CreateCombinedTransportSetting(parameters),
                            Network = CreateNetwork(parameters),
                            Violations = CreateViolations(parameters.EnableViolations)
                        },
                        SearchSpace = CreateSearchSpace()
                    }
                },
                StoredProfile = GetStoredProfileName(parameters: parameters),
                Waypoints = CreateWaypoints(addressFrom, addressTo, parameters),
                ResultFields = new RoutingResultFields
                {
                    Polyline = parameters.IncludeWayPointsInResult,
                    EventTypes = parameters.TollCalculationEnabled ? new() { RouteEventType.TOLL_EVENT } : null,
                    Toll = new TollResultFields
                    { 
                        Enabled = parameters.TollCalculationEnabled, 
                        Sections = true,
                        Systems = true
                    }
                },

                //TIMECONSIDERATION
                RouteOptions = new RouteOptions
                {
                    //TIMECONSIDERATION
                    TimeConsideration = _snapshotTimeConsideration,
                    RoutingType = RoutingType.CONVENTIONAL,
                    Currency= CreateCurrency()
                }

            };

            return routeRequest;
        }

        /// <summary>
        /// Returns null when a combined-transport id is present, because the via waypoint from
        /// CreateWaypoints covers that case. Otherwise, only BoatPenalty taken from AvoidFerries is
        /// sent.
        /// </summary>
        private API.CombinedTransport? CreateCombinedTransportSetting(DistanceParameters parameters)
        {
            if (!string.IsNullOrEmpty(parameters?.CombinedTransport?.Id))
            {
                return null;
            }
            else
            {
                return new API.CombinedTransport
                {
                    BoatPenalty = parameters.AvoidFerries
                };
            }
        }

        /// <summary>
        /// The network section is sent only when penalties by network class are supplied.
        /// </summary>
        private Network? CreateNetwork(DistanceParameters parameters)
        {
            return parameters.PenaltiesByNetworkClass == null
                ? null
                : new Network
                {
                    PenaltiesByNetworkClass = new PenaltiesByNetworkClass { Penalties = parameters.PenaltiesByNetworkClass }
                };
        }

        /// <summary>
        /// Sends the penalty only when it has a value and preferred route types are not blank. For
        /// example, penalty 50 with types "X" gives a single pair, preferredRoutePenalty = "50".
        /// </summary>
        private static List<Cyritia.Main.GisProvider.Provider.MapNGuide.API.KeyValuePair>? CreateFeatureLayerParameters(DistanceParameters parameters)
        {
            return (parameters.PreferredRoutePenalty.HasValue && !string.IsNullOrWhiteSpace(parameters.PreferredRouteTypes))
                ? new() { new Cyritia.Main.GisProvider.Provider.MapNGuide.API.KeyValuePair { Key = "preferredRoutePenalty", Value = parameters.PreferredRoutePenalty.ToString() } }
                : null;
        }

        /// <summary>
        /// A vehicle profile is built when either toll dimensions or the truck attribute layer are
        /// requested. Toll subscriptions are added only for the first, while route types and speeds
        /// are always filled in.
        /// </summary>
        protected VehicleProfile? CreateVehicleProfileForTollCalculation(DistanceParameters parameters)
        {
            if (parameters.TollConsiderVehicleDimensions || parameters.UseTruckAttributesMapLayer)
            {
                VehicleProfile vehicleProfile = CreateVehicleProfile(parameters);
                if (parameters.TollConsiderVehicleDimensions)
                {
                    vehicleProfile.ElectronicTollCollectionSubscriptions = CreateTollSubscriptions(parameters);
                }
                vehicleProfile.PreferredRouteTypes = CreatePreferredRouteTypes(parameters);
                vehicleProfile.Speeds = CreateSpeeds(parameters);
                return vehicleProfile;
            }
            return null;
        }

        private static string? CreatePreferredRouteTypes(DistanceParameters parameters)
        {
            return string.IsNullOrWhiteSpace(parameters.PreferredRouteTypes) ? null : parameters.PreferredRouteTypes;
        }

        /// <summary>
        /// Returns null when neither speed list is given. Otherwise, only the lists that were
        /// supplied are set on the ranges.
        /// </summary>
        private static Speeds? CreateSpeeds(DistanceParameters parameters)
        {
            if (parameters.MaximumSpeeds == null && parameters.MinimumSpeeds == null)
            {
                return null;
            }
            Speeds speeds = new Speeds
            {
                SpeedRangesByNetworkClass = new SpeedRangesByNetworkClass()
            };
            if (parameters.MaximumSpeeds != null)
            {
                speeds.SpeedRangesByNetworkClass.MaximumSpeeds = parameters.MaximumSpeeds;
            }
            if (parameters.MinimumSpeeds != null)
            {
                speeds.SpeedRangesByNetworkClass.MinimumSpeeds = parameters.MinimumSpeeds;
            }
            return speeds;
        }

        /// <summary>
        /// Normalises each subscription by removing spaces and uppercasing, then joins the entries
        /// that match the pattern with commas. For example, " ab c" and "x1" give "ABC,X1". When
        /// there is no input, or no entry matches, the result is null.
        /// </summary>
        private static string? CreateTollSubscriptions(DistanceParameters parameters)
        {
            if (parameters.TollSubscriptions?.Count > 0)
            {
                List<string> list = new List<string>();
                foreach (string tollSubscription in parameters.TollSubscriptions)
                {
                    string text = tollSubscription.Replace(" ", "").ToUpper();
                    if (TollSubscriptionRegex().IsMatch(text))
                    {
                        list.Add(text);
                    }
                }
                if (list.Count > 0)
                {
                    return string.Join(",", list);
                }
            }
            return null;
        }

        /// <summary>
        /// Return shape of SendRequest. A successful call fills Result. A non-empty raw body fills
        /// Exception with parsed JSON or FaultText. The default value, used after a thrown
        /// exception, has both set to null.
        /// </summary>
        public struct APIResult<R> 
        {
            public R? Result { get; set; }
            public dynamic? Exception { get; set; }
            public APIResult(R? result, object? exception)
            {
                Result = result;
                Exception = exception;

            }
        }

        /// <summary>
        /// Sends the request and sorts the reply. An empty raw body means the typed result is
        /// usable. Any other raw text is returned as a fault, and a thrown exception is logged and
        /// returned as an empty APIResult.
        /// </summary>
        protected async Task<APIResult<R?>> SendRequest<R>(string service, string operation, HttpContent? param)
        {
            try
            {
                var (result, resultRaw) = await RequestSender.SendRequest<R?>(service, operation, param).ConfigureAwait(continueOnCapturedContext: false);

                if (string.IsNullOrEmpty(resultRaw))
                {
                    return new APIResult<R>(result, null);
                }

                dynamic? value = null;
                resultRaw = resultRaw.Trim();
               
                // Any non-empty raw body is treated as a fault. JSON objects and arrays become
                // dynamic objects, and any other text is wrapped in FaultText<string>.
                if (!string.IsNullOrWhiteSpace(resultRaw) && ((resultRaw.StartsWith("{") && resultRaw.EndsWith("}")) || resultRaw.StartsWith("[") && resultRaw.EndsWith("]")))
                {
                    // Deserializing to object produces a Newtonsoft JObject or JArray, which is
                    // what allows the dynamic member and indexer access in DistanceBetweenAsync.
                    value = JsonConvert.DeserializeObject<object>(resultRaw);
                }
                else
                {
                    value = new FaultText<string>(resultRaw);
                }

                return new APIResult<R>(default(R), value);
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex, "");
            }

            return new APIResult<R>();
        }

        /// <summary>
        /// The pattern describes one or more comma-separated tokens of uppercase letters, digits
        /// and underscores. It is applied to entries that have already been uppercased and had
        /// their spaces removed.
        /// </summary>
        [GeneratedRegex("([A-Z0-9_]+)(,[A-Z0-9_]+)*")]
        private static partial Regex TollSubscriptionRegex();
    }

}

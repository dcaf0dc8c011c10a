/*
 * Queries the data service's getSegments operation for combined transport segments, either around
 * one coordinate or inside a polygon. Each returned segment that carries combined transport
 * details becomes a CombinedTransport with its id, name, description, type and route points. Both
 * public methods only build their own request type and pass it to one shared method. That method
 * adds the segment filter and the result fields, sends the request and maps the reply. The request
 * sender is configured in the constructor with the distance service URL, the token and a timeout
 * of 10.
 */
using Cyritia.Main.GisProvider.Data;
using Cyritia.Main.GisProvider.Interfaces;
using Cyritia.Main.Utility;
using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.V2;

/// <summary>
/// Finds combined transports (ferries and rail shuttles) through the segment search of the data
/// service; their ids can then be used as a combined transport via waypoint in a route request.
/// </summary>
public class CombinedTransportProvider : XTour2Base, ICombinedTransportProvider
{
    public CombinedTransportProvider(ICyritiaLogger cyritiaLogger, RoutingAttributes ra, IRequestSender _requestSender, string OFF_Guid) : base(cyritiaLogger)
    {
        // Combined transports belong to the distance calculation, so the distance service
        // settings are used.
        RequestSender = _requestSender;
        RequestSender.SetCustomUrl(ra.GetValue("GeoService.Distance.Url"));
        RequestSender.SetCustomToken(ra.GetValue("GeoService.Distance.Token"));
        // Init runs after the custom URL and token are set, so it sees both values.
        RequestSender.Init();
        RequestSender.SetTimeout(10);
        this.OFF_Guid = OFF_Guid;
    }

    public Task<List<CombinedTransport>> GetCombinedTransportByCoordinate(Data.Coordinate coordinate)
    {
        // Type is set to the class name string, here "SegmentsByCoordinateRequest", so the request
        // names its own kind; the coordinate is converted by ToApiCoordinate.
        return GetCombinedTransports(new SegmentsByCoordinateRequest { Type = nameof(SegmentsByCoordinateRequest), Coordinate = ToApiCoordinate(coordinate) });
    }

    public Task<List<CombinedTransport>> GetCombinedTransportBySurroundingPolygon(List<Data.Coordinate> polygon)
    {
        // All given points form one ring, in their given order, and no closing point is added. An
        // empty list gives an empty ring, and a null list throws here.
        var ring = new API.Polyline { polyline = polygon.ConvertAll(ToApiCoordinate) };
        return GetCombinedTransports(new SegmentsBySurroundingPolygonRequest { Type = nameof(SegmentsBySurroundingPolygonRequest), Polygon = new API.Polygon { PolygonRings = [ring] } });
    }

    private async Task<List<CombinedTransport>> GetCombinedTransports(SegmentsRequest request)
    {
        // Overwrites any segment options already on the request, so only COMBINED_TRANSPORT
        // segments are asked for.
        request.SegmentOptions = new SegmentOptions { IncludedSegmentTypes = [API.SegmentType.COMBINED_TRANSPORT] };
        // Both parts are requested because the mapping below reads both. A segment whose polyline
        // is missing or is not a plain API.Polyline gets an empty coordinate list.
        request.ResultFields = new SegmentResultFields { Polyline = true, CombinedTransport = true };
        (SegmentsResponse response, string error) = await SendRequest<SegmentsResponse>("XData", "getSegments", ConvertToHTTPContent(request)).ConfigureAwait(false);
        // A null response or a missing segment list is logged with the error text and gives an
        // empty list, so this method never returns null.
        if (response?.Segments == null)
        {
            _cyritiaLogger.LogInformation("CombinedTransportProvider - XData/getSegments/ Error:" + error);
            return [];
        }

        // Only segments that describe a combined transport are returned; the polyline gives the
        // route of the boat or train.
        return response.Segments.Where(s => s.CombinedTransport != null).Select(s => new CombinedTransport
        {
            Id = s.CombinedTransport.Id,
            Name = s.CombinedTransport.Name,
            Description = s.CombinedTransport.Description,
            Type = s.CombinedTransport.Type?.ToString(),
            Coordinates = (s.Polyline?.Plain as API.Polyline)?.polyline?.ConvertAll(c => new Data.Coordinate((decimal)c.Y, (decimal)c.X)) ?? []
        }).ToList();
    }

    /// <summary>
    /// Longitude goes to X and Latitude to Y: latitude 52.5 with longitude 13.4 gives X 13.4 and Y
    /// 52.5. The reply mapping passes Y before X for the same reason. Both values must be set,
    /// since .Value is read with no fallback.
    /// </summary>
    private static API.Coordinate ToApiCoordinate(Data.Coordinate coordinate)
    {
        return new API.Coordinate { X = (double)coordinate.Longitude!.Value, Y = (double)coordinate.Latitude!.Value };
    }

    /// <summary>
    /// Shared base of both segment queries; GetCombinedTransports fills SegmentOptions and
    /// ResultFields on whichever subclass it receives.
    /// </summary>
    public abstract class SegmentsRequest : API.RequestBase
    {
        [JsonProperty("segmentOptions")]
        public SegmentOptions SegmentOptions { get; set; }

        [JsonProperty("resultFields")]
        public SegmentResultFields ResultFields { get; set; }
    }

    public class SegmentsByCoordinateRequest : SegmentsRequest
    {
        [JsonProperty("coordinate")]
        public API.Coordinate Coordinate { get; set; }
    }

    public class SegmentsBySurroundingPolygonRequest : SegmentsRequest
    {
        [JsonProperty("polygon")]
        public API.Polygon Polygon { get; set; }
    }

    /// <summary>
    /// Serialized as includedSegmentTypes; GetCombinedTransports fills it with the single
    /// COMBINED_TRANSPORT entry.
    /// </summary>
    public class SegmentOptions
    {
        [JsonProperty("includedSegmentTypes")]
        public List<API.SegmentType> IncludedSegmentTypes { get; set; }
    }

    /// <summary>
    /// Flags that ask the service to include each segment's polyline and combined transport details
    /// in the reply.
    /// </summary>
    public class SegmentResultFields
    {
        [JsonProperty("polyline")]
        public bool Polyline { get; set; }

        [JsonProperty("combinedTransport")]
        public bool CombinedTransport { get; set; }
    }

    /// <summary>
    /// Reply of getSegments; GetCombinedTransports treats a null Segments list as a failure.
    /// </summary>
    public class SegmentsResponse : API.ResponseBase
    {
        [JsonProperty("segments")]
        public List<Segment> Segments { get; set; }
    }

    /// <summary>
    /// Either part can be null: segments without CombinedTransport are dropped, and a null Polyline
    /// leaves the coordinates empty.
    /// </summary>
    public class Segment
    {
        [JsonProperty("polyline")]
        public API.EncodedGeometry Polyline { get; set; }

        [JsonProperty("combinedTransport")]
        public CombinedTransportDescription CombinedTransport { get; set; }
    }

    public class CombinedTransportDescription
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        /// <summary>
        /// Nullable, so a missing type becomes a null Type string in the mapped result.
        /// </summary>
        [JsonProperty("type")]
        public API.CombinedTransportType? Type { get; set; }
    }
}

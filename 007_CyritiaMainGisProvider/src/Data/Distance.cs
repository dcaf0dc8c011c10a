/*
 * Holds the outcome of one distance request: the total, the time, toll distances by key, waypoints
 * and an encoded polyline. It also carries a hash of the request parameters, which the comparer in
 * CoordinatePair uses to tell results apart.
 */
using Cyritia.Main.GisProvider.Data;
using System.Collections.Generic;

namespace Cyritia.Main.GisProvider.Data;
public class Distance
{
    public int? Time { get; set; }
    public decimal? Total { get; set; }
    public Dictionary<string, Toll> TollDistances { get; set; }
    public List<SimpleCoordinate> WayPoints { get; set; }
    public string EncodedPolyline { get; set; }
    public int ParamHashCode { get; set; }

    public Distance() { }
    public Distance(int paramHashCode)
    {
        this.ParamHashCode = paramHashCode;
    }
    /// <summary>
    /// The first argument becomes Total, and the lists are stored by reference as passed.
    /// </summary>
    public Distance(decimal? distance, Dictionary<string, Toll> tollDistances, int? time, List<SimpleCoordinate> wayPoints, string encodedPolyline, int paramHashCode)
    {
        Total = distance;
        TollDistances = tollDistances;
        WayPoints = wayPoints;
        Time = time;
        EncodedPolyline = encodedPolyline;
        ParamHashCode = paramHashCode;
    }
}

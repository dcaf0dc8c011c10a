/*
 * Stores position reports and tags each one with the geographic zone that contains it. On the
 * first report for an office, the zones are read from the data source, grouped into PolygonZone
 * objects and cached per office in a ConcurrentDictionary; later reports reuse that list. The zone
 * id found, or 0, is passed with the position to the data source. The returned DataContainer goes
 * to UpdateResult before the first PositionLog in it is returned. PolygonZone answers the
 * containment test with a bounding box check followed by an even-odd crossing count over its
 * edges.
 */
using System.Collections.Concurrent;
using System.Data;
using Microsoft.Maui.Graphics;
using Cyritia.Main.Common;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Server.Interfaces.Dispatching;
using Cyritia.Main.Utility;
#pragma warning disable CA1416

namespace Cyritia.Main.Order.DispatchV2.Action;

[ClassAccess(Model.Tables.AOB_AccessObject.Dispatch)]
[ClassAccess(Model.Tables.AOB_AccessObject.Order)]
/* New model implementation for class PositionLog which corresponds to service-type: dependency upon model implementation. Called from model, mostly from Logics or Controllers */
public class PositionLogImplementation : Messaging, IPositionLogAction
{
    protected readonly IPositionLog _positionLogDataSource;
    protected readonly ICyritiaLogger _cyritiaLogger;
    /// <summary>
    /// Keyed by office id. Each list is complete when it is added and is not replaced afterwards,
    /// so readers never see a half-built list.
    /// </summary>
    private readonly ConcurrentDictionary<int, List<PolygonZone>> _polygonZones = new ();

    [MethodAccess(Model.Tables.ACL_AccessLevel.Driver)]
    public PositionLog? UpdatePosition(int OFF_Id,
                                       int POL_Id,
                                       int POL_WSE_Id,
                                       int POL_EMP_Id,
                                       int POL_VHC_Id,
                                       int POL_SHI_Id,
                                       int POL_MOT_Id,
                                       decimal POL_Longitude,
                                       decimal POL_Latitude,
                                       decimal POL_Altitude,
                                       decimal POL_Direction,
                                       decimal POL_Speed,
                                       DateTime POL_Time)
    {
        // The zones are loaded lazily on the first position for an office; concurrent first calls
        // may both load them, and the first complete list added is kept.
        if (!_polygonZones.ContainsKey(OFF_Id))
        {
            LoadPolygonZones(OFF_Id);
        }

        // A result of 0 means no zone of the office contains the point. When zones overlap, the
        // first matching zone in list order wins.
        int GZO_Id = GetPolygonZone(OFF_Id, POL_Longitude, POL_Latitude);

        DataContainer? data = _positionLogDataSource.UpdatePosition(OFF_Id,
                                                                     POL_Id,
                                                                     POL_WSE_Id,
                                                                     POL_EMP_Id,
                                                                     POL_VHC_Id,
                                                                     POL_SHI_Id,
                                                                     POL_MOT_Id,
                                                                     GZO_Id,
                                                                     POL_Longitude,
                                                                     POL_Latitude,
                                                                     POL_Altitude,
                                                                     POL_Direction,
                                                                     POL_Speed,
                                                                     POL_Time);

        bool result = UpdateResult(data);

        // A null container, or one without position logs, gives null despite the null-forgiving
        // operator.
        if (data is null || data.PositionLogs.Count == 0)
        {
            return null!;
        }

        return data.PositionLogs[0];
    }

    public bool SetMobileDeviceTypeOnline(int MOT_Id, bool setOnline)
    {
        return _positionLogDataSource.SetMobileDeviceTypeOnline(MOT_Id, setOnline);
    }

    public bool SetActiveDeviceOnline(int ACD_Id, bool setOnline)
    {
        return _positionLogDataSource.SetActiveDeviceOnline(ACD_Id, setOnline);
    }

    private int GetPolygonZone(int OFF_Id, decimal POL_Longitude, decimal POL_Latitude)
    {
        // X holds longitude and Y latitude, the same axes LoadPolygonZones uses for vertices. The
        // decimal values are narrowed to float for the geometry.
        PointF point = new((float)POL_Longitude, (float)POL_Latitude);
        if (_polygonZones.TryGetValue(OFF_Id, out List<PolygonZone>? polygonZonesOneOffice))
        {
            PolygonZone[] zonesToEvaluate = polygonZonesOneOffice.ToArray();
            foreach (PolygonZone hubZone in zonesToEvaluate)
            {
                if (hubZone is not null && hubZone.ContainsPoint(point))
                {
                    return hubZone.GZO_Id;
                }
            }
        }
        return 0;
    }

    private void LoadPolygonZones(int OFF_Id)
    {
        Dictionary<int, PolygonZone> polygonZones = new ();

        // Rows from the first table are grouped by GZV_GZO_Id, and each row adds one vertex. The
        // outline therefore follows the row order the data source returns.
        DataSet polygonZoneData = _positionLogDataSource.GetPolygonZones(OFF_Id);
        foreach (DataRow row in polygonZoneData.Tables[0].Rows)
        {
            int GZOId = (int)row["GZV_GZO_Id"];
            if (!polygonZones.TryGetValue(GZOId, out PolygonZone? hubZone))
            {
                hubZone = new PolygonZone(GZOId);
                polygonZones.Add(GZOId, hubZone);
            }

            // The column values must be boxed decimals for the unboxing casts to succeed; they are
            // then narrowed to float.
            hubZone.AddVertex(new PointF((float)(decimal)row["GZV_Longitude"], (float)(decimal)row["GZV_Latitude"]));
        }

        // The list is filled locally and published only once complete. Another thread may have
        // added its list first; in that case that list is kept as it is.
        List<PolygonZone> zones = [];
        foreach (PolygonZone hubZone in polygonZones.Values)
        {
            // The bounding box is set before the list is published, because ContainsPoint relies
            // on it.
            hubZone.DetermineBoundingBox();
            zones.Add(hubZone);
        }
        if (!_polygonZones.TryAdd(OFF_Id, zones) && !_polygonZones.ContainsKey(OFF_Id))
        {
            _cyritiaLogger.LogError(new Exception(), $"No polygonZones for OFF_Id {OFF_Id} and failed to add new list.");
        }
    }

    public PositionLogImplementation(INotificationRequestQueueSender notificationRequestQueueSender, IPositionLog positionLogDataSource, ICyritiaLogger cyritiaLogger) : base(notificationRequestQueueSender)
    {
        _positionLogDataSource = positionLogDataSource;
        _cyritiaLogger = cyritiaLogger;
    }
}

internal class PolygonZone
{
    public int GZO_Id { get; set; }
    /// <summary>
    /// Vertices are kept in insertion order. Each pair of neighbouring entries forms an edge, and
    /// so does the pair from last back to first.
    /// </summary>
    private readonly List<PointF> _verticies = new();
    /// <summary>
    /// Stays the default empty Rect until DetermineBoundingBox runs. ContainsPoint skips the box
    /// test while its height is 0.
    /// </summary>
    private Rect _boundingBox;

    public PolygonZone(int GZO_Id)
    {
        this.GZO_Id = GZO_Id;
    }

    public void AddVertex(PointF vertex)
    {
        _verticies.Add(vertex);
    }

    public void DetermineBoundingBox()
    {
        // Each extreme starts at the opposite end of the latitude or longitude range, so the first
        // vertex replaces all four. For example, vertices (10,50), (12,52) and (11,55) give a box
        // at X 10, Y 50 with width 2 and height 5.
        float minY = 90f;
        float maxY = -90f;
        float minX = 180f;
        float maxX = -180f;
        foreach (PointF p in _verticies)
        {
            minY = Math.Min(p.Y, minY);
            maxY = Math.Max(p.Y, maxY);
            minX = Math.Min(p.X, minX);
            maxX = Math.Max(p.X, maxX);
        }

        _boundingBox = new Rect(minX, minY, maxX - minX, maxY - minY);
    }

    public bool ContainsPoint(PointF p)
    {
        // A height of 0 comes from a box never determined or from vertices that all share one
        // latitude. It turns off this quick rejection and leaves the decision to the crossing
        // count.
        if (_boundingBox.Height != 0 && !_boundingBox.Contains((Point)p))
        {
            return false;
        }

        // Fewer than three vertices enclose no area, so such a zone never contains a point.
        if (_verticies.Count < 3)
        {
            return false;
        }

        // Counts the edges crossed by a ray going from the point toward larger Y; an odd count
        // means the point is inside.
        int count = 0;

        // Starting n at the last vertex makes the first edge checked the closing one, from last
        // vertex to first.
        PointF n = _verticies[^1];
        foreach (PointF a in _verticies)
        {
            PointF b, c;
            // Ordering the endpoints by X makes b the left end and c the right end.
            if (a.X < n.X)
            {
                b = a; c = n;
            }
            else
            {
                b = n; c = a;
            }

            // The half-open range b.X < p.X <= c.X counts a vertex shared by two edges only once.
            // It also excludes vertical edges, since it needs c.X greater than b.X.
            if (b.X < p.X && c.X >= p.X)
            {
                // This is a cross-multiplied form of "p.Y is below the edge at p.Y's X", valid
                // because c.X - b.X is positive here, and it avoids a division. For the square
                // (0,0), (2,0), (2,2), (0,2) and the point (1,1), only the top edge passes, so
                // count is 1 and the point is inside.
                if ((c.Y - b.Y) * (c.X - p.X) < (c.Y - p.Y) * (c.X - b.X))
                {
                    count++;
                }
            }
            n = a;
        }
        return count % 2 == 1;
    }
}

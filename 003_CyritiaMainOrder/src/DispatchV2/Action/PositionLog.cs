/*
 * Records a position report tagged with the zone that contains the reported point, or 0 when no
 * zone does. Zone polygons for an OFF_Id are fetched on first use and cached in a static
 * concurrent dictionary shared by all threads. GetPolygonZone tests the point against each cached
 * polygon with a bounding-box check and then an even-odd ray cast. The zone id goes to the data
 * source with the rest of the position, and the first saved PositionLog is returned.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Collections.Concurrent;

namespace Cyritia.Main.Order.DispatchV2.Action
{
    public class PositionLog : Messaging
    {
        protected static Cyritia.Main.ServerProxy.Interfaces.Dispatching.IPositionLog _positionLogDataSource = Cyritia.Main.ServerProxy.ServerProxyFactory.CreateDispatchingPositionLogObject();

        public static Cyritia.Main.Model.Dispatch.PositionLog UpdatePosition(int OFF_Id, int POL_Id, int POL_WSE_Id, int POL_EMP_Id, int POL_VHC_Id, int POL_SHI_Id, decimal POL_Longitude, decimal POL_Latitude, decimal POL_Altitude, decimal POL_Direction, decimal POL_Speed, DateTime POL_Time)
        {
            // The check and the load are not atomic, so two threads may both load the same OFF_Id,
            // and LoadPolygonZones keeps whichever list is published first. An OFF_Id with no zone
            // rows still gets an empty list cached, so it is not reloaded.
            if (!_polygonZones.ContainsKey(OFF_Id))
                LoadPolygonZones(OFF_Id);
            int GZO_Id = GetPolygonZone(OFF_Id, POL_Longitude, POL_Latitude);

            var d = _positionLogDataSource.UpdatePosition(OFF_Id, POL_Id, POL_WSE_Id, POL_EMP_Id, POL_VHC_Id, POL_SHI_Id, GZO_Id, POL_Longitude, POL_Latitude, POL_Altitude, POL_Direction, POL_Speed, POL_Time);
            Messaging.UpdateResult(d);
            if (d == null || d.PositionLogs.Count == 0)
                return null;
            else
                return d.PositionLogs[0];            
        }

        /// <summary>
        /// Keyed by OFF_Id. This class never removes or replaces an entry, so zone changes made
        /// after the first load for an OFF_Id are not seen.
        /// </summary>
        private static readonly ConcurrentDictionary<int, List<PolygonZone>> _polygonZones = new ConcurrentDictionary<int, List<PolygonZone>>();
        #region PolyGonZones
        private class PolygonZone
        {
            /// <summary>
            /// X is longitude and Y is latitude. Consecutive vertices, plus the last back to the
            /// first, form the polygon's edges.
            /// </summary>
            private readonly List<PointF> _verticies = new List<PointF>();
            /// <summary>
            /// Keeps the default zero-size rectangle until DetermineBoundingBox runs, which makes
            /// ContainsPoint skip the box test.
            /// </summary>
            private RectangleF _boundingBox;
            public int GZO_Id { get; set; }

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
                // The start values are the opposite extremes of the valid ranges, so the first
                // vertex sets all four bounds.
                float minLat = 90;
                float maxLat = -90;
                float minLon = 180;
                float maxLon = -180;
                foreach (PointF point in _verticies)
                {
                    minLat = Math.Min(point.Y, minLat);
                    maxLat = Math.Max(point.Y, maxLat);
                    minLon = Math.Min(point.X, minLon);
                    maxLon = Math.Max(point.X, maxLon);
                }
                _boundingBox = new RectangleF(x: minLon, y: minLat, width: maxLon - minLon, height: maxLat - minLat);
            }

            /// <summary>
            /// Determines if the given point is inside the polygon
            /// </summary>
            /// <param name="p">the coordinates of a point</param>
            /// <returns>true if the point is inside the polygon; otherwise, false</returns>
            /// <remarks>
            /// Based on https://stackoverflow.com/a/14998206
            /// </remarks>
            public bool ContainsPoint(PointF p)
            {
                // RectangleF.Contains is half-open, so a point exactly on the maximum longitude or
                // latitude edge fails here. A zero height, from a box never computed or vertices
                // all on one latitude, skips the test.
                if (_boundingBox.Height != 0 && !_boundingBox.Contains(p))
                    return false;

                if (_verticies.Count < 3)
                    return false;

                int j = 0;
                PointF pi, pj, prev = _verticies[_verticies.Count - 1];
                foreach (PointF curr in _verticies)
                {
                    // Orders the edge endpoints so pi has the smaller X; when the X values are
                    // equal, pi is prev.
                    if (curr.X < prev.X)
                    {
                        pi = curr;
                        pj = prev;
                    }
                    else
                    {
                        pi = prev;
                        pj = curr;
                    }
                    // Counts edges that span p's X (pi.X < p.X <= pj.X, so vertical edges never
                    // count) and whose Y at p.X lies above p.Y. Example: for the square
                    // (0,0),(2,0),(2,2),(0,2) and p=(1,1), only the top edge qualifies, so j=1,
                    // which is odd, so the point is inside.
                    if (pi.X < p.X && pj.X >= p.X &&
                        (pj.Y - pi.Y) * (pj.X - p.X) < (pj.Y - p.Y) * (pj.X - pi.X))
                    {
                        ++j;
                    }
                    prev = curr;
                }
                return j % 2 == 1;
            }
        }
        #endregion

        private static int GetPolygonZone(int OFF_Id, decimal POL_Longitude, decimal POL_Latitude)
        {
            // Decimal becomes float, which keeps about seven significant digits, the same
            // precision as the stored vertices.
            PointF latLon = new PointF(x: (float)POL_Longitude, y: (float)POL_Latitude);
            if (_polygonZones.ContainsKey(OFF_Id))
            {
                // Iterates a copy of the list, and the first zone in load order that contains the
                // point wins.
                foreach (PolygonZone zone in _polygonZones[OFF_Id].ToArray())
                {
                    if (zone != null && zone.ContainsPoint(latLon))
                        return zone.GZO_Id;
                }
            }

            return 0;
        }

        private static void LoadPolygonZones(int OFF_Id)
        {
            Dictionary<int, PolygonZone> zonePointLookup = new Dictionary<int, PolygonZone>();
            System.Data.DataSet dataSet = _positionLogDataSource.GetPolygonZones(OFF_Id);
            // Each row is one vertex, grouped by GZV_GZO_Id in the order read. The direct casts
            // throw InvalidCastException unless the columns hold int and decimal values.
            foreach (System.Data.DataRow row in dataSet.Tables[0].Rows)
            {
                int gzoId = (int)row["GZV_GZO_Id"];

                if (!zonePointLookup.ContainsKey(gzoId))
                    zonePointLookup.Add(gzoId, new PolygonZone(gzoId));

                zonePointLookup[gzoId].AddVertex(new PointF((float)(decimal)row["GZV_Longitude"], (float)(decimal)row["GZV_Latitude"]));
            }

            // The list is filled locally and published only once complete. Another thread may
            // have added its list first; in that case that list is kept as it is.
            List<PolygonZone> zones = new List<PolygonZone>();
            foreach (PolygonZone z in zonePointLookup.Values)
            {
                z.DetermineBoundingBox();
                zones.Add(z);
            }
            // An error is logged only when the add fails and no entry for OFF_Id exists
            // afterwards.
            if (!_polygonZones.TryAdd(OFF_Id, zones) && !_polygonZones.ContainsKey(OFF_Id))
            {
                Cyritia.Main.Utility.Util.LogError(new Exception(), "No polygonZones for OFF_Id " + OFF_Id.ToString() + " and failed to add new list.");
            }
        }
    }
}

/*
 * Holds a route between a start point and an end point, with its waypoints, visiting order, time,
 * distance and toll distances, generic over the point type. The nested comparer works only for
 * routes of Coordinate. It treats two routes as equal when their start and end positions match and
 * ignores everything else.
 */
using Cyritia.Main.GisProvider.Data;
using System;
using System.Collections.Generic;

namespace Cyritia.Main.GisProvider.Data;
public class Route<T>
{
    public class EqualityComparer<T1> where T1 : Route<Coordinate>
    {
        private static readonly Coordinate.EqualityComparer comp = new Coordinate.EqualityComparer();

        public bool Equals(T1 x, T1 y)
        {
            return comp.Equals(x.Start, y.Start) && comp.Equals(x.End, y.End);
        }

        public int GetHashCode(T1 obj)
        {
            unchecked
            {
                var hash = 5;
                hash = hash * 7 + comp.GetHashCode(obj.Start);
                hash = hash * 7 + comp.GetHashCode(obj.End);

                return hash;
            }
        }
    }

    public Route() 
    {
        Waypoints = new List<T>();
        Order = new List<T>();
    }
    /// <summary>
    /// The lists are stored as passed, so later changes the caller makes to them show in the route.
    /// </summary>
    public Route(List<T> waypoints, List<T> order)
    {
        Waypoints = waypoints;
        Order = order;
    }
    public int Minutes { get; set; }
    public decimal? Distance { get; set; }
    public Dictionary<string, Toll> TollDistances { get; set; }
    public List<T> Waypoints { get; set; }
    public List<T> Order { get; set; }
    public T Start { get; set; }
    public T End { get; set; }

    private static Type[] GetKnownTypes()
    {
        return [typeof(Route<T>)];
    }
}

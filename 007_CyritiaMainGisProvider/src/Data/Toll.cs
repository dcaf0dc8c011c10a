using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Cyritia.Main.GisProvider.Data
{
    /// <summary>
    /// One toll or special charge on a route, with its cost, the distance it covers and where it
    /// applies.
    /// </summary>
    public class Toll
    {
        public enum TollTypes
        {
            SPECIALCHARGE,
            NATIONALTOLL,
            CITYTOLL,
            SPECIALCHARGEBRIDGE,
            SPECIALCHARGETUNNEL,
            SPECIALCHARGEFERRY,
            SPECIALCHARGEINTERNATIONALFERRY,
            SPECIALCHARGEMOUNTAINPASS,
            NATIONALNAMEDTOLL,
            NATIONALSECTIONBASED,
            NATIONALDISTANCEBASED,
            /// <summary>
            /// NONE is the default for a new Toll; ANY is a separate value.
            /// </summary>
            NONE,
            ANY
        }

        public Toll() { }

        public Toll(decimal cost, decimal distance) : this()
        {
            Cost = cost;
            Distance = distance;

        }
        public decimal Cost { get; set; }
        public decimal Distance { get; set; }
        public string Text { get; set; } = string.Empty;
        public string Currency { get; set; } = string.Empty;
        public string Country { get; set; } = string.Empty;
        public TollTypes TollType { get; set; } = TollTypes.NONE;
        /// <summary>
        /// The public field and WayPoints share one list, so a change through either is seen by
        /// both.
        /// </summary>
        public List<SimpleCoordinate> _wayPoints = new List<SimpleCoordinate>();
        
        public List<SimpleCoordinate> WayPoints { get => _wayPoints; set => _wayPoints = value; }
        public DateTime? ArrivalTime { get; set; }
    }
}

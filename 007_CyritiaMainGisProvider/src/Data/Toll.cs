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

        /// <summary>
        /// A copy with its own way point list, so adding to the copy leaves the original as it is.
        /// </summary>
        public Toll(Toll toll) : this(toll.Cost, toll.Distance)
        {
            Text = toll.Text;
            Currency = toll.Currency;
            Country = toll.Country;
            TollType = toll.TollType;
            WayPoints = new List<SimpleCoordinate>(toll.WayPoints);
            ArrivalTime = toll.ArrivalTime;
        }

        public Toll Copy() => new Toll(this);

        /// <summary>
        /// The text for a toll that has none of its own: the name of its type.
        /// </summary>
        public static string GetTollTypeText(TollTypes tollType) => tollType.ToString();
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

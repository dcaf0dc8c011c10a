using System;
using System.Diagnostics;

namespace Cyritia.Main.GisProvider.Data;

/// <summary>
/// One stop of a shipment, with its time window and the planned arrival, driving, waiting and
/// service times.
/// </summary>
[DebuggerDisplay("{Description} + {SortOrder}")]
public class ShipmentCoordinate
{
    public int Id { get; set; }

    public string Description { get; set; }

    public int? SortOrder { get; set; }

    public decimal? Latitude { get; set; }

    public decimal? Longitude { get; set; }

    public int? TripSectionNumber { get; set; }

    public int? CalculatedServiceTimeFirstStopInSeconds { get; set; }
    public int? CalculatedServiceTimeAdditionalStopsInSeconds { get; set; }

    public int NeighbouringShipmentsWithSameAdress { get; set; }

    public int NeighbouringShipmentsSequenceId { get; set; } // this is the 'main' shipment - thats the key for the neibouringshipment list

    /// <summary>
    /// A new coordinate on every read; missing values become zero, which Valid treats as no
    /// position.
    /// </summary>
    public Coordinate Coordinate => new Coordinate(Latitude ?? 0, Longitude ?? 0);

    public bool IsTerminal { get; set; }


    public TimeSpan? RelativeEstimatedArrivalTime { get; set; }

    /*
    indicates the earliest desired startdate of service time for this coordinate 
    */
    public DateTime? EarliestTime { get; set; }
    public int RelativeEarliestTime { get; set; }


    /*
    indicates the latest desired startdate of service time for this order  
    */
    public DateTime? LatestTime { get; set; }
    public int RelativeLatestTime { get; set; }


    /*
    indicates the estimated driving time in seconds between previous project and this project (including service time from previous stop)
    */
    public int DrivingTime { get; set; }

    /*
    indicates the estimated waiting time in seconds between arrial time and servicetime
    */
    public int WaitingTime { get; set; }

    /*
    indicates the delay in seconds arrival time and servicetime (>.. negative means early
    */
    public int Delay { get; set; }

    /*
    indicates the duration in seconds for servicing  this order (calculated but in the past user was also able to configure this by his own (now internal) 
    */
    public int ServiceTime { get; set; }

    public Distance DrivingDistance { get; set; }

    public int ReOptAdjustmentAmount { get; set; } // used in nodeline optimization

    /// <summary>
    /// Late when the calculation date plus the relative arrival time is past the latest time; no
    /// arrival time counts as zero, and no latest time is never late.
    /// </summary>
    public bool IsShipmentLate(DateTime calculationDate)
    {
        DateTime joinTime = calculationDate.Add(RelativeEstimatedArrivalTime.GetValueOrDefault());

        return joinTime > (LatestTime ?? DateTime.MaxValue);
    }

    public ShipmentCoordinate Copy() => (ShipmentCoordinate)MemberwiseClone();
}

/*
 * Describes the result of a shipment optimization run: routed and unrouted shipments, status,
 * violations, timing, totals, and the raw request and reply text. Two subclasses add per-vehicle
 * detail, one for a run over several vehicles and one for a run with a single vehicle.
 * PreviousResult lets one result point to an earlier one.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Cyritia.Main.GisProvider.Data;

public class OptimizationResult
{
    public List<ShipmentCoordinates> RoutedShipments { get; set; }

    public List<ShipmentCoordinates> UnRoutedShipments { get; set; }

    public ResultStatus Status { get; set; }

    public string[] Violations { get; set; }

    public long ExcecutionTimeInMs { get; set; }

    public Exception Exception { get; set; }

    public string ErrorMessage { get; set; }

    /// <summary>
    /// This count is kept apart from UnRoutedShipments, and nothing here keeps the two in step.
    /// </summary>
    public int NumberOfUnscheduledOrders { get; set; }

    public int TotalDrivingTime { get; set; }

    public int TotalTourDistance { get; set; }

    public int TotalDelay { get; set; }

    public string XServerRequest { get; set; }

    public string XServerReply { get; set; }

    public int NumberOfReOptimizations { get; set; }

    public ReoptimizationMode ReoptimizationModes { get; set; }

    public OptimizationResult PreviousResult { get; set; }
}

public class OptimizeShipmentsMultipleVehiclesResult : OptimizationResult
{
    /// <summary>
    /// Every list starts empty here, so callers can add to them at once. The single-vehicle result
    /// has no such constructor, so its inherited lists start null.
    /// </summary>
    public OptimizeShipmentsMultipleVehiclesResult()
    {
        RoutedShipments = new List<ShipmentCoordinates>();
        UnRoutedShipments = new List<ShipmentCoordinates>();
        RoutedVehicles = new List<Vehicle>();
        UnRoutedVehicles = new List<Vehicle>();
        TourReports = new List<TourReport>();
    }

    public int NumberOfTours { get; set; }

    public List<Vehicle> RoutedVehicles { get; set; }
    public List<Vehicle> UnRoutedVehicles { get; set; }

    public List<TourReport> TourReports { get; set; }
}

public class OptimizeShipmentsSingleVehicleResult : OptimizationResult
{
    public int InputplanLength { get; set; }

    public string IsTerminalDistribution { get; set; } // is a terminal a distribution?

    public Vehicle Vehicle { get; set; }

    public TourReport TourReport { get; set; }
}

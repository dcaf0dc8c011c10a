/*
 * Summary figures for a tour: the optional vehicle, travel, driving and service time, distance,
 * and optional start and end times.
 */
using Cyritia.Main.GisProvider.Data;
using System;

namespace Cyritia.Main.GisProvider.Data
{
    public class TourReport
    {
        public Vehicle? Vehicle { get; set; }
        public decimal TravelTime { get; set; }
        public decimal DrivingTime { get; set; }
        public decimal ServiceTime { get; set; }
        public decimal Distance { get; set; }
        public DateTime? StartTime { get; set; }
        public DateTime? EndTime { get; set; }
    }
}

using System;

using Cyritia.Main.Utility;

#pragma warning disable

namespace Cyritia.Main.Model.Registers;

/// <summary>
/// Klassen för fordon
/// </summary>
public class Vehicle
{
    public Vehicle()
    {
    }

    /// <summary>
    /// Enum för indikering av om sökningen skall göras på namn, nummer eller reg.nr
    /// </summary>
    public enum VehicleSearchTypes
    {
        /// <summary>
        /// Alla fordon med det givna namnet
        /// </summary>
        Name = 1,

        /// <summary>
        /// ID för samtliga fordon med det givna numret
        /// </summary>
        Number,

        /// <summary>
        /// Alla fordon med det givna märket
        /// </summary>
        Brand,

        /// <summary>
        /// Alla fordon med den givna modellen
        /// </summary>
        Model,

        /// <summary>
        /// Fordon med samma regnr
        /// </summary>
        RegNo
    }
}

using System;

using NodaTime;

using Cyritia.Main.Utility;

#pragma warning disable

namespace Cyritia.Main.Model.Registers.Employees;

/// <summary>
/// Klassen för anställda
/// </summary>
public class Employee
{
    public Employee()
    {
    }

    /// <summary>
    /// Enum för indikering av hur sökningarna på anställda skall göras
    /// </summary>
    public enum EmployeeSearchModes
    {
        /// <summary>
        /// Efternamn
        /// </summary>
        LastName = 1,

        /// <summary>
        /// Förnamn
        /// </summary>
        FirstName,

        /// <summary>
        /// Personnummer
        /// </summary>
        PersonalNumber,

        /// <summary>
        /// Anropssignal
        /// </summary>
        CallNumber,

        /// <summary>
        /// Alla dimensioner
        /// </summary>
        All,

        /// <summary>
        /// Anställningsnummer
        /// </summary>
        EmployeeNo
    }
}

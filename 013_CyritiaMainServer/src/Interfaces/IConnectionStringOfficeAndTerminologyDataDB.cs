using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces;

/// <summary>
/// Reads the system, update and office/terminology data that a client needs to start up against an
/// installation.
/// </summary>
public interface IConnectionStringOfficeAndTerminologyDataDB
{

    /// <summary>
    /// Checks and retrieves the system data, checks if we have valid output before returning to the instance to create a FOM formulation listing.
    /// </summary>
    /// <param name="BPI_ComputerName">a value coming from AlphaSQLComputerName or from, in some cases, TaskDriverComputerName</param>
    /// <param name="BPI_Path">a value coming from AlphaSQLComputerName or from, in some cases, TaskDriverPath</param>
    SimpleSystemAndBinaryProgramInstallationData GetSystemDataFromDatabase(string BPI_ComputerName, string BPI_Path);

    /// <summary>
    /// Retrieves the system update data.
    /// </summary>
    SimpleSystemUpdateData GetSystemUpdateDataFromDatabase();

    /// <summary>
    /// Checks and retrieves the system data, checks if we have valid output before returning to the instance to create a FOM formulation listing.
    /// </summary>
    /// <param name="BPI_ComputerName">a value coming from AlphaSQLComputerName or from, in some cases, TaskDriverComputerName</param>
    /// <param name="BPI_Path">a value coming from AlphaSQLComputerName or from, in some cases, TaskDriverPath</param>
    SimpleOfficeAndTerminologyData GetOfficeAndTerminologyDataFromDatabase2(string BPI_ComputerName, string BPI_Path);
}

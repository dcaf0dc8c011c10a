/*
 * Fetches, over REST, the installation data, update data, and office-and-terminology data that are
 * kept in the database. None of the methods has a local branch. Each one builds a new parameter
 * object from its arguments, hands it with a fixed route to the injected caller's RestCall, and
 * returns what comes back, so errors and empty answers follow the caller's own handling.
 */
using Cyritia.Main.Api.Model.Parameters;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.ServerProxy;

/// <summary>
/// Client-side implementation of IConnectionStringOfficeAndTerminologyDataDB. Each method sends its arguments as a
/// parameter object to the matching /ConnectionStringOfficeAndTerminologyDataDB/ route and returns the deserialized result.
/// </summary>
public class ConnectionStringOfficeAndTerminologyDataDB : IConnectionStringOfficeAndTerminologyDataDB
{
    private readonly ICallerBase _callerBase;
    /// <summary>
    /// Only the caller is kept. Which server is reached, and how sign-in happens, depend wholly on
    /// the caller passed in.
    /// </summary>
    public ConnectionStringOfficeAndTerminologyDataDB(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }

    public SimpleSystemAndBinaryProgramInstallationData GetSystemDataFromDatabase(string BPI_ComputerName, string BPI_Path)
    {
        // The computer name and the path go out unchanged.
        // GetOfficeAndTerminologyDataFromDatabase2 below sends the same pair to its own route.
        return _callerBase.RestCall<SimpleSystemAndBinaryProgramInstallationData>("/ConnectionStringOfficeAndTerminologyDataDB/GetSystemDataFromDatabase/", new ConnectionStringOfficeAndTerminologyDataDBGetSystemDataFromDatabaseParameter() { BPI_ComputerName = BPI_ComputerName, BPI_Path = BPI_Path });
    }

    public SimpleSystemUpdateData GetSystemUpdateDataFromDatabase()
    {
        return _callerBase.RestCall<SimpleSystemUpdateData>("/ConnectionStringOfficeAndTerminologyDataDB/GetSystemUpdateDataFromDatabase/", new ConnectionStringOfficeAndTerminologyDataDBGetSystemUpdateDataFromDatabaseParameter());
    }

    public SimpleOfficeAndTerminologyData GetOfficeAndTerminologyDataFromDatabase2(string BPI_ComputerName, string BPI_Path)
    {
        return _callerBase.RestCall<SimpleOfficeAndTerminologyData>("/ConnectionStringOfficeAndTerminologyDataDB/GetOfficeAndTerminologyDataFromDatabase2/", new ConnectionStringOfficeAndTerminologyDataDBGetOfficeAndTerminologyDataFromDatabaseParameter() { BPI_ComputerName = BPI_ComputerName, BPI_Path = BPI_Path });
    }
}

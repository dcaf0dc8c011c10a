/*
 * Declares reads of system data, update data, and office-and-terminology data. Two of the three
 * are keyed by computer name and path, while the update read takes no arguments.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces
{
    public interface IConnectionStringOfficeAndTerminologyDataDB
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        SimpleSystemAndBinaryProgramInstallationData GetSystemDataFromDatabase(string BPI_ComputerName, string BPI_Path);
        SimpleSystemUpdateData GetSystemUpdateDataFromDatabase();
        SimpleOfficeAndTerminologyData GetOfficeAndTerminologyDataFromDatabase(string BPI_ComputerName, string BPI_Path);

    }
}

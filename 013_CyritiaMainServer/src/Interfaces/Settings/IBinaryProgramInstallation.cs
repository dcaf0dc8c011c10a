/*
 * Reads every BinaryProgramInstallation for OFF_Id as a list and saves a nullable list back,
 * reporting success as bool.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings
{
    public interface IBinaryProgramInstallation
    {
        List<BinaryProgramInstallation> GetAllBinaryProgramInstallations(int OFF_Id);
        bool SaveBinaryProgramInstallations(int OFF_Id, List<BinaryProgramInstallation>? models);
    }
}

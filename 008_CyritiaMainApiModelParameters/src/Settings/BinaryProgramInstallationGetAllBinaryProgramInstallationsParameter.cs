/*
 * Holds only an OFF_Id, 0 unless the caller sets it.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class BinaryProgramInstallationGetAllBinaryProgramInstallationsParameter
    {
        public int OFF_Id { get; set; }
    }
}

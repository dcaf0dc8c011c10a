/*
 * Carries two settable integer properties, OFF_Id and PGS_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPackageColumnControlsOldParameter
    {
        public int OFF_Id { get; set; }
        public int PGS_Id { get; set; }
    }
}

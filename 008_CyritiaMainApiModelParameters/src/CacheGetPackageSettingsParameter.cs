/*
 * Carries an int OFF_Id plus a PGS_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPackageSettingsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? PGS_Ids { get; set; }
    }
}

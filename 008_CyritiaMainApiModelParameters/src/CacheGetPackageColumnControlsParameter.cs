/*
 * Carries an int OFF_Id plus a PGC_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPackageColumnControlsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? PGC_Ids { get; set; }
    }
}

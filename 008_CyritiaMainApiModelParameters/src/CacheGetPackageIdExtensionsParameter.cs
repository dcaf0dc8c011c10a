/*
 * Carries an int OFF_Id plus a PIE_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPackageIdExtensionsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? PIE_Ids { get; set; }
    }
}

/*
 * Carries an int OFF_Id plus a PCA_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPackageIdCalculationsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? PCA_Ids { get; set; }
    }
}

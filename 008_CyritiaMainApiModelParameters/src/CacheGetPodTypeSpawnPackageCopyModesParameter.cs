/*
 * Carries an int OFF_Id plus a PSX_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPodTypeSpawnPackageCopyModesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? PSX_Ids { get; set; }
    }
}

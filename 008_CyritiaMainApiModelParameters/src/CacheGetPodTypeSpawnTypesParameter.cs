/*
 * Carries an int OFF_Id plus two lists, POT_Ids and POX_Ids, either possibly null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPodTypeSpawnTypesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? POT_Ids { get; set; }
        public List<int>? POX_Ids { get; set; }
    }
}

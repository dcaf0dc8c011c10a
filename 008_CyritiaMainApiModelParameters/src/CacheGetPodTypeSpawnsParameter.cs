/*
 * Carries an int OFF_Id plus a POP_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPodTypeSpawnsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? POP_Ids { get; set; }
    }
}

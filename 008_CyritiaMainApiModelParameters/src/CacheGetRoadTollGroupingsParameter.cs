/*
 * Carries an int OFF_Id plus two lists, COU_Ids and RTG_Ids, either possibly null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetRoadTollGroupingsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? COU_Ids { get; set; }
        public List<int>? RTG_Ids { get; set; }
    }
}

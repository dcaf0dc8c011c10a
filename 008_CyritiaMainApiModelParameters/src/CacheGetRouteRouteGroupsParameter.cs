/*
 * Carries an OFF_Id integer plus ROU_Ids and RRG_Ids integer lists, either of which may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetRouteRouteGroupsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? ROU_Ids { get; set; }
        public List<int>? RRG_Ids { get; set; }
    }
}

/*
 * Carries an int OFF_Id plus a ROG_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetRouteGroupsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? ROG_Ids { get; set; }
    }
}

/*
 * Carries an int OFF_Id plus a ROT_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetRouteTypesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? ROT_Ids { get; set; }
    }
}

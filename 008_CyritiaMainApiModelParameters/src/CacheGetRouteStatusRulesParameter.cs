/*
 * Carries three settable integer properties: OFF_Id, ROU_Id and RSR_Id.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetRouteStatusRulesParameter
    {
        public int OFF_Id { get; set; }
        public int ROU_Id { get; set; }
        public int RSR_Id { get; set; }
    }
}

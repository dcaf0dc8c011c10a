/*
 * Carries three settable integer properties: OFF_Id, ROU_Id and RST_Id.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetRouteServiceTypesParameter
    {
        public int OFF_Id { get; set; }
        public int ROU_Id { get; set; }
        public int RST_Id { get; set; }
    }
}

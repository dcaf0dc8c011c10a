/*
 * Carries an int OFF_Id plus two lists, ROU_Ids and RDO_Ids, either possibly null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetRouteDeliveryOptionsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? ROU_Ids { get; set; }
        public List<int>? RDO_Ids { get; set; }
    }
}

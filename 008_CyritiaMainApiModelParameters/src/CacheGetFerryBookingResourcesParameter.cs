/*
 * Plain parameter holder: an OFF_Id and two optional, nullable lists, FBO_Ids and FBR_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetFerryBookingResourcesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? FBO_Ids { get; set; }
        public List<int>? FBR_Ids { get; set; }
    }
}

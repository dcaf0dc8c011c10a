/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of FBT_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetFerryBookingStatusesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? FBT_Ids { get; set; }
    }
}

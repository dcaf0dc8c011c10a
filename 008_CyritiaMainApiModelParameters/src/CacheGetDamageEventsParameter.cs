/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of DAE_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetDamageEventsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? DAE_Ids { get; set; }
    }
}

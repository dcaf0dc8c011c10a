/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of DTE_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetDamageTypeEventsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? DTE_Ids { get; set; }
    }
}

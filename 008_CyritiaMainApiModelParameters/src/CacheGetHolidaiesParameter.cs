/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of HOL_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetHolidaiesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? HOL_Ids { get; set; }
    }
}

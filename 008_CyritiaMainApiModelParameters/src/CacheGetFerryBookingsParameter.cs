/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of FBO_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetFerryBookingsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? FBO_Ids { get; set; }
    }
}

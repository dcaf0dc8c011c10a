/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of APA_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetAddressPositionAccuraciesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? APA_Ids { get; set; }
    }
}

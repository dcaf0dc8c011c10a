/*
 * Carries an int OFF_Id plus a VHC_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetVehiclesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? VHC_Ids { get; set; }
    }
}

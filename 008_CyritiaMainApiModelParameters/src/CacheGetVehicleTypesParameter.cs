/*
 * Carries an int OFF_Id plus a VHT_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetVehicleTypesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? VHT_Ids { get; set; }
    }
}

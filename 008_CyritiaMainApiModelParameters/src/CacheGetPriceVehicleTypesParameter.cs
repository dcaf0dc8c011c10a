/*
 * Carries an int OFF_Id plus a PVT_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPriceVehicleTypesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? PVT_Ids { get; set; }
    }
}

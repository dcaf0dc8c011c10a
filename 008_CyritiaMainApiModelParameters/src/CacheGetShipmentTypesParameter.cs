/*
 * Carries an int OFF_Id plus an STY_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetShipmentTypesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? STY_Ids { get; set; }
    }
}

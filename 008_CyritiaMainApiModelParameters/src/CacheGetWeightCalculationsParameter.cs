/*
 * Carries an int OFF_Id plus a WCA_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetWeightCalculationsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? WCA_Ids { get; set; }
    }
}

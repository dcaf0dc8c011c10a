/*
 * Carries an OFF_Id integer plus a PMO_Ids integer list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPriceModesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? PMO_Ids { get; set; }
    }
}

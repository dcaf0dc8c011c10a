/*
 * Carries an int OFF_Id plus a ROC_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetRouteOptimizerColumnControlsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? ROC_Ids { get; set; }
    }
}

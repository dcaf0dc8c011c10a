/*
 * Carries an OFF_Id integer plus a HOH_Ids integer list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetHubOpeningHoursParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? HOH_Ids { get; set; }
    }
}

/*
 * Carries an int OFF_Id plus an SWG_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetStateWindowSettingssParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? SWG_Ids { get; set; }
    }
}

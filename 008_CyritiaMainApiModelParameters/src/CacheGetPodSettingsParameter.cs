/*
 * Carries an int OFF_Id plus a POS_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPodSettingsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? POS_Ids { get; set; }
    }
}

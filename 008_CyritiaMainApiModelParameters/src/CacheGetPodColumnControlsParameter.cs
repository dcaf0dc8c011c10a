/*
 * Carries an int OFF_Id plus a PDC_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPodColumnControlsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? PDC_Ids { get; set; }
    }
}

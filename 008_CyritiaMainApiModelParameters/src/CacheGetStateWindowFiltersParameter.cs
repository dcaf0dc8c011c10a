/*
 * Carries an int OFF_Id plus an SFI_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetStateWindowFiltersParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? SFI_Ids { get; set; }
    }
}

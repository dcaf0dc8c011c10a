/*
 * Carries an int OFF_Id plus an SWC_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetStateWindowColumnsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? SWC_Ids { get; set; }
    }
}

/*
 * Carries an int OFF_Id plus an SWP_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetStateWindowPanesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? SWP_Ids { get; set; }
    }
}

/*
 * Carries an int OFF_Id plus an SWW_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetStateWindowWindowsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? SWW_Ids { get; set; }
    }
}

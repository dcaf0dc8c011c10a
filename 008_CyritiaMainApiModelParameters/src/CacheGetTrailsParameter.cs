/*
 * Carries an int OFF_Id plus a TRA_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetTrailsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? TRA_Ids { get; set; }
    }
}

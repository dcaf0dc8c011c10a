/*
 * Carries an int OFF_Id plus a REG_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetRegionsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? REG_Ids { get; set; }
    }
}

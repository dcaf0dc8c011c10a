/*
 * Carries an OFF_Id integer plus a PTY_Ids integer list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPriceTypesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? PTY_Ids { get; set; }
    }
}

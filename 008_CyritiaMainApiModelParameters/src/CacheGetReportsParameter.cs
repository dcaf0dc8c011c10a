/*
 * Carries an int OFF_Id plus a REP_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetReportsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? REP_Ids { get; set; }
    }
}

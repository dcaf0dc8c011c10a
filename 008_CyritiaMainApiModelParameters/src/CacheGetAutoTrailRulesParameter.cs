/*
 * Carries an OFF_Id integer plus TRA_Ids and ATR_Ids integer lists, either of which may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetAutoTrailRulesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? TRA_Ids { get; set; }
        public List<int>? ATR_Ids { get; set; }
    }

}

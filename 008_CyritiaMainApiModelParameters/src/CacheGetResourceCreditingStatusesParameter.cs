/*
 * Carries an OFF_Id integer plus an RCS_Ids integer list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetResourceCreditingStatusesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? RCS_Ids { get; set; }
    }
}

/*
 * Carries an int OFF_Id plus two lists, NOP_Ids and NPS_Ids, either of which may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetNotificationPreferenceSelectionsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? NOP_Ids { get; set; }
        public List<int>? NPS_Ids { get; set; }
    }
}

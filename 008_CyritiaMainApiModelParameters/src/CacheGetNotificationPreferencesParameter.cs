/*
 * Carries an int OFF_Id plus two lists, CUS_Ids and NOP_Ids, either possibly null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetNotificationPreferencesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? CUS_Ids { get; set; }
        public List<int>? NOP_Ids { get; set; }
    }
}

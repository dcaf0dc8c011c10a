/*
 * Carries an int OFF_Id plus two lists, OSC_Ids and OSB_Ids, either possibly null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetObjectScheduleBreaksParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? OSC_Ids { get; set; }
        public List<int>? OSB_Ids { get; set; }
    }
}

/*
 * Carries an int OFF_Id plus an OSC_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetObjectSchedulesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? OSC_Ids { get; set; }
    }
}

/*
 * Carries two ints, OFF_Id and a single SHS_Id, each zero unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetScheduleSettingsParameter
    {
        public int OFF_Id { get; set; }
        public int SHS_Id { get; set; }
    }
}

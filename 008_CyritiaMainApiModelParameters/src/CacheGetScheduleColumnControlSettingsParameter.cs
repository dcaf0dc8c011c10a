/*
 * Carries three ints, OFF_Id, SHS_Id and SHO_Id, each zero unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetScheduleColumnControlSettingsParameter
    {
        public int OFF_Id { get; set; }
        public int SHS_Id { get; set; }
        public int SHO_Id { get; set; }
    }
}

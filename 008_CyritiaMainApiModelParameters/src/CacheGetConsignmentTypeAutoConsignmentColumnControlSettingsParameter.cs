/*
 * Carries three settable integer properties, OFF_Id, CNT_Id and CTC_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetConsignmentTypeAutoConsignmentColumnControlSettingsParameter
    {
        public int OFF_Id { get; set; }
        public int CNT_Id { get; set; }
        public int CTC_Id { get; set; }
    }
}

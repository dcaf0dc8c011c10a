/*
 * Carries two ints, OFF_Id and a single SHC_Id, each zero unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetScheduleColumnControlsParameter
    {
        public int OFF_Id { get; set; }
        public int SHC_Id { get; set; }
    }
}

/*
 * Carries two settable integer properties, OFF_Id and RET_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetReportTypesParameter
    {
        public int OFF_Id { get; set; }
        public int RET_Id { get; set; }
    }
}

/*
 * Carries two settable integer properties, OFF_Id and REV_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetReportVersionsParameter
    {
        public int OFF_Id { get; set; }
        public int REV_Id { get; set; }
    }
}

/*
 * Carries two settable integer properties, OFF_Id and ORE_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetReportObjectReportParameter
    {
        public int OFF_Id { get; set; }
        public int ORE_Id { get; set; }
    }
}

/*
 * Carries two settable integer properties, OFF_Id and PSY_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPackageScanTypesParameter
    {
        public int OFF_Id { get; set; }
        public int PSY_Id { get; set; }
    }
}

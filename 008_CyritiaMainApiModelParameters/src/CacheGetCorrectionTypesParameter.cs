/*
 * Carries two settable integer properties, OFF_Id and CTY_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetCorrectionTypesParameter
    {
        public int OFF_Id { get; set; }
        public int CTY_Id { get; set; }
    }
}

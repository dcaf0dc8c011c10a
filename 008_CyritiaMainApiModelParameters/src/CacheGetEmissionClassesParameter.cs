/*
 * Carries two settable integer properties, OFF_Id and EMC_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetEmissionClassesParameter
    {
        public int OFF_Id { get; set; }
        public int EMC_Id { get; set; }
    }
}

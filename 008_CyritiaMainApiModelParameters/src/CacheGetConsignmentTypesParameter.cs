/*
 * Carries two settable integer properties, OFF_Id and CNT_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetConsignmentTypesParameter
    {
        public int OFF_Id { get; set; }
        public int CNT_Id { get; set; }
    }
}

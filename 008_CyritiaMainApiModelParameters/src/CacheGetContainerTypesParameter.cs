/*
 * Carries two settable integer properties, OFF_Id and COT_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetContainerTypesParameter
    {
        public int OFF_Id { get; set; }
        public int COT_Id { get; set; }
    }
}

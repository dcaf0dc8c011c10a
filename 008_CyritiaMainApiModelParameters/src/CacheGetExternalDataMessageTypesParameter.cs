/*
 * Carries two settable integer properties, OFF_Id and EMT_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetExternalDataMessageTypesParameter
    {
        public int OFF_Id { get; set; }
        public int EMT_Id { get; set; }
    }
}

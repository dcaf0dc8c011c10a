/*
 * Carries two settable integer properties, OFF_Id and EIT_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetExternalDataFixedFormatTypesParameter
    {
        public int OFF_Id { get; set; }
        public int EIT_Id { get; set; }
    }
}

/*
 * Carries two settable integer properties, OFF_Id and EFT_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetExternalFileExtensionTypesParameter
    {
        public int OFF_Id { get; set; }
        public int EFT_Id { get; set; }
    }
}

/*
 * Carries two settable integer properties, OFF_Id and EFI_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetExternalDataFixedFormatsParameter
    {
        public int OFF_Id { get; set; }
        public int EFI_Id { get; set; }
    }
}

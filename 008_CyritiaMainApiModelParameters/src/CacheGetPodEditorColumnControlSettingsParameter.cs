/*
 * Carries three settable integer properties, OFF_Id, PSE_Id and PCL_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPodEditorColumnControlSettingsParameter
    {
        public int OFF_Id { get; set; }
        public int PSE_Id { get; set; }
        public int PCL_Id { get; set; }
    }
}

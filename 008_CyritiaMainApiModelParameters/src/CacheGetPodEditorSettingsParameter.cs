/*
 * Carries two settable integer properties, OFF_Id and PSE_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPodEditorSettingsParameter
    {
        public int OFF_Id { get; set; }
        public int PSE_Id { get; set; }
    }
}

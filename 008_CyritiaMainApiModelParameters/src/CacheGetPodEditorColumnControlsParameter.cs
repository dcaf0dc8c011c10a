/*
 * Carries two settable integer properties, OFF_Id and PCT_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPodEditorColumnControlsParameter
    {
        public int OFF_Id { get; set; }
        public int PCT_Id { get; set; }
    }
}

/*
 * Carries two settable integer properties, OFF_Id and POS_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPodColumnControlSettingsParameter
    {
        public int OFF_Id { get; set; }
        public int POS_Id { get; set; }
    }
}

/*
 * Carries two settable integer properties, OFF_Id and FOS_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetFormUserControlsParameter
    {
        public int OFF_Id { get; set; }
        public int FOS_Id { get; set; }
    }
}

/*
 * Carries two settable integer properties, OFF_Id and ISS_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetInternetOrderSearchColumnControlSettingsParameter
    {
        public int OFF_Id { get; set; }
        public int ISS_Id { get; set; }
    }
}

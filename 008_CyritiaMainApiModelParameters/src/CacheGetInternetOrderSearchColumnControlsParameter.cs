/*
 * Carries two settable integer properties, OFF_Id and ISC_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetInternetOrderSearchColumnControlsParameter
    {
        public int OFF_Id { get; set; }
        public int ISC_Id { get; set; }
    }
}

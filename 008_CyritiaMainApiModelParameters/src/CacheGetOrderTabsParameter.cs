/*
 * Carries three settable integer properties: OFF_Id, OSE_Id and OTA_Id.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetOrderTabsParameter
    {
        public int OFF_Id { get; set; }
        public int OSE_Id { get; set; }
        public int OTA_Id { get; set; }
    }
}

/*
 * Plain parameter holder: an OFF_Id and a single DSS_Id, which defaults to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetDesignShipmentSettingsParameter
    {
        public int OFF_Id { get; set; }
        public int DSS_Id { get; set; }
    }
}

/*
 * Carries an int OFF_Id plus an HSE_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetHomeDeliverySettingsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? HSE_Ids { get; set; }
    }
}

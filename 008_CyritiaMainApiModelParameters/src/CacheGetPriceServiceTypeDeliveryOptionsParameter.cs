/*
 * Carries an int OFF_Id plus a PSD_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPriceServiceTypeDeliveryOptionsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? PSD_Ids { get; set; }
    }
}

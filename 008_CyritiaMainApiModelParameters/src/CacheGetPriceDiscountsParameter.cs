/*
 * Carries an int OFF_Id plus a PDI_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPriceDiscountsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? PDI_Ids { get; set; }
    }
}

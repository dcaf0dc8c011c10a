/*
 * Carries an int OFF_Id plus a PLI_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPriceListsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? PLI_Ids { get; set; }
    }
}

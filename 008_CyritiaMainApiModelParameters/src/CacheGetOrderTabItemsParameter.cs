/*
 * Carries an int OFF_Id plus an ORT_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetOrderTabItemsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? ORT_Ids { get; set; }
    }
}

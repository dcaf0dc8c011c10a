/*
 * Carries an int OFF_Id plus an RPA_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetResourcePriceAccessesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? RPA_Ids { get; set; }
    }
}

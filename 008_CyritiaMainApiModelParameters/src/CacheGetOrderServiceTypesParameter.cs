/*
 * Carries an int OFF_Id plus a PST_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetOrderServiceTypesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? PST_Ids { get; set; }
    }
}

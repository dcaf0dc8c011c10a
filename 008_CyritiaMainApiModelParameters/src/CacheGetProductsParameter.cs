/*
 * Carries an int OFF_Id plus a PRO_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetProductsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? PRO_Ids { get; set; }
    }
}

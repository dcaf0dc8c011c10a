/*
 * Carries an int OFF_Id plus a SUP_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetSuppliersParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? SUP_Ids { get; set; }
    }
}

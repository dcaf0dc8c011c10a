/*
 * Carries an int OFF_Id plus a MAS_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetMaterialSitesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? MAS_Ids { get; set; }
    }
}

/*
 * Carries an int OFF_Id plus an RDI_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetRuralDistrictsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? RDI_Ids { get; set; }
    }
}

/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of FDE_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetFerryDeparturesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? FDE_Ids { get; set; }
    }
}

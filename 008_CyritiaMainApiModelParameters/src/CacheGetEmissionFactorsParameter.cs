/*
 * Plain parameter holder: an OFF_Id and two optional, nullable lists, parentIds and EMF_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetEmissionFactorsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? parentIds { get; set; }
        public List<int>? EMF_Ids { get; set; }
    }
}

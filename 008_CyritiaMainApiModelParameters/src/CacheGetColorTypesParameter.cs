/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of SWU_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetColorTypesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? SWU_Ids { get; set; }
    }
}

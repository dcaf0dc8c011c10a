/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of FOR_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetFormsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? FOR_Ids { get; set; }
    }
}

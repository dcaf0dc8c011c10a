/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of BDP_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetBinaryDataProgramsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? BDP_Ids { get; set; }
    }
}

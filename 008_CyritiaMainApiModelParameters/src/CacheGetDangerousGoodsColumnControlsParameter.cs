/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of DCC_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetDangerousGoodsColumnControlsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? DCC_Ids { get; set; }
    }
}

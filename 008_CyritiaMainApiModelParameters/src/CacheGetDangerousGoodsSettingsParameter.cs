/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of DGS_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetDangerousGoodsSettingsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? DGS_Ids { get; set; }
    }
}

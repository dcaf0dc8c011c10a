/*
 * Carries two settable integer properties, OFF_Id and DGS_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetDangerousGoodsColumnControlSettingsParameter
    {
        public int OFF_Id { get; set; }
        public int DGS_Id { get; set; }
    }
}

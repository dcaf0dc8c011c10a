/*
 * Carries an int OFF_Id plus a PIS_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPriceItemSettingsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? PIS_Ids { get; set; }
    }
}

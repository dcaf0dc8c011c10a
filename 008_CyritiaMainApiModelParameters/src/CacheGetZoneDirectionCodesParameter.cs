/*
 * Carries an int OFF_Id plus a ZDC_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetZoneDirectionCodesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? ZDC_Ids { get; set; }
    }
}

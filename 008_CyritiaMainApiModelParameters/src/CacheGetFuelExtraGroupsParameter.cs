/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of FEG_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetFuelExtraGroupsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? FEG_Ids { get; set; }
    }
}

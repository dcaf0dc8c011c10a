/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of CIS_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetCustomerImportSettingsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? CIS_Ids { get; set; }
    }
}

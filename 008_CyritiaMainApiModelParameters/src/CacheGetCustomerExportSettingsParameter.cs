/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of CES_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetCustomerExportSettingsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? CES_Ids { get; set; }
    }
}

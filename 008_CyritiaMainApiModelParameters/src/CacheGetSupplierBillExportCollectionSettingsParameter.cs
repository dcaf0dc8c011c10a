/*
 * Carries an int OFF_Id plus an SCS_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetSupplierBillExportCollectionSettingsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? SCS_Ids { get; set; }
    }
}

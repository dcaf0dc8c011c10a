/*
 * Carries an int OFF_Id plus an ICS_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetInvoiceExportCollectionSettingsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? ICS_Ids { get; set; }
    }
}

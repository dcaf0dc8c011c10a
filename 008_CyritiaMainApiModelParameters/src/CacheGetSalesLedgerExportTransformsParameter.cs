/*
 * Carries an int OFF_Id plus an STR_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetSalesLedgerExportTransformsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? STR_Ids { get; set; }
    }
}

/*
 * Carries an int OFF_Id plus a SET_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetSupplierBillExportTypesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? SET_Ids { get; set; }
    }
}

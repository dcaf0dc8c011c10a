/*
 * Carries an int OFF_Id plus an SPT_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetSupplierBillPeriodTypesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? SPT_Ids { get; set; }
    }
}

/*
 * Carries an int OFF_Id plus an SBP_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetSupplierBillPeriodsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? SBP_Ids { get; set; }
    }
}

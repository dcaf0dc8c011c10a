/*
 * Carries an int OFF_Id plus an SII_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetSupplierBillIntervalsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? SII_Ids { get; set; }
    }
}

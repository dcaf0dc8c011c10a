/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of CII_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetCustomerInvoiceIntervalsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? CII_Ids { get; set; }
    }
}

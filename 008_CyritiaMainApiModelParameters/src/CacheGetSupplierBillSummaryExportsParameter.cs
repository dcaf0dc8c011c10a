/*
 * Carries two ints, OFF_Id and a single SSU_Id, each zero unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetSupplierBillSummaryExportsParameter
    {
        public int OFF_Id { get; set; }
        public int SSU_Id { get; set; }
    }
}

/*
 * Pairs OFF_Id with SBA_Id as two settable ints, each zero unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills
{
    public class BillAdditionGetAllSingleParameter
    {
        public int OFF_Id { get; set; }
        public int SBA_Id { get; set; }
    }
}

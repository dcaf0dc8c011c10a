/*
 * Pairs OFF_Id with SII_Id as two settable ints, each zero unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills
{
    public class SupplierBillGetSuppliers2Parameter
    {
        public int OFF_Id { get; set; }
        public int SII_Id { get; set; }
    }
}

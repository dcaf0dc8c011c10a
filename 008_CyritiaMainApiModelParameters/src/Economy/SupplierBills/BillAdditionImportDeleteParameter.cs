/*
 * Same two members as BillAdditionImportCheckDeleteParameter: OFF_Id and itemId, both ints.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills
{
    public class BillAdditionImportDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int itemId { get; set; }
    }
}

/*
 * Carries OFF_Id and itemId, both ints that default to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills
{
    public class BillAdditionImportCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int itemId { get; set; }
    }
}

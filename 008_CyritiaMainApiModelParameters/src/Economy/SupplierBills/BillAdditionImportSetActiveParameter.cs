/*
 * Carries OFF_Id, itemId and an active flag, which defaults to false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills
{
    public class BillAdditionImportSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int itemId { get; set; }
        public bool active { get; set; }
    }
}

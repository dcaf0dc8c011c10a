/*
 * Carries OFF_Id, itemId and one bool property; the ints default to 0 and the bool to false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills
{
    public class BillAdditionImportChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int itemId { get; set; }
        public bool up { get; set; }
    }
}

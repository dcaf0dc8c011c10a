/*
 * Carries OFF_Id, BAI_Id and a BAI_Name string; the string is null unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills
{
    public class BillAdditionImportNameBusyParameter
    {
        public int OFF_Id { get; set; }
        public int BAI_Id { get; set; }
        public string BAI_Name { get; set; }
    }
}

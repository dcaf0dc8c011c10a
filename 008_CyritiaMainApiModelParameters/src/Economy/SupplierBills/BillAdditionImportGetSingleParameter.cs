/*
 * Carries OFF_Id and BAI_Id, both ints defaulting to 0.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills
{
    public class BillAdditionImportGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int BAI_Id { get; set; }
    }
}

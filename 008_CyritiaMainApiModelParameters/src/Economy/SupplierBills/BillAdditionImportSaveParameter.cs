/*
 * Wraps one BillAdditionImport in the mod property, null until assigned.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills
{
    public class BillAdditionImportSaveParameter
    {
        public BillAdditionImport mod { get; set; }
    }
}

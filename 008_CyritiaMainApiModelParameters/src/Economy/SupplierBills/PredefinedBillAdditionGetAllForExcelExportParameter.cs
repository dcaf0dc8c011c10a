/*
 * Holds a single int, OFF_Id, defaulting to 0.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills
{
    public class PredefinedBillAdditionGetAllForExcelExportParameter
    {
        public int OFF_Id { get; set; }
    }
}

namespace Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.Exports
{
    // --- Get single supplier bill summary export ---
    public class SupplierBillSummaryExportGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int SSU_Id { get; set; }
    }

    // --- Save supplier bill summary export ---
    public class SupplierBillSummaryExportSaveParameter
    {
        public int OFF_Id { get; set; }
        /// <summary>
        /// Carries an office id beside the model, unlike the other save parameters that take only
        /// the model.
        /// </summary>
        public Cyritia.Main.Model.SupplierBillSummaryExport mod { get; set; } = null!;
    }

    // --- Get all supplier bill summary exports ---
    public class SupplierBillSummaryExportGetAllParameter
    {
        public int OFF_Id { get; set; }
    }
}

using NodaTime;
using System;

namespace Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.Exports
{
    // --- Get supplier bill exports by period ---
    public class SupplierBillPeriodExportGetSupplierBillPeriodExportsParameter
    {
        public int OFF_Id { get; set; }
        public int SBP_Id { get; set; }
    }

    // --- Get supplier bill export data ---
    public class SupplierBillPeriodExportGetSupplierBillExportDataParameter
    {
        public int OFF_Id { get; set; }
        public int SES_Id { get; set; }
    }

    // --- Get supplier bill export period bills ---
    public class SupplierBillPeriodExportGetSupplierBillExportPeriodBillsParameter
    {
        public int OFF_Id { get; set; }
        public int SBI_Id { get; set; }
        public int SBP_Id { get; set; }
        public int SES_Id { get; set; }
        /// <summary>
        /// When false the request is limited to bills not yet exported; when true, bills exported
        /// before are included again.
        /// </summary>
        public bool exportAlreadyExported { get; set; }
    }

    // --- Save supplier bill export log ---
    public class SupplierBillPeriodExportSaveSupplierBillExportLogParameter
    {
        public int OFF_Id { get; set; }
        public int SEL_Id { get; set; }
        public int SEL_SBP_Id { get; set; }
        public int SEL_SBI_Id { get; set; }
        public int SEL_SES_Id { get; set; }
        public int SEL_USR_Id { get; set; }
        public int SEL_MPL_Id { get; set; }
        /// <summary>
        /// A plain DateTime carries no offset, so the caller must agree on which clock this time is
        /// taken from.
        /// </summary>
        public DateTime SEL_LogTime { get; set; }
    }

    // --- Save supplier bill export counter ---
    public class SupplierBillPeriodExportSaveSupplierBillExportCounterParameter
    {
        public int OFF_Id { get; set; }
        public int SET_Id { get; set; }
        /// <summary>
        /// The counter value is sent in full, not as an increment.
        /// </summary>
        public int SED_Counter { get; set; }
    }

    // --- Get supplier bill info ---
    public class SupplierBillPeriodExportGetSupplierBillInfoParameter
    {
        public int OFF_Id { get; set; }
        public int SBI_Id { get; set; }
    }

    // --- Get supplier bill delivery price ---
    public class SupplierBillPeriodExportGetSupplierBillDelPriceParameter
    {
        public int OFF_Id { get; set; }
        public int SBI_Id { get; set; }
    }

    // --- Get supplier bill delivery invoice number ---
    public class SupplierBillPeriodExportGetSupplierBillDelInvoiceNoParameter
    {
        public int OFF_Id { get; set; }
        /// <summary>
        /// The only request in this file keyed by a DEL_Id instead of a bill or period id.
        /// </summary>
        public int DEL_Id { get; set; }
    }

    // --- Get period account ---
    public class SupplierBillPeriodExportGetPeriodAccountParameter
    {
        public int OFF_Id { get; set; }
        public int SBP_Id { get; set; }
    }
}

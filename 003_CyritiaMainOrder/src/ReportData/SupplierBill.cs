/*
 * Loads one supplier bill's header through a loader made fresh on each call, then renders it into
 * a header report and, when asked, a spec report, both for the same OFF_Id. The loader comes from
 * the injected factory, and the reports themselves are produced by the inherited CreateReport.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Utility;
using Cyritia.Main.Order.ReportData.SupplierBills;
using Cyritia.Main.Order.ReportData.SupplierBills.Lists;
using Cyritia.Main.Report;
using ITemplateFactory = Cyritia.Main.Report.Parsers.ITemplateFactory;
using Cyritia.Main.Server.Interfaces.Economy.SupplierBills;

namespace Cyritia.Main.Order.ReportData
{
    public class SupplierBill : Report.Report
    {
        protected readonly ILoaderFactory _supplierBillsLoaderFactory;
        protected readonly ISupplierBill _supplierBillDataSource;

        public SupplierBill(ITemplateFactory templateFactory, ICache cache, ICyritiaLogger cyritiaLogger, ILoaderFactory supplierBillsLoaderFactory, ISupplierBill supplierBillDataSource) : base(templateFactory, cyritiaLogger, cache)
        {
            _supplierBillsLoaderFactory = supplierBillsLoaderFactory;
            _supplierBillDataSource = supplierBillDataSource;
        }

        /// <summary>
        /// Returns true in every case, even when loading fails; a REP_Id_Spec of zero or below
        /// skips the second report.
        /// </summary>
        public bool CreateSupplierBill(int OFF_Id, int SBI_Id, int REP_Id_Header, int REP_Id_Spec)
        {
            var supplierbillsLoader = _supplierBillsLoaderFactory.Create();
            // Stays null if Load reports failure, and CreateReport is then still called with a
            // null header.
            Header? header = null;
            if (supplierbillsLoader.Load(OFF_Id, SBI_Id, true))
            {
                header = supplierbillsLoader.Header;
            }

            CreateReport(OFF_Id, REP_Id_Header, header, true);

            if (REP_Id_Spec > 0)
            {
                CreateReport(OFF_Id, REP_Id_Spec, header, false);
            }

            return true;
        }

    }
}

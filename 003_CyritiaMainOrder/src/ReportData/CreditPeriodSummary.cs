/*
 * Loads a credit period summary for an office, date range, supplier and subcontractor as a
 * DataSet, and turns it into a Header whose three row lists are filled from the set's first three
 * tables. Create passes that header to the base class's CreateReport, together with the office's
 * stored report for this object. GetData returns the header itself.
 */
using System.Data;
using Cyritia.Main.Model.Tables;
using ITemplateFactory = Cyritia.Main.Report.Parsers.ITemplateFactory;
using Cyritia.Main.Utility;
using Cyritia.Main.Order.ReportData.CreditPeriodSummaries;
using Cyritia.Main.Server.Interfaces.Economy.SupplierBills;
using Cyritia.Main.Common;

namespace Cyritia.Main.Order.ReportData
{
    public class CreditPeriodSummary : Report.Report
    {
        protected readonly IHeaderFactory _creditPeriodSummariesHeaderFactory;
        protected readonly IPeriodSummary _periodSummaryDataSource;

        /// <summary>
        /// Returns whatever CreateReport returns. Table order matters here: table 0 feeds
        /// TransportRows, table 1 feeds AdditionRows and table 2 feeds FuelExtraRows. The data
        /// source must therefore return at least three tables in that order, and an empty table
        /// leaves its list empty.
        /// </summary>
        public bool Create(int OFF_Id,
            System.DateTime startDate, System.DateTime endDate, int SUP_Id, int SCO_Id)
        {
            DataSet ds = _periodSummaryDataSource.GetCreditPeriodSummary(OFF_Id, startDate, endDate, SUP_Id, SCO_Id);
            var header = _creditPeriodSummariesHeaderFactory.Create(OFF_Id, SUP_Id, SCO_Id, startDate, endDate);

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                header.TransportRows.Add(Row.CreateTransportRow(dr));
            }
            foreach (DataRow dr in ds.Tables[1].Rows)
            {
                header.AdditionRows.Add(Row.CreateAdditionRow(dr));
            }
            foreach (DataRow dr in ds.Tables[2].Rows)
            {
                header.FuelExtraRows.Add(Row.CreateFuelExtraRow(dr));
            }

            // _cache comes from the base report, and the report definition is looked up per office
            // and per report object.
            return CreateReport(OFF_Id, _cache.OfficeReports.GetReport(OFF_Id, ROB_ReportObject.CreditPeriodSummary), header, true);
        }

        /// <summary>
        /// Builds the same header as Create, row for row, but stops before rendering, for callers
        /// that need the figures rather than a report.
        /// </summary>
        public Header GetData(int OFF_Id,
            System.DateTime startDate, System.DateTime endDate, int SUP_Id, int SCO_Id)
        {
            DataSet ds = _periodSummaryDataSource.GetCreditPeriodSummary(OFF_Id, startDate, endDate, SUP_Id, SCO_Id);
            var header = _creditPeriodSummariesHeaderFactory.Create(OFF_Id, SUP_Id, SCO_Id, startDate, endDate);

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                header.TransportRows.Add(Row.CreateTransportRow(dr));
            }
            foreach (DataRow dr in ds.Tables[1].Rows)
            {
                header.AdditionRows.Add(Row.CreateAdditionRow(dr));
            }
            foreach (DataRow dr in ds.Tables[2].Rows)
            {
                header.FuelExtraRows.Add(Row.CreateFuelExtraRow(dr));
            }

            return header;
        }

        public CreditPeriodSummary(
            ITemplateFactory templateFactory, ICyritiaLogger cyritiaLogger, IHeaderFactory creditPeriodSummariesHeaderFactory
            , IPeriodSummary periodSummaryDataSource, ICache cache) : base(templateFactory, cyritiaLogger, cache)
        {
            _creditPeriodSummariesHeaderFactory = creditPeriodSummariesHeaderFactory;
            _periodSummaryDataSource = periodSummaryDataSource;
        }
    }
}

/*
 * Loads the invoice-summary report. The public Load hands every filter value to the data source.
 * The private Load then creates a Summary through the factory, adds each returned invoice, and
 * stores the total advance as text. A failure in either step is logged and returned as false
 * instead of being thrown.
 */
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Server.Interfaces.Reports.Queries;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.ReportData.InvoiceSummaries
{
    public class Loader
    {
        #region Public Properties

        /// <summary>
        /// Null until some Load call reaches the factory. It is assigned before any invoices are
        /// added, so a failure part way through can leave a partly filled summary here. A failed
        /// fetch leaves the earlier value in place.
        /// </summary>
        public Summary? Summary { get; private set; }

        #endregion //Public Properties

        #region Private Members

        protected readonly ISummaryFactory _summaryFactory;

        protected readonly ICyritiaLogger _cyritiaLogger;

        protected readonly IInvoiceSummary _invoiceSummaryDataSource;

        #endregion //Private Members

        #region Constructors

        public Loader(ISummaryFactory summaryFactory,
                      IInvoiceSummary invoiceSummaryDataSource,
                      ICyritiaLogger cyritiaLogger)
        {
            _summaryFactory = summaryFactory;
            _invoiceSummaryDataSource = invoiceSummaryDataSource;
            _cyritiaLogger = cyritiaLogger;
        }

        #endregion //Constructors

        #region Public Methods

        public bool Load(int OFF_Id,
                         int CUS_Id,
                         DateTime DateFrom,
                         DateTime DateTo,
                         bool ExpiredOnly,
                         int ExpiredDays,
                         bool IncludeOpen,
                         bool IncludePayed,
                         bool IncludeReminders,
                         bool IPT_1_Invoice,
                         bool IPT_2_Correction,
                         bool IPT_3_Interest,
                         bool IPT_4_Manual,
                         bool IPT_5_ManualCorrection,
                         bool IPT_6_Kickback,
                         int REG_Id)
        {
            try
            {
                // The filter flags are passed on unchanged and in the same order; the data source
                // does the selecting.
                var invoices = _invoiceSummaryDataSource.GetInvoiceSummaryData(OFF_Id,
                    CUS_Id,
                    DateFrom,
                    DateTo,
                    ExpiredOnly,
                    ExpiredDays,
                    IncludeOpen,
                    IncludePayed,
                    IncludeReminders,
                    IPT_1_Invoice,
                    IPT_2_Correction,
                    IPT_3_Interest,
                    IPT_4_Manual,
                    IPT_5_ManualCorrection,
                    IPT_6_Kickback,
                    REG_Id);

                // The inner Load catches its own exceptions and returns false, so they never reach
                // the catch below.
                return Load(OFF_Id, CUS_Id, invoices);
            }
            catch (Exception e)
            {
                _cyritiaLogger.LogError(e);
                return false;
            }
        }

        #endregion //Public Methods

        #region Private Methods

        private bool Load(int OFF_Id,
                          int CUS_Id,
                          Cyritia.Main.Model.ReportData.InvoiceSummaries.InvoiceSummary invoiceSummary)
        {
            try
            {
                Summary = _summaryFactory.Create(OFF_Id, CUS_Id);

                foreach (var invoice in invoiceSummary.Invoices)
                    Summary.AddData(invoice);

                // TotalAdvance is stored as text through ToString, after all the invoices are in.
                Summary.TotalAdvance = invoiceSummary.TotalAdvance.ToString();

                return true;
            }
            catch (Exception e)
            {
                _cyritiaLogger.LogError(e);
                return false;
            }
        }

        #endregion //Private Methods
    }
}

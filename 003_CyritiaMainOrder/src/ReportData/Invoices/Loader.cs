/*
 * Loads one invoice for reporting. It fetches the raw header model from the IInvoice data source
 * by office, invoice and IRT ids, turns it into a Header through the header factory, and then
 * calls Associate on that header. Success is reported as a bool. Any exception is logged with an
 * empty message and returned as false, so callers must check the result before using Header.
 */
using Cyritia.Main.Server.Interfaces.Reports.Queries;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.ReportData.Invoices
{
    public class Loader : ILoader
    {
        protected readonly IHeaderFactory _invoicesHeaderFactory;
        protected readonly ICyritiaLogger _cyritiaLogger;
        protected readonly IInvoice _invoiceDataSource;

        /// <summary>
        /// Only the private Load sets this. A failed call leaves the previous value, or null if
        /// nothing has been loaded yet.
        /// </summary>
        public Header? Header { get; private set; }

        public bool Load(int OFF_Id, int INH_Id, int IRT_Id, bool useOfficeAddressAsRecipient, bool includeAccounting = true, bool includeResource = false)
        {
            try
            {
                // includeAccounting and includeResource are passed on to the data source;
                // useOfficeAddressAsRecipient is not passed anywhere here.
                Cyritia.Main.Model.ReportData.Invoices.Header ihm = _invoiceDataSource.GetInvoiceData(OFF_Id, INH_Id, IRT_Id, includeAccounting, includeResource);

                bool result = Load(ihm);

                return result;
            }
            catch (Exception error)
            {
                _cyritiaLogger.LogError(error, "");

                return false;
            }
        }

        private bool Load(Cyritia.Main.Model.ReportData.Invoices.Header model)
        {
            try
            {
                // Header is assigned before Associate runs. If Associate throws, the method
                // returns false but Header still holds the new, incompletely associated header.
                Header = _invoicesHeaderFactory.Create(model);

                Header.Associate();
            }
            catch (Exception error)
            {
                _cyritiaLogger.LogError(error, "");

                return false;
            }

            return true;
        }

        public Loader(
            IHeaderFactory invoicesHeaderFactory,
            IInvoice invoiceDataSource,
            ICyritiaLogger cyritiaLogger)
        {
            _invoicesHeaderFactory = invoicesHeaderFactory;
            _invoiceDataSource = invoiceDataSource;
            _cyritiaLogger = cyritiaLogger;
        }
    }
}

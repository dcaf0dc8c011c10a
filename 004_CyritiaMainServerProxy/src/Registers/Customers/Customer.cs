/*
 * Forwards customer-level lookups to routes under /RegistersCustomersCustomer/ through the
 * injected ICallerBase, with one parameter object per call. The export call receives a DataSet.
 * Each GetOrCreate method sends a text value, such as a name, fee, days or interest held as a
 * string, and receives an int. Nothing is parsed or validated here, so each string reaches the
 * callee exactly as given.
 */
using Cyritia.Main.Api.Model.Parameters.Registers.Customers;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Registers.Customers;
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.ServerProxy.Registers.Customers
{
    /// <summary>
    /// Implements only ICustomer, while the editor proxies beside it also implement
    /// IEditorDataAccess.
    /// </summary>
    public class Customer : ICustomer
    {
        private readonly ICallerBase _callerBase;

        public Customer(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// Both flags travel unchanged in the parameter object; the tables and columns of the
        /// returned DataSet are decided by the callee.
        /// </summary>
        public DataSet GetAllForExcelExport(int OFF_Id, bool IncludeNonPaying, bool MainCustomers)
        {
            return _callerBase.RestCall<DataSet>("/RegistersCustomersCustomer/GetAllForExcelExport/", 
                new CustomerGetAllForExcelExportParameter { OFF_Id = OFF_Id, IncludeNonPaying = IncludeNonPaying, MainCustomers = MainCustomers });
        }

        public int GetOrCreateInvoiceInterval(int OFF_Id, string CII_Name)
        {
            return _callerBase.RestCall<int>("/RegistersCustomersCustomer/GetOrCreateInvoiceInterval/", 
                new CustomerGetOrCreateInvoiceIntervalParameter { OFF_Id = OFF_Id, CII_Name = CII_Name });
        }

        /// <summary>
        /// IAF_Fee is a string rather than a number, so any formatting or culture handling of the
        /// fee happens behind RestCall.
        /// </summary>
        public int GetOrCreateInvoiceFee(int OFF_Id, string IAF_Fee)
        {
            return _callerBase.RestCall<int>("/RegistersCustomersCustomer/GetOrCreateInvoiceFee/", 
                new CustomerGetOrCreateInvoiceFeeParameter { OFF_Id = OFF_Id, IAF_Fee = IAF_Fee });
        }

        public int GetOrCreatePaymentCondition(int OFF_Id, string IPC_Days)
        {
            return _callerBase.RestCall<int>("/RegistersCustomersCustomer/GetOrCreatePaymentCondition/", 
                new CustomerGetOrCreatePaymentConditionParameter { OFF_Id = OFF_Id, IPC_Days = IPC_Days });
        }

        public int GetOrCreateInterestRate(int OFF_Id, string IIR_Interest)
        {
            return _callerBase.RestCall<int>("/RegistersCustomersCustomer/GetOrCreateInterestRate/", 
                new CustomerGetOrCreateInterestRateParameter { OFF_Id = OFF_Id, IIR_Interest = IIR_Interest });
        }
    }
}

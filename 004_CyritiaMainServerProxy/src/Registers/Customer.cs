/*
 * Forwards every customer-register operation to a remote endpoint through the injected ICallerBase
 * and does no work of its own. Each public method copies its arguments unchanged into a matching
 * *Parameter object. It then calls RestCall with a fixed route under /RegistersCustomer/ that ends
 * in the method's own name, and returns whatever RestCall yields for the requested result type.
 * The only state is the caller reference set in the constructor, so the methods share nothing else
 * and impose no call order at this level.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Registers;
using Cyritia.Main.Model;
using System;
using System.Collections.Generic;
using System.Data;
using static Cyritia.Main.Model.Registers.Customer;
using NodaTime;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.ServerProxy.Registers
{
    /// <summary>
    /// Implements both IEditorDataAccess and the server-side ICustomer interface, so code written
    /// against either interface can be handed this proxy. Inside the class the bare name Customer
    /// means the proxy itself, which is why the data type is always written Model.Customer.
    /// </summary>
    public class Customer : IEditorDataAccess, Server.Interfaces.Registers.ICustomer
    {
        /// <summary>
        /// Assigned once by the constructor and read by every method; it is the only field, so the
        /// proxy carries no per-call state between requests.
        /// </summary>
        private readonly ICallerBase _callerBase;
        public Customer(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// Only OFF_Id is sent, and the Model.Customer comes straight from the call's result.
        /// Nothing on the new record is filled in by this method.
        /// </summary>
        public Model.Customer GetNew(int OFF_Id)
        {
            return _callerBase.RestCall<Model.Customer>($"/RegistersCustomer/GetNew/",
                new CustomerGetNewParameter{OFF_Id = OFF_Id});
        }
        /// <summary>
        /// Unlike SetActive or Delete, this returns the list RestCall yields rather than a success
        /// flag.
        /// </summary>
        public List<Model.Customer> SetDefault(Int32 OFF_Id, Int32 CUS_Id)
        {
            return _callerBase.RestCall<List<Model.Customer>>($"/RegistersCustomer/SetDefault/",
                new CustomerSetDefaultParameter{OFF_Id = OFF_Id, CUS_Id = CUS_Id});
        }
        /// <summary>
        /// CUS_Active is sent exactly as passed; nothing here reads the current state or inverts
        /// the flag, so false and true travel the same way.
        /// </summary>
        public bool SetActive(Int32 OFF_Id, Int32 CUS_Id, Boolean CUS_Active)
        {
            return _callerBase.RestCall<Boolean>($"/RegistersCustomer/SetActive/",
                new CustomerSetActiveParameter{OFF_Id = OFF_Id, CUS_Id = CUS_Id, CUS_Active = CUS_Active});
        }
        public bool CheckDelete(Int32 OFF_Id, Int32 CUS_Id)
        {
            return _callerBase.RestCall<Boolean>($"/RegistersCustomer/CheckDelete/",
                new CustomerCheckDeleteParameter{OFF_Id = OFF_Id, CUS_Id = CUS_Id});
        }
        public bool Delete(Int32 OFF_Id, Int32 CUS_Id)
        {
            return _callerBase.RestCall<Boolean>($"/RegistersCustomer/Delete/",
                new CustomerDeleteParameter{OFF_Id = OFF_Id, CUS_Id = CUS_Id});
        }
        /// <summary>
        /// The direction flag is the property Up (capital U), while ChangeOrderAlpha uses falling
        /// (lower case). Initializer names must match the parameter classes exactly or the code
        /// does not compile.
        /// </summary>
        public bool ChangeOrder(Int32 OFF_Id, Int32 CUS_Id, Boolean Up)
        {
            return _callerBase.RestCall<Boolean>($"/RegistersCustomer/ChangeOrder/",
                new CustomerChangeOrderParameter{OFF_Id = OFF_Id, CUS_Id = CUS_Id, Up = Up});
        }
        /// <summary>
        /// Takes no CUS_Id, so the request is scoped by OFF_Id and the falling flag alone.
        /// </summary>
        public bool ChangeOrderAlpha(Int32 OFF_Id, Boolean falling)
        {
            return _callerBase.RestCall<Boolean>($"/RegistersCustomer/ChangeOrderAlpha/",
                new CustomerChangeOrderAlphaParameter{OFF_Id = OFF_Id, falling = falling});
        }
        /// <summary>
        /// The code string is passed untrimmed and unchecked, so null or empty values reach the
        /// call as they are. CUS_Id is sent alongside it.
        /// </summary>
        public bool CheckCustomerCodeInUse(Int32 OFF_Id, Int32 CUS_Id, string CUS_CustomerCode)
        {
            return _callerBase.RestCall<Boolean>($"/RegistersCustomer/CheckCustomerCodeInUse/",
                new CustomerCheckCustomerCodeInUseParameter{OFF_Id = OFF_Id, CUS_Id = CUS_Id, CUS_CustomerCode = CUS_CustomerCode});
        }
        /// <summary>
        /// Returns a CustomerNumberResults object rather than a bool, so callers get more than a
        /// yes or no from this check.
        /// </summary>
        public CustomerNumberResults CheckCustomerNumber(Int32 OFF_Id, Int32 CUS_Id, string CUS_CustomerNumber)
        {
            return _callerBase.RestCall<CustomerNumberResults>($"/RegistersCustomer/CheckCustomerNumber/",
                new CustomerCheckCustomerNumberParameter{OFF_Id = OFF_Id, CUS_Id = CUS_Id, CUS_CustomerNumber = CUS_CustomerNumber});
        }
        /// <summary>
        /// All six arguments are copied one-to-one with no defaults applied here. Filtering rules
        /// for searchMode, searchKey, id and REG_Id are left entirely to the remote side.
        /// </summary>
        public List<Model.Customer> Search(Int32 OFF_Id, String searchMode, String searchKey, Boolean activeOnly, Int32 id, Int32 REG_Id)
        {
            return _callerBase.RestCall<List<Model.Customer>>($"/RegistersCustomer/Search/",
                new CustomerSearchParameter{OFF_Id = OFF_Id, searchMode = searchMode, searchKey = searchKey, activeOnly = activeOnly, id = id, REG_Id = REG_Id});
        }
        /// <summary>
        /// Looks a record up by the customerCode string instead of by CUS_Id; the string is sent
        /// unmodified.
        /// </summary>
        public Model.Customer GetSingleForImportUpdate(Int32 OFF_Id, string customerCode)
        {
            return _callerBase.RestCall<Model.Customer>($"/RegistersCustomer/GetSingleForImportUpdate/",
                new CustomerGetSingleForImportUpdateParameter{OFF_Id = OFF_Id, customerCode = customerCode});
        }
        /// <summary>
        /// includeTurnover is forwarded as given.
        /// </summary>
        public Model.Customer GetSingle(Int32 OFF_Id, Int32 CUS_Id, Boolean includeTurnover)
        {
            return _callerBase.RestCall<Model.Customer>($"/RegistersCustomer/GetSingle/",
                new CustomerGetSingleParameter{OFF_Id = OFF_Id, CUS_Id = CUS_Id, includeTurnover = includeTurnover});
        }
        public List<Model.Customer> GetSupplierCustomers(Int32 OFF_Id, Int32 SUP_Id)
        {
            return _callerBase.RestCall<List<Model.Customer>>($"/RegistersCustomer/GetSupplierCustomers/",
                new CustomerGetSupplierCustomersParameter{OFF_Id = OFF_Id, SUP_Id = SUP_Id});
        }
        public List<Model.Customer> GetSubcontractorCustomers(Int32 OFF_Id, Int32 SCO_Id)
        {
            return _callerBase.RestCall<List<Model.Customer>>($"/RegistersCustomer/GetSubcontractorCustomers/",
                new CustomerGetSubcontractorCustomersParameter{OFF_Id = OFF_Id, SCO_Id = SCO_Id});
        }
        /// <summary>
        /// The NoResult value from RestCall is discarded, so Save returns nothing and its outcome
        /// reaches the caller only through an exception from RestCall, if any.
        /// </summary>
        public void Save(Model.Customer mod)
        {
            _callerBase.RestCall<NoResult>($"/RegistersCustomer/Save/",
                new CustomerSaveParameter{mod = mod});
        }
        /// <summary>
        /// The DateTime is sent as passed, with its Kind left as it is; no conversion between local
        /// time and UTC happens here.
        /// </summary>
        public bool LogExternalUpdate(Int32 OFF_Id, Int32 CUS_Id, DateTime CUS_ExternalUpdateLogTime)
        {
            return _callerBase.RestCall<Boolean>($"/RegistersCustomer/LogExternalUpdate/",
                new CustomerLogExternalUpdateParameter{OFF_Id = OFF_Id, CUS_Id = CUS_Id, CUS_ExternalUpdateLogTime = CUS_ExternalUpdateLogTime});
        }
        public string GetNextFreeCustomerNumber(Int32 OFF_Id, Int32 CUS_Id)
        {
            return _callerBase.RestCall<String>($"/RegistersCustomer/GetNextFreeCustomerNumber/",
                new CustomerGetNextFreeCustomerNumberParameter{OFF_Id = OFF_Id, CUS_Id = CUS_Id});
        }
        /// <summary>
        /// Returns the Int32 that RestCall yields; the name string is not normalised before
        /// sending.
        /// </summary>
        public Int32 GetCountryByName(Int32 OFF_Id, string COU_Name)
        {
            return _callerBase.RestCall<Int32>($"/RegistersCustomer/GetCountryByName/",
                new CustomerGetCountryByNameParameter{OFF_Id = OFF_Id, COU_Name = COU_Name});
        }
        public Int32 GetCountryByCode(Int32 OFF_Id, string COU_Code)
        {
            return _callerBase.RestCall<Int32>($"/RegistersCustomer/GetCountryByCode/",
                new CustomerGetCountryByCodeParameter{OFF_Id = OFF_Id, COU_Code = COU_Code});
        }
        /// <summary>
        /// IPC_Days is a string and is not parsed or validated here. For example, "30" and "thirty"
        /// would both be forwarded untouched.
        /// </summary>
        public Int32 GetOrCreatePaymentCondition(Int32 OFF_Id, string IPC_Days)
        {
            return _callerBase.RestCall<Int32>($"/RegistersCustomer/GetOrCreatePaymentCondition/",
                new CustomerGetOrCreatePaymentConditionParameter{OFF_Id = OFF_Id, IPC_Days = IPC_Days});
        }
        /// <summary>
        /// Returns a System.Data DataSet rather than typed models, so callers read its tables and
        /// columns by name.
        /// </summary>
        public DataSet GetCustomerLookUpForImportService(Int32 OFF_Id)
        {
            return _callerBase.RestCall<DataSet>($"/RegistersCustomer/GetCustomerLookUpForImportService/",
                new CustomerGetCustomerLookUpForImportServiceParameter{OFF_Id = OFF_Id});
        }
        /// <summary>
        /// The four LocalTime? values are NodaTime times of day with no date attached, and a null
        /// is forwarded as null. The weekday travels as the WDY_WeekDay type, and the call's Int32
        /// result is returned.
        /// </summary>
        public Int32 SaveOpeningHour(Int32 OFF_Id, Int32 COH_Id, Int32 COH_CUS_Id, WDY_WeekDay COH_WDY_Id, LocalTime? COH_Open, LocalTime? COH_Close, LocalTime? COH_LunchStart, LocalTime? COH_LunchEnd)
        {
            return _callerBase.RestCall<Int32>($"/RegistersCustomer/SaveOpeningHour/",
                new CustomerSaveOpeningHourParameter{OFF_Id = OFF_Id, COH_Id = COH_Id, COH_CUS_Id = COH_CUS_Id, COH_WDY_Id = COH_WDY_Id, COH_Open = COH_Open, COH_Close = COH_Close, COH_LunchStart = COH_LunchStart, COH_LunchEnd = COH_LunchEnd});
        }
        public DataSet GetHistory(Int32 OFF_Id, Int32 CUS_Id)
        {
            return _callerBase.RestCall<DataSet>($"/RegistersCustomer/GetHistory/",
                new CustomerGetHistoryParameter{OFF_Id = OFF_Id, CUS_Id = CUS_Id});
        }
        /// <summary>
        /// The four arguments are copied straight into CustomerAddHistoryParameter, and the Int32
        /// from RestCall is handed back unchanged.
        /// </summary>
        public Int32 AddHistory(Int32 OFF_Id, Int32 CUH_CUS_Id, Int32 CUH_USR_Id, string CUH_Change)
        {
            return _callerBase.RestCall<Int32>($"/RegistersCustomer/AddHistory/",
                new CustomerAddHistoryParameter{OFF_Id = OFF_Id, CUH_CUS_Id = CUH_CUS_Id, CUH_USR_Id = CUH_USR_Id, CUH_Change = CUH_Change});
        }
    }
}

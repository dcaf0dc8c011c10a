/*
 * Declares the customer register. Beyond the shared register members, it checks customer codes and
 * numbers, fetches by code for import updates, lists customers tied to a supplier or
 * subcontractor, logs external updates, resolves country and payment-condition ids, saves opening
 * hours, and reads and appends history.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using NodaTime;
using static Cyritia.Main.Model.Registers.Customer;
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Registers
{
    public interface ICustomer
    {
        Customer GetNew(int OFF_Id);
        List<Customer> SetDefault(int OFF_Id, int CUS_Id);
        bool SetActive(int OFF_Id, int CUS_Id, bool CUS_Active);
        bool CheckDelete(int OFF_Id, int CUS_Id);
        bool Delete(int OFF_Id, int CUS_Id);
        bool ChangeOrder(int OFF_Id, int CUS_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        /// <summary>
        /// Returns a bool. CheckCustomerNumber below returns a CustomerNumberResults value instead.
        /// </summary>
        bool CheckCustomerCodeInUse(int OFF_Id, int CUS_Id, string CUS_CustomerCode);
        CustomerNumberResults CheckCustomerNumber(int OFF_Id, int CUS_Id, string CUS_CustomerNumber);
        /// <summary>
        /// searchMode is a string here, and id and REG_Id are extra filters next to the search key.
        /// </summary>
        List<Customer> Search(int OFF_Id, string searchMode, string searchKey, bool activeOnly, int id, int REG_Id);
        /// <summary>
        /// Fetches by customer code. GetSingle below fetches by CUS_Id, and includeTurnover decides
        /// whether turnover is part of the result.
        /// </summary>
        Customer GetSingleForImportUpdate(int OFF_Id, string customerCode);
        Customer GetSingle(int OFF_Id, int CUS_Id, bool includeTurnover);
        List<Customer> GetSupplierCustomers(int OFF_Id, int SUP_Id);
        List<Customer> GetSubcontractorCustomers(int OFF_Id, int SCO_Id);
        void Save(Customer mod);
        /// <summary>
        /// The log time is a System.DateTime, while opening hours below use NodaTime LocalTime.
        /// </summary>
        bool LogExternalUpdate(int OFF_Id, int CUS_Id, System.DateTime CUS_ExternalUpdateLogTime);
        string GetNextFreeCustomerNumber(int OFF_Id, int CUS_Id);
        int GetCountryByName(int OFF_Id, string COU_Name);
        int GetCountryByCode(int OFF_Id, string COU_Code);
        /// <summary>
        /// Takes the days as a string and returns an int id, whether the payment condition is found
        /// or created.
        /// </summary>
        int GetOrCreatePaymentCondition(int OFF_Id, string IPC_Days);
        DataSet GetCustomerLookUpForImportService(int OFF_Id);
        /// <summary>
        /// One row per WDY_WeekDay. Each time is a nullable LocalTime, so any of open, close and
        /// lunch can be null.
        /// </summary>
        int SaveOpeningHour(int OFF_Id, int COH_Id, int COH_CUS_Id, WDY_WeekDay COH_WDY_Id, LocalTime? COH_Open, LocalTime? COH_Close, LocalTime? COH_LunchStart, LocalTime? COH_LunchEnd);
        DataSet GetHistory(int OFF_Id, int CUS_Id);
        /// <summary>
        /// Appends one history entry for CUH_CUS_Id by CUH_USR_Id with free text and returns an
        /// int. GetHistory above reads the entries as a DataSet.
        /// </summary>
        int AddHistory(int OFF_Id, int CUH_CUS_Id, int CUH_USR_Id, string CUH_Change);
    }
}

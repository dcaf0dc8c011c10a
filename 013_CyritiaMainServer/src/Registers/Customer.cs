/*
 * Reads and writes the customer register through stored procedures called on an IDatabaseAccess,
 * and exposes them as permission-tagged methods. Most methods make a single procedure call and
 * turn the reply into a bool, an integer, a string or customer models. GetSingle builds one
 * complete customer out of a multi-table DataSet whose table positions are fixed. Save works the
 * other way: it writes the main customer row first, takes back the id, and then writes opening
 * hours, price list accesses, delivery options, attachments and accounting rules against that id.
 * The accounting scheme object is created in the constructor and is used only when those rules are
 * saved.
 */
using NodaTime;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Registers;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Economy;
using Cyritia.Main.Server.Interfaces.Economy;
using Cyritia.Main.Server.Interfaces.Registers;
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using static Cyritia.Main.Model.Registers.Customer;

namespace Cyritia.Main.Server.Registers
{

    /// <summary>
    /// Serves both the register editor contract and the customer contract. Every database call goes
    /// through the injected access object, which DatabaseAccess also hands out to callers.
    /// </summary>
    public class Customer : IEditorDataAccess, ICustomer, IDatabaseAccesssProperty
    {
        /// <summary>
        /// Built in the constructor from the same logger and database access, so accounting rules
        /// are saved through the same connection object that the customer rows use.
        /// </summary>
        protected readonly IAccountingScheme _accountingScheme = null;
        /// <summary>
        /// Set once in the constructor and used by every method. No method here checks it for null.
        /// </summary>
        private readonly IDatabaseAccess _databaseAccess = null;
        public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }


        /// <summary>
        /// The two dependencies are needed before any other method can be called, because every
        /// method reads _databaseAccess.
        /// </summary>
        public Customer(ICyritiaLogger cyritiaLogger, IDatabaseAccess databaseAccess)
        {
            // A new AccountingScheme is created for each Customer instance instead of being
            // injected. The static LoadFirstAccountingRules used by GetSingle does not need this
            // instance.
            _accountingScheme = new Economy.AccountingScheme(cyritiaLogger, databaseAccess);
            _databaseAccess = databaseAccess;
        }

        #region Methods
        /// <summary>
        /// Each MethodAccess attribute pairs an access object with an access level, and a method
        /// can carry several pairs.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Customers, ACL_AccessLevel.View)]
        [MethodAccess(AOB_AccessObject.Customers, ACL_AccessLevel.Controller)]
        [MethodAccess(AOB_AccessObject.Contact, ACL_AccessLevel.Controller)]
        [MethodAccess(AOB_AccessObject.ShipmentWebOrders, ACL_AccessLevel.Controller)]
        public global::Cyritia.Main.Model.Customer GetNew(int OFF_Id)
        {
            // Nothing is read from the database. The model has only OFF_Id set, so CUS_Id keeps
            // its default, and when Save is given this model the k2_cus_save result supplies the
            // real id.
            return new global::Cyritia.Main.Model.Customer { OFF_Id = OFF_Id };
        }

        [MethodAccess(AOB_AccessObject.Customers, ACL_AccessLevel.View)]
        public List<global::Cyritia.Main.Model.Customer> SetDefault(int OFF_Id, int CUS_Id)
        {
            return new List<global::Cyritia.Main.Model.Customer>();

        }


        /// <summary>
        /// Passes the flag to k2_cus_set_active and returns the bool that ExecuteNonQuery reports.
        /// No other customer data is touched.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Customers, ACL_AccessLevel.View)]
        public bool SetActive(int OFF_Id, int CUS_Id, bool CUS_Active)
        {
            return _databaseAccess.ExecuteNonQuery("k2_cus_set_active",
                new object[] {
                    "OFF_Id", OFF_Id,
                    "CUS_Id", CUS_Id,
                    "CUS_Active", CUS_Active
                });
        }

        /// <summary>
        /// Lets a caller ask whether Delete may be run before running it.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Customers, ACL_AccessLevel.Administrator)]
        [MethodAccess(AOB_AccessObject.Customers, ACL_AccessLevel.View)]
        public bool CheckDelete(int OFF_Id, int CUS_Id)
        {
            // The scalar from k2_cus_check_delete is turned into an integer, and the method
            // returns true only when that integer is 0. For example, 0 gives true and 3 gives
            // false.
            return (Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_cus_check_delete",
                                            "OFF_Id", OFF_Id,
                                            "CUS_Id", CUS_Id)
                                        ) == 0);
        }

        /// <summary>
        /// Only the administrator access pair is attached here, while CheckDelete also allows View.
        /// Nothing in this method calls CheckDelete first.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Customers, ACL_AccessLevel.Administrator)]
        public bool Delete(int OFF_Id, int CUS_Id)
        {

            return _databaseAccess.ExecuteNonQuery("k2_cus_delete",
            new object[] {
                "OFF_Id", OFF_Id,
                "CUS_Id", CUS_Id
            });
        }

        [MethodAccess(AOB_AccessObject.Customers, ACL_AccessLevel.Controller)]
        public bool ChangeOrder(int OFF_Id, int CUS_Id, bool Up)
        {
            // No Action for this Register, Change order true not used
            return false;
        }
        [MethodAccess(AOB_AccessObject.Customers, ACL_AccessLevel.Controller)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            // No Action for this Register, Change order true not used
            return false;
        }
        /// <summary>
        /// Reports whether a customer code is already in use. The CUS_Id is passed along with the
        /// code to k2_cus_count_cuscodes.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Customers, ACL_AccessLevel.View)]
        public bool CheckCustomerCodeInUse(int OFF_Id, int CUS_Id, string CUS_CustomerCode)
        {
            var result = _databaseAccess.ExecuteScalar("k2_cus_count_cuscodes",
                                                "OFF_Id", OFF_Id,
                                                "CUS_Id", CUS_Id,
                                                "CUS_CustomerCode", CUS_CustomerCode);
            // A null scalar, meaning no row came back at all, counts as not in use.
            if (result == null) return false;
            // Any count above zero means in use. For example, 1 gives true and 0 gives false.
            return (Util.CheckForNullInteger(result) > 0);
        }

        /// <summary>
        /// The number must not be null, because Equals is called on it before anything else.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Customers, ACL_AccessLevel.View)]
        public CustomerNumberResults CheckCustomerNumber(int OFF_Id, int CUS_Id, string CUS_CustomerNumber)
        {
            // An empty number is reported as FreeToUse right away, without calling the database.
            if (CUS_CustomerNumber.Equals(String.Empty)) return CustomerNumberResults.FreeToUse;

            // The procedure writes its answer to the output parameter named "Result". That integer
            // is cast straight to CustomerNumberResults, so the procedure's codes must match the
            // enum values.
            return (CustomerNumberResults)Util.CheckForNullInteger(
                _databaseAccess.ExecuteNonQueryParameterResult("k2_cus_check_customer_number",
                                        "Result",
                                        "OFF_Id", OFF_Id,
                                        "CUS_Id", CUS_Id,
                                        "CUS_CustomerNumber", CUS_CustomerNumber)
                                        );
        }

        /// <summary>
        /// Shared by the customer, order, enum download and search features. All six filter
        /// arguments are passed through to k2_cus_get_all as they stand.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Customers, ACL_AccessLevel.View)]
        [MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.View)]
        [MethodAccess(AOB_AccessObject.EnumDownload, ACL_AccessLevel.View)]
        [MethodAccess(AOB_AccessObject.Search, ACL_AccessLevel.View)]
        public List<global::Cyritia.Main.Model.Customer> Search(int OFF_Id, string searchMode, string searchKey, bool activeOnly, int id, int REG_Id)
        {

            // The procedure parameter names must match these strings exactly, with each name
            // followed by its value in this one flat array.
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_cus_get_all",
                                                    new object[] {
                                                        "OFF_Id", OFF_Id,
                                                        "SearchMode", searchMode,
                                                        "SearchKey", searchKey,
                                                        "activeOnly", activeOnly,
                                                        "id", id,
                                                        "REG_Id", REG_Id
                                                        }
                                                    );
            // An empty set gives an empty list, never null, and FillModelList never sees an empty
            // set from here.
            if (Util.DataSetEmpty(ds)) return new List<global::Cyritia.Main.Model.Customer>();
            return FillModelList(ds);
        }


        /// <summary>
        /// Builds one model per row of the first table using LoadAsSearchResult, which is why it is
        /// used only for Search results.
        /// </summary>
        private static List<global::Cyritia.Main.Model.Customer> FillModelList(DataSet ds)
        {
            List<global::Cyritia.Main.Model.Customer> _list = new List<global::Cyritia.Main.Model.Customer>();
            foreach (DataRow _dr in ds.Tables[0].Rows)
            {
                global::Cyritia.Main.Model.Customer _cus = new global::Cyritia.Main.Model.Customer();
                // Uses the search-result loader, not Load, so these models are filled from the
                // shorter row shape that k2_cus_get_all returns.
                _cus.LoadAsSearchResult(_dr);
                _list.Add(_cus);
            }
            return _list;
        }

        /// <summary>
        /// Internal and static so other classes in the assembly can turn a customer DataSet into
        /// models. Unlike Search, its callers here do no empty check, so table 0 must exist.
        /// </summary>
        static internal List<global::Cyritia.Main.Model.Customer> FillModels(DataSet ds)
        {
            List<global::Cyritia.Main.Model.Customer> _list = new List<global::Cyritia.Main.Model.Customer>();
            foreach (DataRow _dr in ds.Tables[0].Rows)
            {
                global::Cyritia.Main.Model.Customer _cus = new global::Cyritia.Main.Model.Customer();
                // Uses the full Load, so the rows must have the full customer row shape.
                _cus.Load(_dr);
                _list.Add(_cus);
            }
            return _list;
        }

        /// <summary>
        /// Finds a customer by its customer code for an import update and returns the fully loaded
        /// model, or null when nothing matches.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Customers, ACL_AccessLevel.Controller)]
        public global::Cyritia.Main.Model.Customer GetSingleForImportUpdate(int OFF_Id, string customerCode)
        {
            // This procedure returns only ids, and the full record is loaded afterwards by
            // GetSingle.
            var ds = _databaseAccess.ExecuteDataSet("k2_cus_get_id_from_customer_code",
                "OFF_Id", OFF_Id,
                "CUS_CustomerCode", customerCode);
            // A code that matches more than one customer is an error, so the import never picks
            // one of several at random.
            if (ds.Tables[0].Rows.Count > 1)
                throw new ArgumentException("Multiple matches for customer code " + customerCode, customerCode);
            // No match returns null, which tells the caller that no existing customer has this
            // code.
            if (ds.Tables[0].Rows.Count == 0)
                return null;
            // The CUS_Id column is cast to int directly. GetSingle is called without turnover, so
            // table 9 is never read.
            return GetSingle(OFF_Id, (int)ds.Tables[0].Rows[0]["CUS_Id"]);

        }
        /// <summary>
        /// Builds one complete customer from a single call that returns several tables in a fixed
        /// order: 0 the customer row, 1 opening hours, 2 price list accesses, 3 history, 4 delivery
        /// options, 5 attachments, 6 onward accounting rules, and 9 turnover.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Customers, ACL_AccessLevel.View)]
        [MethodAccess(AOB_AccessObject.Customers, ACL_AccessLevel.Controller)]
        [MethodAccess(AOB_AccessObject.Contact, ACL_AccessLevel.Controller)]
        [MethodAccess(AOB_AccessObject.ShipmentWebOrders, ACL_AccessLevel.Controller)]
        public global::Cyritia.Main.Model.Customer GetSingle(int OFF_Id, int CUS_Id, bool includeTurnover = false)
        {
            // The includeTurnover flag is also sent to the procedure, and table 9 is read only
            // when it is true.
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_cus_get_single",
                "OFF_Id", OFF_Id,
                "CUS_Id", CUS_Id,
                "includeTurnover", includeTurnover);
            global::Cyritia.Main.Model.Customer _cus = new global::Cyritia.Main.Model.Customer();
            // With CUS_Id 0 the customer row is not loaded and only OFF_Id is set. The child
            // tables are still read, so the procedure must still return them.
            if (CUS_Id == 0)
            {
                _cus.OFF_Id = OFF_Id;
            }
            else
            {
                // Only the first row of table 0 is used. A non-zero CUS_Id that matches no row
                // makes this index fail.
                _cus.Load(ds.Tables[0].Rows[0]);
            }
            //Opening hours
            foreach (DataRow _dr in ds.Tables[1].Rows)
            {
                // Each opening-hour row is passed to the model's own add method instead of being
                // loaded here.
                _cus.AddCustomerOpeningHours(_dr);
            }
            //Customer price lists
            foreach (DataRow _dr in ds.Tables[2].Rows)
            {
                // Each child model loads itself from its row and is appended, so the list order
                // follows the row order of the procedure.
                CustomerPriceListAccess ccpa = new CustomerPriceListAccess();
                ccpa.Load(_dr);
                _cus.CustomerPriceListAccesses.Add(ccpa);
            }
            //History
            foreach (DataRow _dr in ds.Tables[3].Rows)
            {
                CustomerHistory cprr = new CustomerHistory();
                cprr.Load(_dr);
                _cus.CustomerHistory.Add(cprr);
            }

            //Customer Delivery Options
            foreach (DataRow _dr in ds.Tables[4].Rows)
            {
                CustomerDeliveryOption ccpa = new CustomerDeliveryOption();
                ccpa.Load(_dr);
                _cus.CustomerDeliveryOptions.Add(ccpa);
            }

            // Table 5 holds the register attachments for this customer.
            foreach (DataRow _dr in ds.Tables[5].Rows)
            {
                global::Cyritia.Main.Model.RegisterAttachment rea = new global::Cyritia.Main.Model.RegisterAttachment();
                rea.Load(_dr);
                _cus.RegisterAttachments.Add(rea);
            }

            // The whole data set and the start index 6 are handed to the static loader, which
            // fills AccountingRules for this office.
            _cus.AccountingRules = Economy.AccountingScheme.LoadFirstAccountingRules(OFF_Id, ds, 6);

            // Turnover
            if (includeTurnover)
            {
                // Table 9 is touched only under includeTurnover, so a call without it works even
                // if that table is missing.
                foreach (DataRow _dr in ds.Tables[9].Rows)
                {
                    global::Cyritia.Main.Model.CustomerTurnover ct = new global::Cyritia.Main.Model.CustomerTurnover();
                    ct.Load(_dr);
                    _cus.CustomerTurnover.Add(ct);
                }
            }
            return _cus;
        }

        /// <summary>
        /// Returns full models, loaded through FillModels, for the customers linked to one
        /// supplier.
        /// </summary>
        [MethodAccess(AOB_AccessObject.SupplierMaster, ACL_AccessLevel.View)]
        [MethodAccess(AOB_AccessObject.SubcontractorMaster, ACL_AccessLevel.View)]
        public List<global::Cyritia.Main.Model.Customer> GetSupplierCustomers(int OFF_Id, int SUP_Id)
        {
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_cus_get_by_supplier",
                "OFF_Id", OFF_Id,
                "SUP_Id", SUP_Id);
            // No empty check is done here, so this relies on FillModels finding table 0 in the
            // set.
            return FillModels(ds);
        }

        [MethodAccess(AOB_AccessObject.SupplierMaster, ACL_AccessLevel.View)]
        [MethodAccess(AOB_AccessObject.SubcontractorMaster, ACL_AccessLevel.View)]
        public List<global::Cyritia.Main.Model.Customer> GetSubcontractorCustomers(int OFF_Id, int SCO_Id)
        {
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_cus_get_by_subcontractor",
                "OFF_Id", OFF_Id,
                "SCO_Id", SCO_Id);
            return FillModels(ds);
        }

        [MethodAccess(AOB_AccessObject.Customers, ACL_AccessLevel.Controller)]
        [MethodAccess(AOB_AccessObject.Contact, ACL_AccessLevel.Controller)]
        [MethodAccess(AOB_AccessObject.ShipmentWebOrders, ACL_AccessLevel.Controller)]
        [MethodAccess(AOB_AccessObject.Customers, ACL_AccessLevel.View)]
        [ReferenceIdValue]
        public void Save(global::Cyritia.Main.Model.Customer mod)
        {
            // The scalar result becomes mod.CUS_Id, and this must happen first: every child loop
            // below copies that id into its rows. Most foreign keys go through NullIfZeroOrEmpty.
            // The two country ids, the three image ids and CUS_QUS_Id are passed as they stand.
            mod.CUS_Id =
                (int)_databaseAccess.ExecuteScalar("k2_cus_save",
                  "OFF_Id", mod.OFF_Id,
                  "CUS_Id", mod.CUS_Id,
                  "CUS_CUR_Id", _databaseAccess.NullIfZeroOrEmpty(mod.CUS_CUR_Id),
                  "CUS_BAN_Id", _databaseAccess.NullIfZeroOrEmpty(mod.CUS_BAN_Id),
                  "CUS_CUC_Id", _databaseAccess.NullIfZeroOrEmpty(mod.CUS_CUC_Id),
                  "CUS_CII_Id", _databaseAccess.NullIfZeroOrEmpty(mod.CUS_CII_Id),
                  "CUS_ITS_Id", _databaseAccess.NullIfZeroOrEmpty(mod.CUS_ITS_Id),
                  "CUS_PLI_Id", _databaseAccess.NullIfZeroOrEmpty(mod.CUS_PLI_Id),
                  "CUS_IAG_Id", _databaseAccess.NullIfZeroOrEmpty(mod.CUS_IAG_Id),
                  "CUS_MEG_Id", _databaseAccess.NullIfZeroOrEmpty(mod.CUS_MEG_Id),
                  "CUS_ROG_Id", _databaseAccess.NullIfZeroOrEmpty(mod.CUS_ROG_Id),
                  "CUS_ARG_Id", _databaseAccess.NullIfZeroOrEmpty(mod.CUS_ARG_Id),
                  "CUS_CCP_Id", _databaseAccess.NullIfZeroOrEmpty(mod.CUS_CCP_Id),
                  "CUS_CSG_Id", _databaseAccess.NullIfZeroOrEmpty(mod.CUS_CSG_Id),
                  "CUS_EMP_Id", _databaseAccess.NullIfZeroOrEmpty(mod.CUS_EMP_Id),
                  "CUS_FEG_Id", _databaseAccess.NullIfZeroOrEmpty(mod.CUS_FEG_Id),
                  "CUS_CEG_Id", _databaseAccess.NullIfZeroOrEmpty(mod.CUS_CEG_Id),
                  "CUS_COU_Id_Visit", mod.CUS_COU_Id_Visit,
                  "CUS_COU_Id_Invoice", mod.CUS_COU_Id_Invoice,
                  "CUS_IPC_Id", _databaseAccess.NullIfZeroOrEmpty(mod.CUS_IPC_Id),
                  "CUS_PTL_Id", _databaseAccess.NullIfZeroOrEmpty(mod.CUS_PTL_Id),
                  "CUS_IIR_Id", _databaseAccess.NullIfZeroOrEmpty(mod.CUS_IIR_Id),
                  "CUS_TAX_Id", _databaseAccess.NullIfZeroOrEmpty(mod.CUS_TAX_Id),
                  "CUS_HUB_Id", _databaseAccess.NullIfZeroOrEmpty(mod.CUS_HUB_Id),
                  "CUS_INT_Id", _databaseAccess.NullIfZeroOrEmpty(mod.CUS_INT_Id),
                  "CUS_ICS_Id", _databaseAccess.NullIfZeroOrEmpty(mod.CUS_ICS_Id),
                  "CUS_SUP_Id", _databaseAccess.NullIfZeroOrEmpty(mod.CUS_SUP_Id),
                  "CUS_SCO_Id", _databaseAccess.NullIfZeroOrEmpty(mod.CUS_SCO_Id),
                  "CUS_IOS_Id", _databaseAccess.NullIfZeroOrEmpty(mod.CUS_IOS_Id),
                  "CUS_DTT_Id_TrackAndTrace", _databaseAccess.NullIfZeroOrEmpty(mod.CUS_DTT_Id_TrackAndTrace),
                  "CUS_ICC_Id", _databaseAccess.NullIfZeroOrEmpty(mod.CUS_ICC_Id),
                  "CUS_CUS_Id_MainCustomer", _databaseAccess.NullIfZeroOrEmpty(mod.CUS_CUS_Id_MainCustomer),
                  "CUS_WCA_Id", _databaseAccess.NullIfZeroOrEmpty(mod.CUS_WCA_Id),
                  "CUS_WSS_Id", _databaseAccess.NullIfZeroOrEmpty(mod.CUS_WSS_Id),
                  "CUS_REG_Id", _databaseAccess.NullIfZeroOrEmpty(mod.CUS_REG_Id),
                  "CUS_PRR_Id_Price", _databaseAccess.NullIfZeroOrEmpty(mod.CUS_PRR_Id_Price),
                  "CUS_PCA_Id_FreightBill", _databaseAccess.NullIfZeroOrEmpty(mod.CUS_PCA_Id_FreightBill),
                  "CUS_PCA_Id_PackageId", _databaseAccess.NullIfZeroOrEmpty(mod.CUS_PCA_Id_PackageId),
                  "CUS_OCT_Id_Inscan", _databaseAccess.NullIfZeroOrEmpty(mod.CUS_OCT_Id_Inscan),
                  "CUS_STG_Id", _databaseAccess.NullIfZeroOrEmpty(mod.CUS_STG_Id),
                  "CUS_PIE_Id_FreightBill", _databaseAccess.NullIfZeroOrEmpty(mod.CUS_PIE_Id_FreightBill),
                  "CUS_PIE_Id_PackageId", _databaseAccess.NullIfZeroOrEmpty(mod.CUS_PIE_Id_PackageId),
                  "CUS_IMG_Id_Internet", mod.CUS_IMG_Id_Internet,
                  "CUS_IMG_Id_Mobile", mod.CUS_IMG_Id_Mobile,
                  "CUS_IMG_Id_TT_Background", mod.CUS_IMG_Id_TT_Background,
                  "CUS_QUS_Id", mod.CUS_QUS_Id,
                  "CUS_POT_Id", _databaseAccess.NullIfZeroOrEmpty(mod.CUS_POT_Id),
                  "CUS_InternetCustomer", mod.CUS_InternetCustomer
                  , "CUS_ShowPricelistInet", mod.CUS_ShowPricelistInet
                  , "CUS_ShowMissingPackageInet", mod.CUS_ShowMissingPackageInet
                  , "CUS_InternetPriceWithTax", mod.CUS_InternetPriceWithTax
                  , "CUS_RealCustomer", mod.CUS_RealCustomer
                  , "CUS_NoOffTime", mod.CUS_NoOffTime
                  , "CUS_OrderAllowed", mod.CUS_OrderAllowed
                  , "CUS_NoFuelExtra", mod.CUS_NoFuelExtra
                  , "CUS_NoCurrencyExtra", mod.CUS_NoCurrencyExtra
                  , "CUS_DailyMailConfirmation", mod.CUS_DailyMailConfirmation
                  , "CUS_DailyFaxConfirmation", mod.CUS_DailyFaxConfirmation
                  , "CUS_SendersReferenceMandatory", mod.CUS_SendersReferenceMandatory
                  , "CUS_ReceiversReferenceMandatory", mod.CUS_ReceiversReferenceMandatory
                  , "CUS_InvoiceAttachment", mod.CUS_InvoiceAttachment
                  , "CUS_Person", mod.CUS_Person
                  , "CUS_MarketingOptIn", mod.CUS_MarketingOptIn
                  , "CUS_FreightBillNumberMandatory", mod.CUS_FreightBillNumberMandatory
                  , "CUS_ReferenceMandatory", mod.CUS_ReferenceMandatory
                  , "CUS_ProjectMandatory", mod.CUS_ProjectMandatory
                  , "CUS_ProjectNumberMandatory", mod.CUS_ProjectNumberMandatory
                  , "CUS_AccountingProjectMandatory", mod.CUS_AccountingProjectMandatory
                  , "CUS_ExtraId1Mandatory", mod.CUS_ExtraId1Mandatory
                  , "CUS_ExtraId2Mandatory", mod.CUS_ExtraId2Mandatory
                  , "CUS_ExtraId3Mandatory", mod.CUS_ExtraId3Mandatory
                  , "CUS_ExtraId4Mandatory", mod.CUS_ExtraId4Mandatory
                  , "CUS_ExtraId5Mandatory", mod.CUS_ExtraId5Mandatory
                  , "CUS_ConstructionCompany", mod.CUS_ConstructionCompany
                  , "CUS_TransportCompany", mod.CUS_TransportCompany
                  , "CUS_PodNameAlwaysOptional", mod.CUS_PodNameAlwaysOptional
                  , "CUS_PodLockMainPodType", mod.CUS_PodLockMainPodType
                  , "CUS_PodSignatureAlwaysOptional", mod.CUS_PodSignatureAlwaysOptional
                  , "CUS_PodRemarkAlwaysOptional", mod.CUS_PodRemarkAlwaysOptional
                  , "CUS_PodCommentAlwaysOptional", mod.CUS_CommentAlwaysOptional
                  , "CUS_PodPictureAlwaysOptional", mod.CUS_PodPictureAlwaysOptional
                  , "CUS_PodLegalInformation", mod.CUS_PodLegalInformation
                  , "CUS_InternalCustomer", mod.CUS_InternalCustomer
                  , "CUS_ValidOrder", mod.CUS_ValidOrder
                  , "CUS_ReadyForInvoicing", mod.CUS_ReadyForInvoicing
                  , "CUS_NotToBeInvoiced", mod.CUS_NotToBeInvoiced
                  , "CUS_IncludeInStatistics", mod.CUS_IncludeInStatistics
                  , "CUS_HideUntilScanned", mod.CUS_HideUntilScanned
                  , "CUS_ValidateInternetOrders", mod.CUS_ValidateInternetOrders
                  , "CUS_NoInterest", mod.CUS_NoInterest
                   , "CUS_MainCustomer", mod.CUS_MainCustomer
                    , "CUS_SendInternetOrderConfirmation", mod.CUS_SendInternetOrderConfirmation
                     , "CUS_ResetOrderDateOnFirstScan", mod.CUS_ResetOrderDateOnFirstScan
                     , "CUS_ConsolidateOnInscan", mod.CUS_ConsolidateOnInscan
                     , "CUS_DoNotExpectPod", mod.CUS_DoNotExpectPod
                     , "CUS_ExcludeFromTimeFailure", mod.CUS_ExcludeFromTimeFailure
                     , "CUS_AutomaticCollectionPickupInternet", mod.CUS_AutomaticCollectionPickupInternet
                     , "CUS_NoTerminalEDI", mod.CUS_NoTerminalEDI
                  , "CUS_CreditLimit", mod.CUS_CreditLimit
                  , "CUS_LowestUnitPrice", mod.CUS_LowestUnitPrice
                  , "CUS_AddressHistoryDays", mod.CUS_AddressHistoryDays
                  , "CUS_ExtraDispatchCleanupDays", mod.CUS_ExtraDispatchCleanupDays
                  , "CUS_ExtraDispatchCleanupDaysWithoutPod", mod.CUS_ExtraDispatchCleanupDaysWithoutPod
                  , "CUS_ForeColor", mod.CUS_ForeColor
                  , "CUS_BackColor", mod.CUS_BackColor
                  , "CUS_VATNumber", mod.CUS_VATNumber
                  , "CUS_OVTNumber", mod.CUS_OVTNumber
                  , "CUS_CustomerNumber", mod.CUS_CustomerNumber
                  , "CUS_CustomerCode", mod.CUS_CustomerCode
                  , "CUS_Name", mod.CUS_Name
                  , "CUS_OrgNo", mod.CUS_OrgNo
                  , "CUS_Phone1", mod.CUS_Phone1
                  , "CUS_Phone2", mod.CUS_Phone2
                  , "CUS_FaxNo", mod.CUS_FaxNo
                  , "CUS_EmailAddress", mod.CUS_EmailAddress
                  , "CUS_Info", mod.CUS_Info
                  , "CUS_DispatchInfo", mod.CUS_DispatchInfo
                  , "CUS_DriverInfo", mod.CUS_DriverInfo
                  , "CUS_InternalComment", mod.CUS_InternalComment
                  , "CUS_BankAccountNo", mod.CUS_BankAccountNo
                  , "CUS_IBAN", mod.CUS_IBAN
                  , "CUS_BIC", mod.CUS_BIC
                  , "CUS_EdiCode", mod.CUS_EdiCode
                  , "CUS_AddrLine1Visit", mod.CUS_AddrLine1Visit
                  , "CUS_AddrLine2Visit", mod.CUS_AddrLine2Visit
                  , "CUS_AddrLine3Visit", mod.CUS_AddrLine3Visit
                  , "CUS_InfoVisit", mod.CUS_InfoVisit
                  , "CUS_CompanyVisit", mod.CUS_CompanyVisit
                  , "CUS_StreetVisit", mod.CUS_StreetVisit
                  , "CUS_StreetNoVisit", mod.CUS_StreetNoVisit
                  , "CUS_ZipCodeVisit", mod.CUS_ZipCodeVisit
                  , "CUS_CityVisit", mod.CUS_CityVisit
                  , "CUS_StateVisit", mod.CUS_StateVisit
                  , "CUS_EntreCode", mod.CUS_EntreCode
                  , "CUS_InvRef", mod.CUS_InvRef
                  , "CUS_AddrLine1Inv", mod.CUS_AddrLine1Inv
                  , "CUS_AddrLine2Inv", mod.CUS_AddrLine2Inv
                  , "CUS_AddrLine3Inv", mod.CUS_AddrLine3Inv
                  , "CUS_InfoInv", mod.CUS_InfoInv
                  , "CUS_CompanyInv", mod.CUS_CompanyInv
                  , "CUS_StreetInv", mod.CUS_StreetInv
                  , "CUS_StreetNoInv", mod.CUS_StreetNoInv
                  , "CUS_ZipCodeInv", mod.CUS_ZipCodeInv
                  , "CUS_CityInv", mod.CUS_CityInv
                  , "CUS_StateInv", mod.CUS_StateInv
                  , "CUS_EmailAddressInv", mod.CUS_EmailAddressInv
                  , "CUS_CustomerProjectRegexpValidation", mod.CUS_CustomerProjectRegexpValidation
                  , "CUS_ExternalUpdateLogTime", mod.CUS_ExternalUpdateLogTime
                  , "CUS_Password", mod.CUS_Password
                  , "CUS_InternetUrl", mod.CUS_InternetUrl
                  , "CUS_DailyConfirmationInterval", mod.CUS_DailyConfirmationInterval
                  , "CUS_DailyConfirmationSentTime", mod.CUS_DailyConfirmationSentTime
                  , "CUS_Active", mod.CUS_Active
                  , "CUS_ForceDelayReasonOnDelay", mod.CUS_ForceDelayReasonOnDelay
                  , "CUS_ForceDamageOnDelay", mod.CUS_ForceDamageOnDelay
                  , "CUS_Longitude", mod.CUS_Longitude
                  , "CUS_Latitude", mod.CUS_Latitude
                  , "CUS_ServiceTimeFirstStopSeconds", mod.CUS_ServiceTimeFirstStopSeconds
                  , "CUS_ServiceTimeAdditionalStopSeconds", mod.CUS_ServiceTimeAdditionalStopSeconds
                  , "CUS_FreightBillCheckPickup", mod.CUS_FreightBillCheckPickup
                  , "CUS_ForceFreightBillCheckPickup", mod.CUS_ForceFreightBillCheckPickup
                  , "CUS_FreightBillCheckDelivery", mod.CUS_FreightBillCheckDelivery
                  , "CUS_ForceFreightBillCheckDelivery", mod.CUS_ForceFreightBillCheckDelivery
                  , "CUS_CDC_Id_FreightBillCheckMobile", _databaseAccess.NullIfZeroOrEmpty(mod.CUS_CDC_Id_FreightBillCheckMobile)
                  , "CUS_FreightBillNumberLength", mod.CUS_FreightBillNumberLength
                  , "CUS_WarnIfEarlyPickup", mod.CUS_WarnIfEarlyPickup
                   );

            // Each child collection is walked the same way: the parent id is set, then the row's
            // SaveAction decides between upsert and delete. Any other action leaves the row alone.
            foreach (CustomerOpeningHours _coh in mod.CustomerOpeningHours)
            {
                // The new customer id is set even on rows that will be deleted or skipped, so
                // every child matches the parent after Save.
                _coh.COH_CUS_Id = mod.CUS_Id;
                // Only Save and Delete cases exist, so rows marked Nothing cause no database call.
                switch (_coh.SaveAction)
                {
                    case ModelBase.SaveActions.Save:
                        // The returned id is written back, so a new opening hour (COH_Id 0) gets
                        // its real id and a second Save updates it instead of inserting it again.
                        _coh.COH_Id =
                            (int)_databaseAccess.ExecuteScalar("k2_cus_save_opening_hour",
                                                "OFF_Id", mod.OFF_Id,
                                                "COH_CUS_Id", mod.CUS_Id,
                                                "COH_Id", _coh.COH_Id,
                                                "COH_WDY_Id", _databaseAccess.NullIfZeroOrEmpty(_coh.COH_WDY_Id),
                                                "COH_Open", _coh.COH_Open,
                                                "COH_Close", _coh.COH_Close,
                                                "COH_LunchStart",_coh.COH_LunchStart,
                                                "COH_LunchEnd",_coh.COH_LunchEnd
                        );
                        break;
                    case ModelBase.SaveActions.Delete:
                        // The delete uses the opening hour's own OFF_Id and COH_Id.
                        _databaseAccess.ExecuteNonQuery("k2_cus_delete_opening_hour",
                                            "OFF_Id", _coh.OFF_Id,
                                            "COH_Id", _coh.COH_Id);
                        // Resetting the id to 0 marks the model as no longer stored.
                        _coh.COH_Id = 0;
                        break;
                }
            }
            // Price list accesses follow the same pattern. The save returns the id that is written
            // back into CPA_Id.
            foreach (CustomerPriceListAccess _ccpa in mod.CustomerPriceListAccesses)
            {
                _ccpa.CPA_CUS_Id = mod.CUS_Id;
                switch (_ccpa.SaveAction)
                {
                    case ModelBase.SaveActions.Save:
                        _ccpa.CPA_Id =
                            (int)_databaseAccess.ExecuteScalar("k2_cus_save_customer_price_list_access",
                                                "OFF_Id", _ccpa.OFF_Id,
                                                "CPA_Id", _ccpa.CPA_Id,
                                                "CPA_CUS_Id", _ccpa.CPA_CUS_Id,
                                                "CPA_PLI_Id", _ccpa.CPA_PLI_Id
                        );
                        break;
                    case ModelBase.SaveActions.Delete:
                        _databaseAccess.ExecuteNonQuery("k2_cus_delete_customer_price_list_access",
                                                                    "OFF_Id", _ccpa.OFF_Id,
                                                                    "CPA_Id", _ccpa.CPA_Id);
                        _ccpa.CPA_Id = 0;
                        break;
                }
            }
            // Delivery Options
            foreach (CustomerDeliveryOption _ccdo in mod.CustomerDeliveryOptions)
            {
                // Delivery options follow the same pattern, with one extra rule on saving.
                _ccdo.CDO_CUS_Id = mod.CUS_Id;
                switch (_ccdo.SaveAction)
                {
                    case ModelBase.SaveActions.Save:
                        // A delivery option with no CDO_DEO_Id (0) is skipped on save, so no row
                        // is written and CDO_Id is left unchanged.
                        if (_ccdo.CDO_DEO_Id != 0)
                        {
                            _ccdo.CDO_Id =
                                (int)_databaseAccess.ExecuteScalar("k2_cus_save_customer_delivery_option",
                                                    "OFF_Id", _ccdo.OFF_Id,
                                                    "CDO_Id", _ccdo.CDO_Id,
                                                    "CDO_CUS_Id", _ccdo.CDO_CUS_Id == 0 ? mod.CUS_Id : _ccdo.CDO_CUS_Id,
                                                    "CDO_DEO_Id", _ccdo.CDO_DEO_Id,
                                                    "CDO_SelectedOrHidden", _ccdo.CDO_SelectedOrHidden
                            );
                        }
                        break;
                    case ModelBase.SaveActions.Delete:
                        // The delete sends the option id, the DEO id and the customer id together.
                        _databaseAccess.ExecuteNonQuery("k2_cus_delete_customer_delivery_option",
                                                                    "OFF_Id", _ccdo.OFF_Id,
                                                                    "CDO_Id", _ccdo.CDO_Id,
                                                                    "CDO_DEO_Id", _ccdo.CDO_DEO_Id,
                                                                    "CDO_CUS_Id", _ccdo.CDO_CUS_Id);
                        _ccdo.CDO_Id = 0;
                        break;
                }
            }
            // Attachment saving runs only if at least one attachment has an action. This avoids
            // creating the helper when nothing changed.
            if (mod.RegisterAttachments.Any(x => x.SaveAction != ModelBase.SaveActions.Nothing))
            {
                RegisterAttachment att = new RegisterAttachment(_databaseAccess);
                // Every attachment gets the customer id, including those marked Nothing, before
                // the whole list is passed to RegisterAttachment.Save.
                mod.RegisterAttachments.ForEach(x => x.REA_CUS_Id = mod.CUS_Id);
                att.Save(mod.RegisterAttachments);
            }
            //Save accounting rule group
            if (mod.AccountingRules != null)
            {
                // Each rule in AllNotNull gets the customer id before the group is saved, so new
                // rules are linked to a customer just created above.
                foreach (Model.AccountingRule rule in mod.AccountingRules.AllNotNull)
                    rule.ACR_CUS_Id = mod.CUS_Id;
                // The group is saved as the Register price accounting type, through the scheme
                // built in the constructor.
                _accountingScheme.SaveAccountingRuleGroup(mod.OFF_Id, PAE_PriceAccountingType.Register, mod.AccountingRules);
            }
        }

        /// <summary>
        /// Records when this customer was last updated from outside, and returns the result of
        /// ExecuteNonQuery.
        /// </summary>
        [MethodAccess(AOB_AccessObject.EDI, ACL_AccessLevel.View)]
        public bool LogExternalUpdate(int OFF_Id, int CUS_Id, DateTime CUS_ExternalUpdateLogTime)
        {
            return _databaseAccess.ExecuteNonQuery("k2_cus_set_external_update_log_time",
                new object[]
                    {
                        "OFF_Id", OFF_Id.ToString(),
                      "CUS_Id", CUS_Id.ToString(),
                      "CUS_ExternalUpdateLogTime", CUS_ExternalUpdateLogTime                    }
            );
        }
        /// <summary>
        /// Returns whatever string k2_cus_get_next_free_customer_number gives for the office and
        /// customer. A null scalar comes back as null.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Customers, ACL_AccessLevel.View)]
        [MethodAccess(AOB_AccessObject.Contact, ACL_AccessLevel.Controller)]
        [MethodAccess(AOB_AccessObject.ShipmentWebOrders, ACL_AccessLevel.Controller)]
        public string GetNextFreeCustomerNumber(int OFF_Id, int CUS_Id)
        {
            // The scalar is cast directly to string, so the procedure must return a text value or
            // null.
            string retVal = (string)_databaseAccess.ExecuteScalar("k2_cus_get_next_free_customer_number",
                                                                "OFF_Id", OFF_Id,
                                                                "CUS_Id", CUS_Id);
            return retVal;
        }
        #endregion

        #region Importing
        /// <summary>
        /// Looks up a country id by its name for import. The scalar is turned into an int through
        /// Util.CheckForNullInteger.
        /// </summary>
        [MethodAccess(AOB_AccessObject.EDI, ACL_AccessLevel.View)]
        public int GetCountryByName(int OFF_Id, string COU_Name)
        {
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_cus_imp_get_country_by_name",
                                                                        "OFF_Id", OFF_Id,
                                                                        "COU_Name", COU_Name));
        }

        /// <summary>
        /// Works the same way as the name lookup, but matches on the country code.
        /// </summary>
        [MethodAccess(AOB_AccessObject.EDI, ACL_AccessLevel.View)]
        public int GetCountryByCode(int OFF_Id, string COU_Code)
        {
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_cus_imp_get_country_by_code",
                                                                        "OFF_Id", OFF_Id,
                                                                        "COU_Code", COU_Code));
        }

        /// <summary>
        /// Turns a days value from import text into a payment condition id, and the procedure may
        /// create that condition.
        /// </summary>
        [MethodAccess(AOB_AccessObject.EDI, ACL_AccessLevel.View)]
        public int GetOrCreatePaymentCondition(int OFF_Id, string IPC_Days)
        {
            // Empty text returns 0, meaning no payment condition, without calling the database.
            if (IPC_Days == "") return 0;
            // This check guards the decimal.Parse below against text it cannot read.
            if (!Util.IsNumeric(IPC_Days)) return 0;

            // The text is parsed as a decimal and then cast to int, which drops the fraction
            // toward zero. For example, "14.9" becomes 14 and "30" stays 30. Parsing follows the
            // current culture's number format.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_cus_imp_get_or_create_payment_condition",
                                                                        "OFF_Id", OFF_Id,
                                                                        "IPC_Days", (int)decimal.Parse(IPC_Days)));
        }

        /// <summary>
        /// Returns the raw DataSet for the customer import service, with no mapping to models.
        /// </summary>
        [MethodAccess(AOB_AccessObject.EDI, ACL_AccessLevel.View)]
        public DataSet GetCustomerLookUpForImportService(int OFF_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_cus_get_all_for_customer_import_service",
                                                "OFF_Id", OFF_Id
                                                );
        }
        #endregion

        #region Opening Hours

        /// <summary>
        /// Saves one opening hour from separate arguments and returns its id. Unlike the
        /// opening-hour loop in Save, this passes each time through NullIfZeroOrEmpty as well as
        /// the weekday.
        /// </summary>
        [MethodAccess(AOB_AccessObject.EDI, ACL_AccessLevel.View)]
        public int SaveOpeningHour(int OFF_Id, int COH_Id, int COH_CUS_Id, WDY_WeekDay COH_WDY_Id, LocalTime? COH_Open, LocalTime? COH_Close, LocalTime? COH_LunchStart, LocalTime? COH_LunchEnd)
        {
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_cus_save_opening_hour",
                                                                        "OFF_Id", OFF_Id,
                                                                        "COH_Id", COH_Id,
                                                                        "COH_CUS_Id", COH_CUS_Id,
                                                                        "COH_WDY_Id", _databaseAccess.NullIfZeroOrEmpty((int)COH_WDY_Id),
                                                                        "COH_Open", _databaseAccess.NullIfZeroOrEmpty(COH_Open),
                                                                        "COH_Close", _databaseAccess.NullIfZeroOrEmpty(COH_Close),
                                                                        "COH_LunchStart", _databaseAccess.NullIfZeroOrEmpty(COH_LunchStart),
                                                                        "COH_LunchEnd", _databaseAccess.NullIfZeroOrEmpty(COH_LunchEnd))
                                                );
        }
        #endregion

        #region History
        /// <summary>
        /// Returns the raw history DataSet. GetSingle instead loads history into models from table
        /// 3 of its own result.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Customers, ACL_AccessLevel.View)]
        public DataSet GetHistory(int OFF_Id, int CUS_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_cus_get_history",
                "OFF_Id", OFF_Id,
                "CUS_Id", CUS_Id);
        }

        /// <summary>
        /// Adds one history entry for a customer with the given user and change text, and returns
        /// the integer the procedure gives back.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Customers, ACL_AccessLevel.View)]
        public int AddHistory(int OFF_Id, int CUH_CUS_Id, int CUH_USR_Id, string CUH_Change)
        {
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_cus_add_history",
                                        "OFF_Id", OFF_Id,
                                        "CUH_CUS_Id", CUH_CUS_Id,
                                        "CUH_USR_Id", CUH_USR_Id,
                                        "CUH_Change", CUH_Change)
                                        );
        }

        #endregion
    }
}

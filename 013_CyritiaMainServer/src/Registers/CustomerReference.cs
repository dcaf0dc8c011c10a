/*
 * Reads and writes customer references for an office: records under a customer with contact
 * details, password and hash fields, and a set of Allow and Show flags. GetSingle and Search load
 * models from the single-row and list procedures, and Save writes every field and takes back the
 * id. Two Excel export methods return raw data sets from read-only executions. UpdatePassword
 * hashes the plain password it receives, then stores the hash together with the algorithm,
 * iteration count and salt taken from the same hash parameters.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Registers;
using Cyritia.Main.Utility;
using CustomerReferenceModel = Cyritia.Main.Model.CustomerReference;

namespace Cyritia.Main.Server.Registers
{
    /// <summary>
    /// Holds only the database access; each operation is a k2_cre_* stored procedure call with
    /// OFF_Id as the first named parameter.
    /// </summary>
    public class CustomerReference : IEditorDataAccess, ICustomerReference, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;

        public IDatabaseAccess DatabaseAccess => _databaseAccess;

        public CustomerReference(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        [MethodAccess(AOB_AccessObject.MESSAGE_CURRENTS, ACL_AccessLevel.ReadOnly)]
        public CustomerReferenceModel GetNew(int OFF_Id, int CRE_CUS_Id)
        {
            return new CustomerReferenceModel { OFF_Id = OFF_Id, CRE_CUS_Id = CRE_CUS_Id };
        }

        [MethodAccess(AOB_AccessObject.MESSAGE_CURRENTS, ACL_AccessLevel.Modify)]
        public List<CustomerReferenceModel> SetDefault(int OFF_Id, int CRE_Id, bool RemoveDefault)
        {
            System.Data.DataSet ds = _databaseAccess.ExecuteDataSet("k2_cre_set_default", "OFF_Id", OFF_Id, "CRE_Id", CRE_Id, "RemoveDefault", RemoveDefault);

            return new List<CustomerReferenceModel>();
        }

        [MethodAccess(AOB_AccessObject.MESSAGE_CURRENTS, ACL_AccessLevel.Modify)]
        public bool SetActive(int OFF_Id, int CRE_Id, bool CRE_Active)
        {
            return _databaseAccess.ExecuteNonQuery("k2_cre_set_active", "OFF_Id", OFF_Id, "CRE_Id", CRE_Id, "CRE_Active", CRE_Active);
        }

        [MethodAccess(AOB_AccessObject.MESSAGE_CURRENTS_APP, ACL_AccessLevel.ALL)]
        public bool CheckDelete(int OFF_Id, int CRE_Id)
        {
            // A zero count from the check procedure is the only case that allows deletion.
            int countSingleRows = Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_cre_check_delete", "OFF_Id", OFF_Id, "CRE_Id", CRE_Id));
            return countSingleRows == 0;
        }

        [MethodAccess(AOB_AccessObject.MESSAGE_CURRENTS_APP, ACL_AccessLevel.ALL)]
        public bool Delete(int OFF_Id, int CRE_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_cre_delete", "OFF_Id", OFF_Id, "CRE_Id", CRE_Id);
        }

        [MethodAccess(AOB_AccessObject.MESSAGE_CURRENTS_APP, ACL_AccessLevel.Modify)]
        public bool ChangeOrder(int OFF_Id, int CRE_Id, bool Up)
        {
            return false;
        }

        [MethodAccess(AOB_AccessObject.MESSAGE_CURRENTS_APP, ACL_AccessLevel.Modify)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return false;
        }

        [MethodAccess(AOB_AccessObject.MESSAGE_CURRENTS, ACL_AccessLevel.ReadOnly)]
        public List<CustomerReferenceModel> Search(int OFF_Id, int CRE_CUS_Id, bool activeOnly)
        {
            // The customer id is sent as CUS_Id, not CRE_CUS_Id, and ShowInactive is the
            // negation of activeOnly.
            var ds = _databaseAccess.ExecuteDataSet("k2_cre_get_all", "OFF_Id", OFF_Id, "CUS_Id", CRE_CUS_Id, "ShowInactive", !activeOnly);
            return FillModelList(ds);
        }

        /// <summary>
        /// Maps rows of the first table only, through LoadAsSearchResult rather than the Load used
        /// by GetSingle; a table with no rows gives an empty list.
        /// </summary>
        private static List<CustomerReferenceModel> FillModelList(System.Data.DataSet ds)
        {
            var results = new List<CustomerReferenceModel>();
            foreach (System.Data.DataRow r in ds.Tables[0].Rows)
            {
                var obj = new CustomerReferenceModel();
                obj.LoadAsSearchResult(r);
                results.Add(obj);
            }
            return results;
        }

        [MethodAccess(AOB_AccessObject.MESSAGE_CURRENTS_APP, ACL_AccessLevel.ReadOnly)]
        [MethodAccess(AOB_AccessObject.MESSAGE_CURRENTS, ACL_AccessLevel.ReadOnly)]
        [MethodAccess(AOB_AccessObject.PERSON_EXPORT, ACL_AccessLevel.ReadOnly)]
        [MethodAccess(AOB_AccessObject.IFUSER_EXPORT, ACL_AccessLevel.ReadOnly)]
        [MethodAccess(AOB_AccessObject.EXCEL_OUTPUT, ACL_AccessLevel.ReadOnly)]
        public System.Data.DataSet GetAllForExcelExport(int OFF_Id)
        {
            // The settings mark the execution read-only, and the data set is returned as is, with
            // no mapping to models, for the caller to shape.
            return _databaseAccess.ExecuteDataSet(new ExecuteSettings
            {
                ReadOnly = true
            }, "k2_cre_get_all_for_excel_export", "OFF_Id", OFF_Id);
        }

        [MethodAccess(AOB_AccessObject.MESSAGE_CURRENTS_APP, ACL_AccessLevel.ReadOnly)]
        [MethodAccess(AOB_AccessObject.MESSAGE_CURRENTS, ACL_AccessLevel.ReadOnly)]
        [MethodAccess(AOB_AccessObject.PERSON_EXPORT, ACL_AccessLevel.ReadOnly)]
        [MethodAccess(AOB_AccessObject.IFUSER_EXPORT, ACL_AccessLevel.ReadOnly)]
        [MethodAccess(AOB_AccessObject.EXCEL_OUTPUT, ACL_AccessLevel.ReadOnly)]
        public System.Data.DataSet GetSingleForExcelExport(int OFF_Id, int CUS_Id)
        {
            // Runs the same kind of export narrowed to one customer through CUS_Id, also
            // read-only.
            return _databaseAccess.ExecuteDataSet(new ExecuteSettings
            {
                ReadOnly = true
            }, "k2_cre_get_single_for_excel_export", "OFF_Id", OFF_Id, "CUS_Id", CUS_Id);
        }

        [MethodAccess(AOB_AccessObject.MESSAGE_CURRENTS, ACL_AccessLevel.ReadOnly)]
        [MethodAccess(AOB_AccessObject.ACL_ACCESS_LEVELS, ACL_AccessLevel.Modify)]
        public CustomerReferenceModel GetSingle(int OFF_Id, int CRE_Id, int CRE_CUS_Id)
        {
            System.Data.DataSet ds = _databaseAccess.ExecuteDataSet("k2_cre_get_single", "OFF_Id", OFF_Id, "CRE_Id", CRE_Id);

            var mod = new CustomerReferenceModel();

            // CRE_Id 0 yields an unsaved model carrying only the office and customer ids. Any
            // other id loads the first row of the single query, and an empty result makes Rows[0]
            // throw.
            if (CRE_Id == 0)
            {
                mod.OFF_Id = OFF_Id;
                mod.CRE_CUS_Id = CRE_CUS_Id;
            }
            else
            {
                mod.Load(ds.Tables[0].Rows[0]);
            }

            return mod;
        }

        [MethodAccess(AOB_AccessObject.MESSAGE_CURRENTS, ACL_AccessLevel.Modify)]
        [MethodAccess(AOB_AccessObject.ACL_ACCESS_LEVELS, ACL_AccessLevel.Modify)]
        [ReferenceIdValue]
        public void Save(CustomerReferenceModel mod)
        {
            // The returned scalar becomes CRE_Id, so saving a new reference with id 0 sets its id,
            // and a null or non-int result makes the cast throw. CRE_Password is sent as the model
            // holds it, with no hashing here, next to the model's hash algorithm name, iteration
            // count and salt. HashAlgorithmName and HashIterations have no CRE_ prefix, and the
            // salt's name carries a =varbinary suffix; these strings are passed exactly as
            // written.
            mod.CRE_Id = (int)_databaseAccess.ExecuteScalar("k2_cre_save",
                "OFF_Id", mod.OFF_Id,
                "CRE_Id", mod.CRE_Id,
                "CRE_CUS_Id", mod.CRE_CUS_Id,
                "CRE_MEG_Id", mod.CRE_MEG_Id,
                "CRE_IOS_Id", mod.CRE_IOS_Id,
                "CRE_WSS_Id", mod.CRE_WSS_Id,
                "CRE_Name", mod.CRE_Name,
                "CRE_EmailAddress", mod.CRE_EmailAddress,
                "CRE_Password", mod.CRE_Password,
                "HashAlgorithmName", mod.CRE_HashAlgorithmName,
                "HashIterations", mod.CRE_HashIterations,
                "CRE_Salt=varbinary", mod.CRE_Salt,
                "CRE_ExternalUsername", mod.CRE_ExternalUsername,
                "CRE_ExternalPassword", mod.CRE_ExternalPassword,
                "CRE_Phone", mod.CRE_Phone,
                "CRE_MobilePhone", mod.CRE_MobilePhone,
                "CRE_AutomaticInternetOrderMessage", mod.CRE_AutomaticInternetOrderMessage,
                "CRE_ExtraOrderConfirmationEmail", mod.CRE_ExtraOrderConfirmationEmail,
                "CRE_NumberOfDaysToAddToDate", mod.CRE_NumberOfDaysToAddToDate,
                "CRE_ManualOrderDate", mod.CRE_ManualOrderDate,
                "CRE_AllowOrder", mod.CRE_AllowOrder,
                "CRE_AllowCalculatePrice", mod.CRE_AllowCalculatePrice,
                "CRE_AllowMultiOrder", mod.CRE_AllowMultiOrder,
                "CRE_AllowSearch", mod.CRE_AllowSearch,
                "CRE_AllowAddresses", mod.CRE_AllowAddresses,
                "CRE_AllowChangeOrder", mod.CRE_AllowChangeOrder,
                "CRE_AllowInvoices", mod.CRE_AllowInvoices,
                "CRE_AllowPOD", mod.CRE_AllowPOD,
                "CRE_AllowMap", mod.CRE_AllowMap,
                "CRE_AllowSettings", mod.CRE_AllowSettings,
                "CRE_AllowUsers", mod.CRE_AllowUsers,
                "CRE_AllowArrivingDeparting", mod.CRE_AllowArrivingDeparting,
                "CRE_ShowPrices", mod.CRE_ShowPrices,
                "CRE_ShowOnlyReferenceDeliveries", mod.CRE_ShowOnlyReferenceDeliveries,
                "CRE_PreferSMS", mod.CRE_PreferSMS,
                "CRE_InetUser", mod.CRE_InetUser);
        }

        [MethodAccess(AOB_AccessObject.MESSAGE_CURRENTS, ACL_AccessLevel.Modify)]
        public bool UpdatePassword(int OFF_Id, int CRE_Id, string newPassword)
        {
            // Each call creates a new parameters object and passes it to HashString, so the
            // algorithm OID, iteration count and salt stored below come from the same object that
            // produced the hash.
            var hashFormat = new HashCreationParameters();
            var passwordHash = Encryption.HashString(newPassword, hashFormat);
            // The password column gets the hash, not newPassword; the salt goes as Salt, whereas
            // Save sends it as CRE_Salt=varbinary.
            _databaseAccess.ExecuteNonQuery("k2_cre_update_password",
                "OFF_Id", OFF_Id,
                "CRE_Id", CRE_Id,
                "NewPassword", passwordHash,
                "HashAlgorithmName", hashFormat.GetAlgorithmOid(),
                "HashIterations", hashFormat.Iterations,
                "Salt", hashFormat.Salt);

            return true;
        }
    }
}

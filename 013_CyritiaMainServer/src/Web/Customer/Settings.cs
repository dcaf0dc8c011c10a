/*
 * Reads and saves customer reference settings through stored procedures run via the injected
 * IDatabaseAccess. Both reads take an office id and a customer reference id and hand back the
 * procedure's DataSet as is. Save sends the same pair of keys plus the editable settings and
 * returns an integer built from the procedure's scalar reply.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Server.Interfaces.Web.Customer;
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Server.Web.Customer
{
    public class Settings : ISettings, IDatabaseAccesssProperty
    {
        #region Fields 
        private readonly IDatabaseAccess _databaseAccess;

        #endregion

        #region Properties
        public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }

        #endregion

        #region Constructors

        public Settings(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Passes OFF_Id and CRE_Id by parameter name to the settings read procedure. The DataSet
        /// is returned with no checks on it.
        /// </summary>
        [MethodAccess]
        public DataSet GetCustomerReferenceSettings(int OFF_Id, int CRE_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_inetc_set_get_customer_reference_settings",
                                                  "OFF_Id", OFF_Id,
                                                  "CRE_Id", CRE_Id);
        }

        /// <summary>
        /// Uses the same OFF_Id and CRE_Id pair against the frequent-addresses procedure, again
        /// with no processing of the result.
        /// </summary>
        [MethodAccess]
        public DataSet GetInternetFrequentAddresses(int OFF_Id, int CRE_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_inetc_set_get_frequent_addresses",
                                                  "OFF_Id", OFF_Id,
                                                  "CRE_Id", CRE_Id);
        }

        /// <summary>
        /// OFF_Id, CRE_Id and the message text reach the procedure unchanged. The other five
        /// settings, including the bool flag, are each passed through
        /// _databaseAccess.NullIfZeroOrEmpty before being sent.
        /// </summary>
        [MethodAccess]
        public int Save(int OFF_Id,
                        int CRE_Id,
                        int CRE_IFA_Id_From,
                        int CRE_IFA_Id_To,
                        int CRE_REG_Id_WebOrder,
                        int CRE_NumberOfDaysToAddToDate,
                        bool CRE_ManualOrderDate,
                        string CRE_AutomaticInternetOrderMessage)
        {
            // The procedure's scalar reply is converted by Util.CheckForNullInteger, so the caller
            // gets an int rather than the raw object.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_inetc_set_save_customer_reference_settings",
                                                                          "OFF_Id", OFF_Id,
                                                                          "CRE_Id", CRE_Id,
                                                                          "CRE_IFA_Id_From", _databaseAccess.NullIfZeroOrEmpty(CRE_IFA_Id_From),
                                                                          "CRE_IFA_Id_To", _databaseAccess.NullIfZeroOrEmpty(CRE_IFA_Id_To),
                                                                          "CRE_REG_Id_WebOrder", _databaseAccess.NullIfZeroOrEmpty(CRE_REG_Id_WebOrder),
                                                                          "CRE_NumberOfDaysToAddToDate", _databaseAccess.NullIfZeroOrEmpty(CRE_NumberOfDaysToAddToDate),
                                                                          "CRE_ManualOrderDate", _databaseAccess.NullIfZeroOrEmpty(CRE_ManualOrderDate),
                                                                          "CRE_AutomaticInternetOrderMessage", CRE_AutomaticInternetOrderMessage));
        }

        #endregion
    }
}

/*
 * Reads the user-changed values of one central terminology table, selected by OFF_Id and DTT_Id,
 * through the stored procedure k2_dt_get_custom_values. Each returned row becomes a
 * TerminologyUserValue, and the TerminologyUserValue constructor does the field mapping. An empty
 * result gives an empty list. Any exception is logged and turned into null, so callers must tell
 * null (failure) apart from an empty list (no changed values).
 */
using System;
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server
{
    /// <summary>
    /// Definuje přístup k uživatelsky upravitelným centrálním tabulkám a jejich hodnotám
    /// </summary>
    public class DynamicTerminology : IDynamicTerminology, IDatabaseAccesssProperty
    {
        /// <summary>
        /// Used only to log exceptions caught in GetCustomValues.
        /// </summary>
        protected readonly ICyritiaLogger _cyritiaLogger;
        private readonly IDatabaseAccess _databaseAccess;

        public IDatabaseAccess DatabaseAccess => _databaseAccess;

        public DynamicTerminology(ICyritiaLogger cyritiaLogger, IDatabaseAccess databaseAccess)
        {
            _cyritiaLogger = cyritiaLogger;
            _databaseAccess = databaseAccess;
        }
        #region změněné hodnoty

        [MethodAccess(AOB_AccessObject.DynamicTerminology_TerminologyUserValue, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.AnyReport_TerminologyUserValue, ACL_AccessLevel.Read)]
        public List<TerminologyUserValue>? GetCustomValues(int OFF_Id, int DTT_Id)
        {
            try
            {
                // Procedure parameters are given as alternating name and value arguments.
                DataSet ds = _databaseAccess.ExecuteDataSet("k2_dt_get_custom_values",
                    "OFF_Id", OFF_Id, "DTT_Id", DTT_Id);

                List<TerminologyUserValue> response = new List<TerminologyUserValue>();

                // A missing or empty DataSet skips the loop and leaves the list empty.
                if (!Util.DataSetEmpty(ds))
                {
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        response.Add(new TerminologyUserValue(row));
                    }
                }

                return response;
            }
            catch (Exception exception)
            {
                _cyritiaLogger.LogError(exception);
                return null;
            }
        } 
        #endregion
    }
}

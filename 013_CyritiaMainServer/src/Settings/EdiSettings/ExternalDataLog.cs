/*
 * Fetches external data log rows for one OFF_Id. Every filter goes straight to
 * k2_edl_get_external_data_log_rows, and each returned row is wrapped in an ExternalDataLogRow.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Settings.EdiSettings;
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Server.Settings.EdiSettings
{
    public class ExternalDataLog : IExternalDataLog, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess
        {
            get
            {
                return _databaseAccess;
            }
        }
        public ExternalDataLog(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        [MethodAccessAttribute(AOB_AccessObject.P20_ExternalDataFormat, ACL_AccessLevel.Read)]
        public List<ExternalDataLogRow> GetExternalDataLogRows(int OFF_Id, int EDT_Id, int CUS_Id, DateTime DateFrom, DateTime DateTo,
            bool Import, bool Export, bool? Errors, bool? Warnings, bool? Handled, bool? Retries, bool OnlyShowLatestExports, string searchMode, string searchKey)
        {
            // The nullable flags are sent as given, so the procedure decides what null means for
            // Errors, Warnings, Handled and Retries. searchMode and searchKey also pass through
            // unchanged.
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_edl_get_external_data_log_rows", "OFF_Id", OFF_Id, "EDT_Id", EDT_Id, "CUS_Id", CUS_Id, "DateFrom", DateFrom, "DateTo", DateTo, "Import", Import, "Export", Export,
                "Errors", Errors, "Warnings", Warnings, "Handled", Handled, "Retries", Retries, "OnlyShowLatestExports", OnlyShowLatestExports, "SearchMode", searchMode, "SearchKey", searchKey);

            List<ExternalDataLogRow> list = new List<ExternalDataLogRow>();

            // When Util.DataSetEmpty reports the result as empty, an empty list is returned and
            // Tables[0] is never read.
            if (!Util.DataSetEmpty(ds))
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    list.Add(new ExternalDataLogRow(dr));
                }
            }

            return list;
        }
    }
}

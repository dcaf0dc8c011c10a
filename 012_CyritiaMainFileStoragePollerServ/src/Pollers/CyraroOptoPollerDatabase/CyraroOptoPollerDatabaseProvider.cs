/*
 * Reads a list of archived documents from SQL Server. SetConfigurationData must run before
 * GetFileList, because the connection string and index table name both come from it. GetFileList
 * opens a fresh connection through TryOpen, runs one SELECT, and turns each row into a
 * CyraroOptoPollerDatabaseFileData. The finally block always closes the connection through
 * TryClose. _lastConnectionStatus is kept across calls, so a run of failed connections is logged
 * once when it starts and once when it recovers.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Logging;
using Cyritia.Main.Utility;

namespace Cyritia.Main.FileStorage.PollerService.Pollers.CyraroOptoPollerDatabase
{
    public class CyraroOptoPollerDatabaseProvider : ICyraroOptoPollerDatabaseProvider
    {
        protected readonly ICyritiaLogger _cyritiaLogger;
        /// <summary>
        /// Starts true so that the very first failed connection is logged.
        /// </summary>
        private bool _lastConnectionStatus = true;
        private string _connectionString;
        private string _indexTableName;

        public CyraroOptoPollerDatabaseProvider(ICyritiaLogger cyritiaLogger)
        {
            _cyritiaLogger = cyritiaLogger;
        }

        /// <summary>
        /// Null fetches every matching document. An id fetches only documents with a larger
        /// DocumentID, in ascending order, so the caller can pass the last id it saved as the next
        /// starting point. The result is null when the connection fails or anything throws, and an
        /// empty list when no rows match.
        /// </summary>
        public List<CyraroOptoPollerDatabaseFileData>? GetFileList(int? LatestSavedOptoDocumentID)
        {
            SqlConnection conn = null;
            SqlCommand cmd = new SqlCommand();
            var strSQl = new StringBuilder();
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();

            try
            {
                conn = new SqlConnection(_connectionString);

                // Returning here still runs the finally block, which closes the half-made
                // connection.
                if (!TryOpen(conn))
                {
                    return null;
                }

                cmd.Connection = conn;
                cmd.CommandType = CommandType.Text;

                // DocumentPath is ArchivePath + folder ShortName + '\' + year + '\' + two-digit
                // month and day joined + '\' + file ID. Month 3 and day 9 become "0309", and month
                // 11 and day 21 stay "1121". The join keeps only the primary file of each
                // document, and the WHERE clause keeps only rows with fcolDocType from 1 through
                // 4.
                strSQl.AppendLine(@"SELECT    df.Pages AS Pages,")
                    .AppendLine(@"          d.fcolDocType AS DocumentType,")
                    .AppendLine(@"          d.fcolID AS DocumentName,")
                    .AppendLine(@"          d.DocumentID,")
                    .AppendLine(@"          fss.ArchivePath +")
                    .AppendLine(@"          f.ShortName")
                    .AppendLine(@"          + '\'")
                    .AppendLine(@"          + cast(DatePart(yyyy, d.CreatedDate) as char(4))")
                    .AppendLine(@"          + '\'")
                    .AppendLine(@"          + case when DatePart(mm, d.CreatedDate) < 10 then '0' + cast(DatePart(mm, d.CreatedDate) as char(1)) else cast(DatePart(mm, d.CreatedDate) as char(2)) end")
                    .AppendLine(@"          + case when DatePart(dd, d.CreatedDate) < 10 then '0' + cast(DatePart(dd, d.CreatedDate) as char(1)) else cast(DatePart(dd, d.CreatedDate) as char(2)) end")
                    .AppendLine(@"          + '\'")
                    .AppendLine(@"          + cast(df.ID as varchar(30)) AS DocumentPath,")
                    .AppendLine(@"          + df.FileEndName AS DocumentExtension")
                    .AppendLine(@"FROM  " + _indexTableName + " d") 
                    .AppendLine(@"      JOIN tDocumentIndex di ON di.DocumentID = d.DocumentID")
                    .AppendLine(@"      JOIN tFolder f ON f.FolderID = di.FolderID")
                    .AppendLine(@"      JOIN tFolderStorageSetting fss ON fss.StorageID = f.StorageID")
                    .AppendLine(@"      JOIN tDocumentFile df ON df.DocumentID = d.DocumentID AND df.PrimaryDocument = 1")
                    .AppendLine("WHERE\tfcolDocType BETWEEN 1 AND 4");

                // The id is sent as a parameter, and the filter is added only when one is given.
                if (LatestSavedOptoDocumentID != null)
                {
                    strSQl.AppendLine(@"AND d.DocumentID > @LatestSavedOptoDocumentID");
                    cmd.Parameters.AddWithValue("@LatestSavedOptoDocumentID", LatestSavedOptoDocumentID.Value);
                }

                // The ascending order is what lets the caller resume from the highest DocumentID
                // it has seen.
                strSQl.AppendLine(@"order by d.DocumentID");

                cmd.CommandText = strSQl.ToString();
                da.SelectCommand = cmd;
                da.Fill(ds);

                List<CyraroOptoPollerDatabaseFileData> fileList = new();

                // The query produces exactly one result set, so Tables[0] holds every row.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    CyraroOptoPollerDatabaseFileData fileData = new CyraroOptoPollerDatabaseFileData();
                    fileData.Load(dr);

                    fileList.Add(fileData);
                }

                return fileList;
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex, "");
                return null;
            }
            finally
            {
                TryClose(conn);
            }
        }

        /// <summary>
        /// Reports failure as false instead of throwing. It logs success only when the previous
        /// attempt failed, so healthy polling stays silent.
        /// </summary>
        private bool TryOpen(SqlConnection dbc)
        {
            try
            {
                dbc.Open();
                if (!_lastConnectionStatus)
                {
                    _cyritiaLogger.LogInformation("CyraroPoller successfully connected to database");
                }
                _lastConnectionStatus = true;
                return true;
            }
            catch (Exception ex)
            {
                if (_lastConnectionStatus)
                {
                    _cyritiaLogger.LogError(ex, "CyraroPoller was unable to connect to database. New attempts will be made but no further logs will be created until a successful connection is made.");
                }
                _lastConnectionStatus=false;
                return false;
            }
        }

        /// <summary>
        /// conn is still null if the SqlConnection constructor threw, so it is checked first. A
        /// failure while closing is logged and not rethrown.
        /// </summary>
        private void TryClose(SqlConnection dbc)
        {
            try
            {
                if (dbc != null)
                {
                    dbc.Close();
                }
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex, "");
            }
        }

        /// <summary>
        /// The table name is placed as text into the FROM clause, while the connection string is
        /// used as given.
        /// </summary>
        public void SetConfigurationData(string connectionString, string indexTableName)
        {
            _connectionString = connectionString;
            _indexTableName = indexTableName;
        }
    }
}

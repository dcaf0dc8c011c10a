/*
 * Reads the system settings row from the main service into typed properties, once, at
 * construction. Optional columns go through helpers that return 0, "" or false when the column is
 * missing, and zero ids then fall back to fixed defaults. SYS_DTT_Id, SYS_Guid and
 * SYS_DatabaseBackupPath are indexed directly, so a missing column makes the constructor throw.
 */
using System;
using Cyritia.Main.Utility;
using System.Data;
using Cyritia.Main.Server.Interfaces.Update;

namespace Cyritia.Main.Update.UpdateService
{
    public class SystemInformation
    {
        public int SYS_DTT_Id { get; set; }
        public int SYS_FTT_Id { get; set; }
        public int SYS_FTT_Id_EDILogData { get; set; }
        public int SYS_FTT_Id_Poller { get; set; }
        public Guid SYS_Guid { get; set; }
        public string SYS_DatabaseBackupPath { get; set; }
        public int SYS_ExternalOrderLogDaysUntilCleanup { get; set; }
        public int SYS_GenerateScheduledOrdersFutureDays { get; set; }
        public bool SYS_NoNightlyBackup { get; set; }
        public string SYS_FileStoragePath { get; set; }
        public string SYS_BlobStorageConnectionString { get; set; }

        /// <summary>
        /// A missing column gives 0. A present column is cast directly, so it must hold a boxed
        /// int.
        /// </summary>
        private int GetInteger(DataRow dr, string name)
        {
            if (!dr.Table.Columns.Contains(name))
            {
                return 0;
            }

            return (int)dr[name];
        }

        private string GetString(DataRow dr, string name)
        {
            if (!dr.Table.Columns.Contains(name))
            {
                return "";
            }

            return (string)dr[name];
        }

        private bool GetBool(DataRow dr, string name)
        {
            if (!dr.Table.Columns.Contains(name))
            {
                return false;
            }

            // Convert.ToBoolean accepts bool, numeric and "True"/"False" text values.
            return Convert.ToBoolean(dr[name]);
        }

        public SystemInformation(IMainService access)
        {
            // Only the first row of the first table is read; an empty result throws.
            var dr = access.GetSystemInformation().Tables[0].Rows[0];

            SYS_DTT_Id = Util.CheckForNullInteger(dr["SYS_DTT_Id"], 1);

            SYS_FTT_Id = GetInteger(dr, "SYS_FTT_Id");
            // A missing column and a stored 0 both end up as 3. Example: no SYS_FTT_Id column
            // gives GetInteger 0, so the value becomes 3.
            if (SYS_FTT_Id == 0)
            {
                SYS_FTT_Id = 3;
            }

            SYS_FTT_Id_EDILogData = GetInteger(dr, "SYS_FTT_Id_EDILogData");
            if (SYS_FTT_Id_EDILogData == 0)
            {
                SYS_FTT_Id_EDILogData = 1;
            }

            SYS_FTT_Id_Poller = GetInteger(dr, "SYS_FTT_Id_Poller");
            if (SYS_FTT_Id_Poller == 0)
            {
                SYS_FTT_Id_Poller = 1;
            }

            // Goes through text, so a value that is not GUID text throws FormatException.
            SYS_Guid = Guid.Parse(dr["SYS_Guid"].ToString());
            SYS_DatabaseBackupPath = (string)dr["SYS_DatabaseBackupPath"];
            SYS_ExternalOrderLogDaysUntilCleanup = GetInteger(dr, "SYS_ExternalOrderLogDaysUntilCleanup");
            SYS_GenerateScheduledOrdersFutureDays = GetInteger(dr, "SYS_GenerateScheduledOrdersFutureDays");
            SYS_NoNightlyBackup = GetBool(dr, "SYS_NoNightlyBackup");
            SYS_FileStoragePath = GetString(dr, "SYS_FileStoragePath");
            SYS_BlobStorageConnectionString = GetString(dr, "SYS_BlobStorageConnectionString");
        }


    }
}

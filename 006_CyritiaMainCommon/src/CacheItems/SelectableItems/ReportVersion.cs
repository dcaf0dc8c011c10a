/*
 * Wraps one report version row. Its id goes through the base Id, while report id, subject, data
 * and creation time are kept in private backing fields of this class. GetAll and GetSingle call
 * the server-side GetReportVersions for an OFF_Id with 0 or a given id. Load copies a DataRow into
 * the properties, starting with OFF_Id.
 */
using System;
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class ReportVersion : SelectableItem
    {
        #region Holderfrom _model)

        public int REV_Id
        {
            get { return Id; }
            private set
            {
                if (Id != value)
                {
                    Id = value;
                    OnPropertyChanged(nameof(REV_Id));
                }
            }
        }
        /// <summary>
        /// Private backing field; until Load runs, these fields hold their defaults (0, null,
        /// DateTime.MinValue).
        /// </summary>
        int _REV_REP_Id;
        public int REV_REP_Id
        {
            get { return _REV_REP_Id; }
            private set
            {
                if (_REV_REP_Id != value)
                {
                    _REV_REP_Id = value;
                    OnPropertyChanged(nameof(REV_REP_Id));
                }
            }
        }
        string _REV_Subject;
        public string REV_Subject
        {
            get { return _REV_Subject; }
            private set
            {
                if (_REV_Subject != value)
                {
                    _REV_Subject = value;
                    OnPropertyChanged(nameof(REV_Subject));
                }
            }
        }
        string _REV_Data;
        public string REV_Data
        {
            get { return _REV_Data; }
            private set
            {
                if (_REV_Data != value)
                {
                    _REV_Data = value;
                    OnPropertyChanged(nameof(REV_Data));
                }
            }
        }
        DateTime _REV_Created;
        /// <summary>
        /// DateTime inequality compares ticks only, so a value that differs just in its Kind raises
        /// no notification.
        /// </summary>
        public DateTime REV_Created
        {
            get { return _REV_Created; }
            private set
            {
                if (_REV_Created != value)
                {
                    _REV_Created = value;
                    OnPropertyChanged(nameof(REV_Created));
                }
            }
        }

        #endregion // Holderfrom _model)

        #region Implementation

        /// <summary>
        /// Passes 0 as the id, where GetSingle passes a real one.
        /// </summary>
        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetReportVersions(OFF_Id, 0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetReportVersions(OFF_Id, id);
        }

        /// <summary>
        /// Unlike ReportType, this reads OFF_Id from the row. A DBNull in any of these six columns,
        /// including REV_Subject or REV_Data, throws InvalidCastException on the cast.
        /// </summary>
        public override void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            REV_Id = (int)dr["REV_Id"];
            REV_REP_Id = (int)dr["REV_REP_Id"];
            REV_Subject = (string)dr["REV_Subject"];
            REV_Data = (string)dr["REV_Data"];
            REV_Created = (DateTime)dr["REV_Created"];
        }

        #endregion //Implementation
    }
}

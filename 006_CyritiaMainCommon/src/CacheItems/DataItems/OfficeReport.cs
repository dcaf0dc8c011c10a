/*
 * Holds one cached office report row. GetAll fetches all of an office's rows and GetSingle fetches
 * one row by id, each through its own server cache call. Load copies the DataRow's columns into
 * properties that notify only when their value changes.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.DataItems
{
    /// <summary>
    /// Cached link between a report object and the report an office uses for it.
    /// </summary>
    public class OfficeReport : DataItem
    {
        private ROB_ReportObject _ORE_ROB_Id;
        private int _ORE_REP_Id;

        public int ORE_Id { get { return Id; } private set { if (Id != value) { Id = value; OnPropertyChanged("ORE_Id"); } } }
        public ROB_ReportObject ORE_ROB_Id { get { return _ORE_ROB_Id; } private set { if (_ORE_ROB_Id != value) { _ORE_ROB_Id = value; OnPropertyChanged("ORE_ROB_Id"); } } }
        public int ORE_REP_Id { get { return _ORE_REP_Id; } private set { if (_ORE_REP_Id != value) { _ORE_REP_Id = value; OnPropertyChanged("ORE_REP_Id"); } } }

        public override void Load(DataRow dr)
        {
            // OFF_Id is cast straight from the row, so it must be non-null; a DBNull there throws
            // InvalidCastException. The other three columns go through Util.CheckForNullInteger
            // instead.
            OFF_Id = (int)dr["OFF_Id"];
            ORE_Id = Util.CheckForNullInteger(dr["ORE_Id"]);
            ORE_ROB_Id = (ROB_ReportObject)Util.CheckForNullInteger(dr["ORE_ROB_Id"]);
            ORE_REP_Id = Util.CheckForNullInteger(dr["ORE_REP_Id"]);
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetReportObjectsReport(OFF_Id);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetReportObjectReport(OFF_Id, id);
        }
    }
}

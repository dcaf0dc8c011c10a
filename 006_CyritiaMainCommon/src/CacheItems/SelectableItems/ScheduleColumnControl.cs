/*
 * Wraps one cached schedule column control row of an office as a selectable item holding just its
 * id and name. Load fills it from a DataRow; GetAll and GetSingle fetch rows through the cache
 * interface, GetAll passing 0 as the id.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    /// <summary>
    /// Cached schedule column control of one office, loaded from the rows the server cache returns.
    /// </summary>
    public class ScheduleColumnControl : SelectableItem
    {

        public int SHC_Id { get { return Id; } private set { if (Id != value) { Id = value; OnPropertyChanged("SHC_Id"); } } }
        public string SHC_Name { get { return Name; } private set { if (Name != value) { Name = value; OnPropertyChanged("SHC_Name"); } } }

        public override void Load(DataRow dr)
        {
            // OFF_Id and SHC_Id are cast directly and throw on DBNull, whereas the name goes
            // through Util.CheckForNullString.
            OFF_Id = (int)dr["OFF_Id"];
            SHC_Id = (int)dr["SHC_Id"];
            SHC_Name = Util.CheckForNullString(dr["SHC_Name"]);
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetScheduleColumnControls(OFF_Id, 0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetScheduleColumnControls(OFF_Id, id);
        }
    }
}

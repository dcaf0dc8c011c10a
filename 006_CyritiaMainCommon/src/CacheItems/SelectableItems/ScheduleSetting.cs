/*
 * Wraps one cached schedule setting row of an office as a selectable item with id, name and active
 * flag held in the base class. Load fills it from a DataRow; GetAll and GetSingle fetch the
 * DataSet, GetAll passing 0 for the id. The constructor requires an ICache.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    /// <summary>
    /// Cached schedule setting of one office, loaded from the rows the server cache returns.
    /// </summary>
    public class ScheduleSetting : SelectableItem
    {
        protected readonly ICache _cache;

        public int SHS_Id { get { return Id; } private set { if (Id != value) { Id = value; OnPropertyChanged("SHS_Id"); } } }
        public string SHS_Name { get { return Name; } private set { if (Name != value) { Name = value; OnPropertyChanged("SHS_Name"); } } }
        public bool SHS_Active { get { return Active; } private set { if (Active != value) { Active = value; OnPropertyChanged("SHS_Active"); } } }

        public override void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            SHS_Id = (int)dr["SHS_Id"];
            // ToString is used instead of a cast, so a DBNull name becomes an empty string rather
            // than throwing, while the id and flag casts still throw on DBNull.
            SHS_Name = dr["SHS_Name"].ToString();
            SHS_Active = (bool)dr["SHS_Active"];
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetScheduleSettings(OFF_Id, 0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetScheduleSettings(OFF_Id, id);
        }

        public ScheduleSetting(ICache cache)
        {
            _cache = cache;
        }
    }
}

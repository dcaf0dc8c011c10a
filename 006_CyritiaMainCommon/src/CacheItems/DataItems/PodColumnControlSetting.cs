/*
 * Holds one cached pod column control setting of an office. Load copies the office, id, parent and
 * order columns from a row into the base Id, ParentId and Order through the PDO_ properties. The
 * GetAll overloads ask the server cache for the office's rows, with 0 or the parent key's id as
 * the second argument. GetSingle returns null without a query.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Utility;
using Cyritia.Main.Server.Interfaces.Settings;

namespace Cyritia.Main.Common.CacheItems.DataItems
{
    /// <summary>
    /// Cached pod column control setting of one office, loaded from the rows the server cache returns.
    /// </summary>
    public class PodColumnControlSetting : DataItem
    {
        protected readonly IPODSetting _podSettingDataSource;
        protected readonly ICache _cache;

        /// <summary>
        /// Each of these properties stores into a base field and raises its own column name only
        /// when the value changes; loading an order of 3 over 3 raises nothing.
        /// </summary>
        public int PDO_Id { get { return Id; } private set { if (Id != value) { Id = value; OnPropertyChanged("PDO_Id"); } } }
        public int PDO_POS_Id { get { return ParentId; } private set { if (ParentId != value) { ParentId = value; OnPropertyChanged("PDO_POS_Id"); } } }
        public int PDO_Order { get { return Order; } private set { if (Order != value) { Order = value; OnPropertyChanged("PDO_Order"); } } }

        public override void Load(DataRow dr)
        {
            // These are unboxing casts, so a DBNull in any of the four columns throws
            // InvalidCastException.
            OFF_Id = (int)dr["OFF_Id"];
            PDO_Id = (int)dr["PDO_Id"];
            PDO_POS_Id = (int)dr["PDO_POS_Id"];
            PDO_Order = (int)dr["PDO_Order"];
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetPodColumnControlSettings(OFF_Id, 0);
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id, string parentKey)
        {
            return cacheDataSource.GetPodColumnControlSettings(OFF_Id, Util.GetIdFromKey(parentKey));
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return null;
        }

        public PodColumnControlSetting(IPODSetting podSettingDataSource, ICache cache)
        {
            _podSettingDataSource = podSettingDataSource;
            _cache = cache;
        }
    }
}

/*
 * Holds one cached pod editor column control setting of an office, with its id, parent and order
 * kept in the base fields. GetSingle runs a query here too. The server cache call takes office,
 * parent id and item id, and the three fetch methods fill them as (office, 0, 0), (office, the
 * parent key's id, 0) and (office, 0, id).
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.DataItems
{
    /// <summary>
    /// Cached pod editor column control setting of one office, loaded from the rows the server cache returns.
    /// </summary>
    public class PodEditorColumnControlSetting : DataItem
    {
        protected readonly ICache _cache;

        public int PCL_Id { get { return Id; } private set { if (Id != value) { Id = value; OnPropertyChanged("PCL_Id"); } } }
        public int PCL_PSE_Id { get { return ParentId; } private set { if (ParentId != value) { ParentId = value; OnPropertyChanged("PCL_PSE_Id"); } } }
        public int PCL_Order { get { return Order; } private set { if (Order != value) { Order = value; OnPropertyChanged("PCL_Order"); } } }

        public override void Load(DataRow dr)
        {
            // The casts throw on DBNull, so the server rows must carry all four columns filled.
            OFF_Id = (int)dr["OFF_Id"];
            PCL_Id = (int)dr["PCL_Id"];
            PCL_PSE_Id = (int)dr["PCL_PSE_Id"];
            PCL_Order = (int)dr["PCL_Order"];
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetPodEditorColumnControlSettings(OFF_Id, 0, 0);
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id, string parentKey)
        {
            return cacheDataSource.GetPodEditorColumnControlSettings(OFF_Id, Util.GetIdFromKey(parentKey), 0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            // For example, GetSingle(src, 4, 12) calls GetPodEditorColumnControlSettings(4, 0,
            // 12).
            return cacheDataSource.GetPodEditorColumnControlSettings(OFF_Id, 0, id);
        }

        public PodEditorColumnControlSetting(ICache cache)
        {
            _cache = cache;
        }
    }
}

/*
 * Loads route service type rows from DataSets returned by ICache.GetRouteServiceTypes. The fetch
 * methods pass a single parent id and a single id as ints, with 0 in whichever slot is unused.
 * Load reads one DataRow into notifying properties.
 */
using System.Data;

using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.DataItems
{
    public class RouteServiceType : DataItem
    {
        private int _RST_PST_Id;

        public int RST_Id
        {
            get => Id;
            private set
            {
                if (Id != value)
                {
                    Id = value;
                    OnPropertyChanged(nameof(RST_Id)); 
                }
            }
        }
        /// <summary>
        /// This is the base ParentId under another name, so the two always match.
        /// </summary>
        public int RST_ROU_Id
        {
            get => ParentId;
            private set
            {
                if (ParentId != value)
                {
                    ParentId = value;
                    OnPropertyChanged(nameof(RST_ROU_Id));
                }
            }
        }
        public int RST_PST_Id
        {
            get => _RST_PST_Id;
            private set
            {
                if (_RST_PST_Id != value)
                {
                    _RST_PST_Id = value;
                    OnPropertyChanged(nameof(RST_PST_Id));
                }
            }
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetRouteServiceTypes(OFF_Id, 0, 0);
        }
        /// <summary>
        /// Util.GetIdFromKey reduces parentKey to one int, which goes in the parent slot with 0 as
        /// the id.
        /// </summary>
        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id, string parentKey)
        {
            int _parentId = Util.GetIdFromKey(parentKey);
            return cacheDataSource.GetRouteServiceTypes(OFF_Id, _parentId, 0);
        }
        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetRouteServiceTypes(OFF_Id, 0, id);
        }

        /// <summary>
        /// All four columns are unboxed directly, so DBNull in any of them throws
        /// InvalidCastException. The column names read are the property names via nameof.
        /// </summary>
        public override void Load(DataRow dr)
        {
            OFF_Id = (int)dr[nameof(OFF_Id)];
            RST_Id = (int)dr[nameof(RST_Id)];
            RST_ROU_Id = (int)dr[nameof(RST_ROU_Id)];
            RST_PST_Id = (int)dr[nameof(RST_PST_Id)];
        }
    }
}

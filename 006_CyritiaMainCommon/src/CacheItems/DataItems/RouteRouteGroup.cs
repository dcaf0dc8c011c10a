/*
 * Loads route-to-route-group links from DataSets returned by ICache.GetRouteRouteGroups. All three
 * fetch methods call that one query and differ only in the parent id list and the id list they
 * pass. Load then reads one DataRow of the result, using column names equal to the property names.
 */
using System.Collections.Generic;
using System.Data;

using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.DataItems
{
    public class RouteRouteGroup : DataItem
    {
        private int _RRG_ROG_Id;

        public int RRG_Id
        {
            get => Id;
            private set
            {
                if (Id != value)
                {
                    Id = value;
                    OnPropertyChanged(nameof(RRG_Id)); 
                }
            }
        }
        public int RRG_ROU_Id
        {
            get => ParentId;
            private set
            {
                if (ParentId != value)
                {
                    ParentId = value;
                    OnPropertyChanged(nameof(RRG_ROU_Id));
                }
            }
        }
        public int RRG_ROG_Id
        {
            get => _RRG_ROG_Id;
            private set
            {
                if (_RRG_ROG_Id != value)
                {
                    _RRG_ROG_Id = value;
                    OnPropertyChanged(nameof(RRG_ROG_Id));
                }
            }
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetRouteRouteGroups(OFF_Id, null, null);
        }
        /// <summary>
        /// Util.GetIdListFromKey turns parentKey into the parent id list, and the id list stays
        /// null.
        /// </summary>
        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id, string parentKey)
        {
            List<int> parentIds = Util.GetIdListFromKey(parentKey);
            return cacheDataSource.GetRouteRouteGroups(OFF_Id, parentIds, null);
        }
        /// <summary>
        /// The single id is wrapped into a list by Util.GetIdListFromId, because this query takes
        /// lists rather than an int.
        /// </summary>
        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetRouteRouteGroups(OFF_Id, null, Util.GetIdListFromId(id));
        }

        /// <summary>
        /// Column names come from nameof, so renaming a property renames the column that is read.
        /// Each unboxing cast throws InvalidCastException on DBNull or a non-int cell, and a
        /// missing column throws ArgumentException.
        /// </summary>
        public override void Load(DataRow dr)
        {
            OFF_Id = (int)dr[nameof(OFF_Id)];
            RRG_Id = (int)dr[nameof(RRG_Id)];
            RRG_ROU_Id = (int)dr[nameof(RRG_ROU_Id)];
            RRG_ROG_Id = (int)dr[nameof(RRG_ROG_Id)];
        }
    }
}

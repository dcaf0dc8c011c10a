/*
 * Loads route status rules from DataSets returned by ICache.GetRouteStatusRules, passing 0 for an
 * unused parent or id argument. Each rule ties a route, held in the base ParentId, to a first hub
 * and three status ids named for pickup, line haul and delivery. Load reads one DataRow: it casts
 * the key columns directly and passes the other four through Util.CheckForNullInteger.
 */
using System.Data;

using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.DataItems
{
    public class RouteStatusRule : DataItem
    {
        /// <summary>
        /// These are the backing fields for the four columns that Load reads through
        /// Util.CheckForNullInteger. Being ints, they hold 0 until Load sets them.
        /// </summary>
        private int _RSR_HUB_Id_First;
        private int _RSR_STS_Id_Pickup;
        private int _RSR_STS_Id_LineHaul;
        private int _RSR_STS_Id_Delivery;

        public int RSR_Id
        {
            get => Id;
            private set
            {
                if (Id != value)
                {
                    Id = value;
                    OnPropertyChanged(nameof(RSR_Id)); 
                }
            }
        }
        public int RSR_ROU_Id
        {
            get => ParentId;
            private set
            {
                if (ParentId != value)
                {
                    ParentId = value;
                    OnPropertyChanged(nameof(RSR_ROU_Id));
                }
            }
        }
        public int RSR_HUB_Id_First
        {
            get => _RSR_HUB_Id_First;
            private set
            {
                if (_RSR_HUB_Id_First != value)
                {
                    _RSR_HUB_Id_First = value;
                    OnPropertyChanged(nameof(RSR_HUB_Id_First));
                }
            }
        }
        public int RSR_STS_Id_Pickup
        {
            get => _RSR_STS_Id_Pickup;
            private set
            {
                if (_RSR_STS_Id_Pickup != value)
                {
                    _RSR_STS_Id_Pickup = value;
                    OnPropertyChanged(nameof(RSR_STS_Id_Pickup));
                }
            }
        }
        public int RSR_STS_Id_LineHaul
        {
            get => _RSR_STS_Id_LineHaul;
            private set
            {
                if (_RSR_STS_Id_LineHaul != value)
                {
                    _RSR_STS_Id_LineHaul = value;
                    OnPropertyChanged(nameof(RSR_STS_Id_LineHaul));
                }
            }
        }
        public int RSR_STS_Id_Delivery
        {
            get => _RSR_STS_Id_Delivery;
            private set
            {
                if (_RSR_STS_Id_Delivery != value)
                {
                    _RSR_STS_Id_Delivery = value;
                    OnPropertyChanged(nameof(RSR_STS_Id_Delivery));
                }
            }
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetRouteStatusRules(OFF_Id, 0, 0);
        }
        /// <summary>
        /// Util.GetIdFromKey turns parentKey into the single route id passed as the parent, and the
        /// id argument stays 0.
        /// </summary>
        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id, string parentKey)
        {
            int _parentId = Util.GetIdFromKey(parentKey);
            return cacheDataSource.GetRouteStatusRules(OFF_Id, _parentId, 0);
        }
        /// <summary>
        /// Here the parent argument is 0 and only the id narrows the query.
        /// </summary>
        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetRouteStatusRules(OFF_Id, 0, id);
        }

        /// <summary>
        /// OFF_Id, RSR_Id and RSR_ROU_Id are unboxed directly, so DBNull there throws
        /// InvalidCastException. The hub and status cells instead go through
        /// Util.CheckForNullInteger, which avoids that direct cast. Column names equal property
        /// names via nameof, so renaming a property changes the column read.
        /// </summary>
        public override void Load(DataRow dr)
        {
            OFF_Id = (int)dr[nameof(OFF_Id)];
            RSR_Id = (int)dr[nameof(RSR_Id)];
            RSR_ROU_Id = (int)dr[nameof(RSR_ROU_Id)];
            RSR_HUB_Id_First = Util.CheckForNullInteger(dr[nameof(RSR_HUB_Id_First)]);
            RSR_STS_Id_Pickup = Util.CheckForNullInteger(dr[nameof(RSR_STS_Id_Pickup)]);
            RSR_STS_Id_LineHaul = Util.CheckForNullInteger(dr[nameof(RSR_STS_Id_LineHaul)]);
            RSR_STS_Id_Delivery = Util.CheckForNullInteger(dr[nameof(RSR_STS_Id_Delivery)]);
        }
    }
}

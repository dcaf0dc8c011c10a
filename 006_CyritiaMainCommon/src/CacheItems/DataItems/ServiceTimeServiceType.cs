/*
 * Loads service-time-to-service-type links from DataSets returned by
 * ICache.GetServiceTimeServiceTypes, passing 0 for an unused parent or id argument. Load fills
 * notifying properties from one DataRow.
 */
using System.Data;

using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.DataItems
{
    public class ServiceTimeServiceType : DataItem
    {
        private int _STP_PSM_Id;

        public int STP_Id
        {
            get => Id;
            private set
            {
                if (Id != value)
                {
                    Id = value;
                    OnPropertyChanged(nameof(STP_Id)); 
                }
            }
        }
        public int STP_PSM_Id
        {
            get => _STP_PSM_Id;
            private set
            {
                if (_STP_PSM_Id != value)
                {
                    _STP_PSM_Id = value;
                    OnPropertyChanged(nameof(STP_PSM_Id));
                }
            }
        }
        /// <summary>
        /// STP_PST_Id, not STP_PSM_Id, is kept in the base ParentId. STP_PSM_Id lives only in its
        /// own private field.
        /// </summary>
        public int STP_PST_Id
        {
            get => ParentId;
            private set
            {
                if (ParentId != value)
                {
                    ParentId = value;
                    OnPropertyChanged(nameof(STP_PST_Id));
                }
            }
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetServiceTimeServiceTypes(OFF_Id, 0, 0);
        }

        /// <summary>
        /// parentKey goes through Util.IntegerOrZero rather than the Util.GetIdFromKey used by
        /// similar items. The result is passed as the parent, with 0 as the id.
        /// </summary>
        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id, string parentKey)
        {
            int _parentId = Util.IntegerOrZero(parentKey);
            return cacheDataSource.GetServiceTimeServiceTypes(OFF_Id, _parentId, 0);
        }
        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetServiceTimeServiceTypes(OFF_Id, 0, id);
        }

        /// <summary>
        /// Every column is unboxed directly, so DBNull or a non-int value in any of them throws
        /// InvalidCastException. The names come from nameof.
        /// </summary>
        public override void Load(DataRow dr)
        {
            OFF_Id = (int)dr[nameof(OFF_Id)];
            STP_Id = (int)dr[nameof(STP_Id)];
            STP_PSM_Id = (int)dr[nameof(STP_PSM_Id)];
            STP_PST_Id = (int)dr[nameof(STP_PST_Id)];
        }
    }
}

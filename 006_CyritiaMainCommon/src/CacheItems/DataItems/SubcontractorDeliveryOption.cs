/*
 * Loads subcontractor delivery options from DataSets returned by
 * ICache.GetSubcontractorDeliveryOptions. The fetch methods pass the office, a single parent id
 * and a single id, with 0 in whichever slot is unused. Load copies one DataRow into notifying
 * properties.
 */
using System.Data;

using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.DataItems
{
    public class SubcontractorDeliveryOption : DataItem
    {
        private int _SDO_DEO_Id;

        public int SDO_Id
        {
            get => Id;
            private set
            {
                if (Id != value)
                {
                    Id = value;
                    OnPropertyChanged(nameof(SDO_Id));
                }
            }
        }
        /// <summary>
        /// The subcontractor id is kept in the base ParentId, so ParentId and SDO_SCO_Id can never
        /// disagree.
        /// </summary>
        public int SDO_SCO_Id
        {
            get => ParentId;
            private set
            {
                if (ParentId != value)
                {
                    ParentId = value;
                    OnPropertyChanged(nameof(SDO_SCO_Id));
                }
            }
        }
        public int SDO_DEO_Id
        {
            get => _SDO_DEO_Id;
            private set
            {
                if (_SDO_DEO_Id != value)
                {
                    _SDO_DEO_Id = value;
                    OnPropertyChanged(nameof(SDO_DEO_Id));
                }
            }
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetSubcontractorDeliveryOptions(OFF_Id, 0, 0);
        }
        /// <summary>
        /// Util.GetIdFromKey reduces parentKey to one parent id, and the id argument is 0.
        /// </summary>
        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id, string parentKey)
        {
            int _parentId = Util.GetIdFromKey(parentKey);
            return cacheDataSource.GetSubcontractorDeliveryOptions(OFF_Id, _parentId, 0);
        }
        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetSubcontractorDeliveryOptions(OFF_Id, 0, id);
        }

        /// <summary>
        /// SDO_DEO_Id is loaded before SDO_SCO_Id, so listeners get those two notifications in that
        /// order. All four casts throw InvalidCastException on DBNull.
        /// </summary>
        public override void Load(DataRow dr)
        {
            OFF_Id = (int)dr[nameof(OFF_Id)];
            SDO_Id = (int)dr[nameof(SDO_Id)];
            SDO_DEO_Id = (int)dr[nameof(SDO_DEO_Id)];
            SDO_SCO_Id = (int)dr[nameof(SDO_SCO_Id)];
        }
    }
}

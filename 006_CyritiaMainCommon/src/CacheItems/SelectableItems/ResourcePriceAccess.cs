/*
 * Exposes one resource price access record from the cache as change-notifying properties backed by
 * a model object. GetData asks the ICache for an office's records filtered by a list of ids, and
 * Load copies a Model.Cache.ResourcePriceAccess into this item. Id and name go through the base
 * class's Id and Name. The description and the nine Day, Shipment and ShipmentDetail share, earned
 * and generated flags are read and written directly on the inherited _model. Each private setter
 * compares first and raises OnPropertyChanged only on a change.
 */
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using System.Collections.Generic;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    /// <summary>
    /// Typed over the model class, so Load receives a model instance instead of a DataRow.
    /// </summary>
    public class ResourcePriceAccess : CacheItem<Model.Cache.ResourcePriceAccess>
    {
        /// <summary>
        /// RPA_Id stores into the base Id, so changing it also changes what Id returns, but the
        /// notification names only RPA_Id.
        /// </summary>
        public int RPA_Id
        {
            get { return Id; }
            private set
            {
                if (Id != value)
                {
                    Id = value;
                    OnPropertyChanged("RPA_Id");
                }
            }
        }

        /// <summary>
        /// RPA_Name writes into the base Name; the comparison is by string content.
        /// </summary>
        public string RPA_Name
        {
            get { return Name; }
            private set
            {
                if (Name != value)
                {
                    Name = value;
                    OnPropertyChanged("RPA_Name");
                }
            }
        }

        public string RPA_Descr
        {
            // These properties keep no field of their own and read and write the model held in
            // _model. Any other code that changes that model changes what they return, without a
            // notification.
            get { return _model.RPA_Descr; }
            private set
            {
                if (_model.RPA_Descr != value)
                {
                    _model.RPA_Descr = value;
                    OnPropertyChanged("RPA_Descr");
                }
            }
        }

        /// <summary>
        /// Each flag follows the same pattern: compare against _model, write into _model, then
        /// notify under the RPA_ name.
        /// </summary>
        public bool RPA_DayShare
        {
            get { return _model.RPA_DayShare; }
            private set
            {
                if (_model.RPA_DayShare != value)
                {
                    _model.RPA_DayShare = value;
                    OnPropertyChanged("RPA_DayShare");
                }
            }
        }

        public bool RPA_DayEarned
        {
            get { return _model.RPA_DayEarned; }
            private set
            {
                if (_model.RPA_DayEarned != value)
                {
                    _model.RPA_DayEarned = value;
                    OnPropertyChanged("RPA_DayEarned");
                }
            }
        }

        public bool RPA_DayGenerated
        {
            get { return _model.RPA_DayGenerated; }
            private set
            {
                if (_model.RPA_DayGenerated != value)
                {
                    _model.RPA_DayGenerated = value;
                    OnPropertyChanged("RPA_DayGenerated");
                }
            }
        }

        public bool RPA_ShipmentShare
        {
            get { return _model.RPA_ShipmentShare; }
            private set
            {
                if (_model.RPA_ShipmentShare != value)
                {
                    _model.RPA_ShipmentShare = value;
                    OnPropertyChanged("RPA_ShipmentShare");
                }
            }
        }

        public bool RPA_ShipmentEarned
        {
            get { return _model.RPA_ShipmentEarned; }
            private set
            {
                if (_model.RPA_ShipmentEarned != value)
                {
                    _model.RPA_ShipmentEarned = value;
                    OnPropertyChanged("RPA_ShipmentEarned");
                }
            }
        }

        public bool RPA_ShipmentGenerated
        {
            get { return _model.RPA_ShipmentGenerated; }
            private set
            {
                if (_model.RPA_ShipmentGenerated != value)
                {
                    _model.RPA_ShipmentGenerated = value;
                    OnPropertyChanged("RPA_ShipmentGenerated");
                }
            }
        }

        public bool RPA_ShipmentDetailShare
        {
            get { return _model.RPA_ShipmentDetailShare; }
            private set
            {
                if (_model.RPA_ShipmentDetailShare != value)
                {
                    _model.RPA_ShipmentDetailShare = value;
                    OnPropertyChanged("RPA_ShipmentDetailShare");
                }
            }
        }

        public bool RPA_ShipmentDetailEarned
        {
            get { return _model.RPA_ShipmentDetailEarned; }
            private set
            {
                if (_model.RPA_ShipmentDetailEarned != value)
                {
                    _model.RPA_ShipmentDetailEarned = value;
                    OnPropertyChanged("RPA_ShipmentDetailEarned");
                }
            }
        }

        public bool RPA_ShipmentDetailGenerated
        {
            get { return _model.RPA_ShipmentDetailGenerated; }
            private set
            {
                if (_model.RPA_ShipmentDetailGenerated != value)
                {
                    _model.RPA_ShipmentDetailGenerated = value;
                    OnPropertyChanged("RPA_ShipmentDetailGenerated");
                }
            }
        }

        public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {
            // Returns the server's result containers as they come, with no filtering here.
            return cacheDataSource.GetResourcePriceAccesses(OFF_Id, ids);
        }

        public override void Load(Model.Cache.ResourcePriceAccess model)
        {
            // OFF_Id has no RPA-specific wrapper and is set on the base property directly; RPA_Id
            // and RPA_Name then update the base Id and Name.
            OFF_Id = model.OFF_Id;
            RPA_Id = model.Id;
            RPA_Name = model.Name;
            RPA_Descr = model.RPA_Descr;
            // Each flag goes through its setter, so only flags whose value differs from the one
            // stored in _model raise a notification.
            RPA_DayShare = model.RPA_DayShare;
            RPA_DayEarned = model.RPA_DayEarned;
            RPA_DayGenerated = model.RPA_DayGenerated;
            RPA_ShipmentShare = model.RPA_ShipmentShare;
            RPA_ShipmentEarned = model.RPA_ShipmentEarned;
            RPA_ShipmentGenerated = model.RPA_ShipmentGenerated;
            RPA_ShipmentDetailShare = model.RPA_ShipmentDetailShare;
            RPA_ShipmentDetailEarned = model.RPA_ShipmentDetailEarned;
            RPA_ShipmentDetailGenerated = model.RPA_ShipmentDetailGenerated;
        }
    }
}

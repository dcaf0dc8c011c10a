/*
 * Cache item for a status's settings under a parent id (DSI_DLC_Id). It carries the status id,
 * four next-status ids, a long set of boolean flags and a decimal part. GetData fetches the models
 * for an office, and Load copies every field into the `_model` object through change-checking
 * setters, so only values that differ raise notifications. Status and ValidNextStatuses resolve
 * related items from the injected cache on each read. ValidNextStatuses passes this item's DSI_Id,
 * which DeliveryValidNext rows carry as DVN_DSI_Id.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Common.CacheItems.ImplementationV2;

namespace Cyritia.Main.Common.CacheItems.DataItems
{
    public class DeliveryStatusInformation : CacheItem<Cyritia.Main.Model.Cache.DeliveryStatusInformation>
    {
        /// <summary>
        /// Used only by the Status and ValidNextStatuses lookups; set once in the constructor.
        /// </summary>
        protected readonly ICache _cache;

        public int DSI_Id
        {
            get { return Id; }
            private set { if (Id != value) { Id = value; OnPropertyChanged(); } }
        }

        /// <summary>
        /// The parent id lives in the base class; this name only exposes it.
        /// </summary>
        public int DSI_DLC_Id
        {
            get { return ParentId; }
            private set { if (ParentId != value) { ParentId = value; OnPropertyChanged(); } }
        }

        public int DSI_STS_Id
        {
            get { return _model.DSI_STS_Id; }
            // The same id drives the Status lookup, so a change seen here changes what Status
            // returns on its next read.
            private set { if (_model.DSI_STS_Id != value) { _model.DSI_STS_Id = value; OnPropertyChanged(); } }
        }
        public int DSI_STS_Id_Next
        {
            get { return _model.DSI_STS_Id_Next; }
            // Four next-status ids sit side by side. This class does not choose between them and
            // only exposes what the model holds.
            private set { if (_model.DSI_STS_Id_Next != value) { _model.DSI_STS_Id_Next = value; OnPropertyChanged(); } }
        }

        public int DSI_STS_Id_DriverNext
        {
            get { return _model.DSI_STS_Id_DriverNext; }
            private set { if (_model.DSI_STS_Id_DriverNext != value) { _model.DSI_STS_Id_DriverNext = value; OnPropertyChanged(); } }
        }

        public int DSI_STS_Id_SubcontractorNext
        {
            get { return _model.DSI_STS_Id_SubcontractorNext; }
            private set { if (_model.DSI_STS_Id_SubcontractorNext != value) { _model.DSI_STS_Id_SubcontractorNext = value; OnPropertyChanged(); } }
        }

        public int DSI_STS_Id_RouteNext
        {
            get { return _model.DSI_STS_Id_RouteNext; }
            private set { if (_model.DSI_STS_Id_RouteNext != value) { _model.DSI_STS_Id_RouteNext = value; OnPropertyChanged(); } }
        }

        public bool DSI_AffectsVehicleLoad
        {
            // Every flag from here to DSI_CreditFirstTouch follows one pattern: the getter reads
            // the model field, and the private setter, called within this class only by Load,
            // writes it and notifies when the value differs.
            get { return _model.DSI_AffectsVehicleLoad; }
            private set { if (_model.DSI_AffectsVehicleLoad != value) { _model.DSI_AffectsVehicleLoad = value; OnPropertyChanged(); } }
        }

        public bool DSI_RequiresResource
        {
            get { return _model.DSI_RequiresResource; }
            private set { if (_model.DSI_RequiresResource != value) { _model.DSI_RequiresResource = value; OnPropertyChanged(); } }
        }

        public bool DSI_NotifyDriver
        {
            get { return _model.DSI_NotifyDriver; }
            private set { if (_model.DSI_NotifyDriver != value) { _model.DSI_NotifyDriver = value; OnPropertyChanged(); } }
        }

        public bool DSI_DriverConfirmation
        {
            get { return _model.DSI_DriverConfirmation; }
            private set { if (_model.DSI_DriverConfirmation != value) { _model.DSI_DriverConfirmation = value; OnPropertyChanged(); } }
        }

        public bool DSI_ClearDriver
        {
            get { return _model.DSI_ClearDriver; }
            private set { if (_model.DSI_ClearDriver != value) { _model.DSI_ClearDriver = value; OnPropertyChanged(); } }
        }

        public bool DSI_ClearRoute
        {
            get { return _model.DSI_ClearRoute; }
            private set { if (_model.DSI_ClearRoute != value) { _model.DSI_ClearRoute = value; OnPropertyChanged(); } }
        }

        public bool DSI_CreateCopy
        {
            get { return _model.DSI_CreateCopy; }
            private set { if (_model.DSI_CreateCopy != value) { _model.DSI_CreateCopy = value; OnPropertyChanged(); } }
        }

        public bool DSI_ShowOnInternet
        {
            get { return _model.DSI_ShowOnInternet; }
            private set { if (_model.DSI_ShowOnInternet != value) { _model.DSI_ShowOnInternet = value; OnPropertyChanged(); } }
        }

        public bool DSI_ShowInHistory
        {
            get { return _model.DSI_ShowInHistory; }
            private set { if (_model.DSI_ShowInHistory != value) { _model.DSI_ShowInHistory = value; OnPropertyChanged(); } }
        }

        public bool DSI_Assignment
        {
            get { return _model.DSI_Assignment; }
            private set { if (_model.DSI_Assignment != value) { _model.DSI_Assignment = value; OnPropertyChanged(); } }
        }

        public bool DSI_PickupStarted
        {
            get { return _model.DSI_PickupStarted; }
            private set { if (_model.DSI_PickupStarted != value) { _model.DSI_PickupStarted = value; OnPropertyChanged(); } }
        }

        public bool DSI_Pickup
        {
            get { return _model.DSI_Pickup; }
            private set { if (_model.DSI_Pickup != value) { _model.DSI_Pickup = value; OnPropertyChanged(); } }
        }

        public bool DSI_DeliveryStarted
        {
            get { return _model.DSI_DeliveryStarted; }
            private set { if (_model.DSI_DeliveryStarted != value) { _model.DSI_DeliveryStarted = value; OnPropertyChanged(); } }
        }

        public bool DSI_Delivery
        {
            get { return _model.DSI_Delivery; }
            private set { if (_model.DSI_Delivery != value) { _model.DSI_Delivery = value; OnPropertyChanged(); } }
        }

        public bool DSI_Arrived
        {
            get { return _model.DSI_Arrived; }
            private set { if (_model.DSI_Arrived != value) { _model.DSI_Arrived = value; OnPropertyChanged(); } }
        }

        public bool DSI_Accepted
        {
            get { return _model.DSI_Accepted; }
            private set { if (_model.DSI_Accepted != value) { _model.DSI_Accepted = value; OnPropertyChanged(); } }
        }

        public bool DSI_Rejected
        {
            get { return _model.DSI_Rejected; }
            private set { if (_model.DSI_Rejected != value) { _model.DSI_Rejected = value; OnPropertyChanged(); } }
        }

        public bool DSI_Pod
        {
            get { return _model.DSI_Pod; }
            private set { if (_model.DSI_Pod != value) { _model.DSI_Pod = value; OnPropertyChanged(); } }
        }

        public bool DSI_MobileUserOption
        {
            get { return _model.DSI_MobileUserOption; }
            private set { if (_model.DSI_MobileUserOption != value) { _model.DSI_MobileUserOption = value; OnPropertyChanged(); } }
        }

        public bool DSI_Message
        {
            get { return _model.DSI_Message; }
            private set { if (_model.DSI_Message != value) { _model.DSI_Message = value; OnPropertyChanged(); } }
        }

        public bool DSI_Changes
        {
            get { return _model.DSI_Changes; }
            private set { if (_model.DSI_Changes != value) { _model.DSI_Changes = value; OnPropertyChanged(); } }
        }

        public decimal DSI_ProvisionPart
        {
            // Decimal equality compares value, not scale. Example: with 1.0 stored, loading 1.00
            // compares equal, so no event fires and the stored value keeps its scale of 1.0.
            get { return _model.DSI_ProvisionPart; }
            private set { if (_model.DSI_ProvisionPart != value) { _model.DSI_ProvisionPart = value; OnPropertyChanged(); } }
        }

        public bool DSI_CreditFirstTouch
        {
            get { return _model.DSI_CreditFirstTouch; }
            private set { if (_model.DSI_CreditFirstTouch != value) { _model.DSI_CreditFirstTouch = value; OnPropertyChanged(); } }
        }
        public override List<Cyritia.Main.Model.Cache.ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {
            // The office id and both filter lists reach the data source unchanged.
            return cacheDataSource.GetDeliveryStatusInformations(OFF_Id, parentIds, ids);
        }

        public override void Load(Cyritia.Main.Model.Cache.DeliveryStatusInformation model)
        {
            // Every field of the incoming model is copied one by one rather than replacing
            // `_model`, which lets each setter compare and notify per property.
            this.OFF_Id = model.OFF_Id;
            // Id and ParentId go to the base class, while the remaining fields are written into
            // `_model`.
            this.DSI_Id = model.Id;
            this.DSI_DLC_Id = model.ParentId;
            this.DSI_STS_Id = model.DSI_STS_Id;
            this.DSI_STS_Id_Next = model.DSI_STS_Id_Next;
            this.DSI_STS_Id_DriverNext = model.DSI_STS_Id_DriverNext;
            this.DSI_STS_Id_SubcontractorNext = model.DSI_STS_Id_SubcontractorNext;
            this.DSI_STS_Id_RouteNext = model.DSI_STS_Id_RouteNext;
            this.DSI_AffectsVehicleLoad = model.DSI_AffectsVehicleLoad;
            this.DSI_RequiresResource = model.DSI_RequiresResource;
            this.DSI_NotifyDriver = model.DSI_NotifyDriver;
            this.DSI_DriverConfirmation = model.DSI_DriverConfirmation;
            this.DSI_ClearDriver = model.DSI_ClearDriver;
            this.DSI_ClearRoute = model.DSI_ClearRoute;
            this.DSI_CreateCopy = model.DSI_CreateCopy;
            this.DSI_ShowOnInternet = model.DSI_ShowOnInternet;
            this.DSI_ShowInHistory = model.DSI_ShowInHistory;
            this.DSI_Assignment = model.DSI_Assignment;
            this.DSI_PickupStarted = model.DSI_PickupStarted;
            this.DSI_Pickup = model.DSI_Pickup;
            this.DSI_DeliveryStarted = model.DSI_DeliveryStarted;
            this.DSI_Delivery = model.DSI_Delivery;
            this.DSI_Arrived = model.DSI_Arrived;
            this.DSI_Accepted = model.DSI_Accepted;
            this.DSI_Rejected = model.DSI_Rejected;
            this.DSI_Pod = model.DSI_Pod;
            this.DSI_MobileUserOption = model.DSI_MobileUserOption;
            this.DSI_Message = model.DSI_Message;
            this.DSI_Changes = model.DSI_Changes;
            this.DSI_ProvisionPart = model.DSI_ProvisionPart;
            // A field added to the model needs its own line here as well, or it is never copied
            // in.
            this.DSI_CreditFirstTouch = model.DSI_CreditFirstTouch;
        }

        public Common.CacheItems.SelectableItems.Status Status
        {
            // Looked up on each read, so no stale Status object is kept after a reload.
            get { return _cache.Statuses.GetSingle(OFF_Id, DSI_STS_Id, true); }
        }

        public List<DataItems.DeliveryValidNext> ValidNextStatuses
        {
            // The cache collection is asked each time this property is read, so every read repeats
            // the lookup.
            get { return _cache.DeliveryValidNexts.GetAll(OFF_Id, DSI_Id); }
        }

        public DeliveryStatusInformation(ICache cache)
        {
            _cache = cache;
        }
    }
}

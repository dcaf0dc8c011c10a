/*
 * Wraps one ConsignmentAddress record of a delivery for binding. It links addresses, a shipment
 * and a child delivery by id only and resolves none of them to objects. Each stored field reads
 * and writes the record, and on a real change raises a notification and sets DataChanged; Revoked
 * is local state that only notifies. UpdateData syncs a fresh record through the setters.
 */
using Cyritia.Main.Model.Dispatch;

namespace Cyritia.Main.Order.DispatchV2.DatabaseData
{
    public class ConsignmentAddressViewModel : SyncChangesViewModel
    {
        /// <summary>
        /// The owning delivery, stored at construction.
        /// </summary>
        private readonly DeliveryViewModel _parent;
        /// <summary>
        /// All stored properties read and write this record rather than keeping their own values.
        /// </summary>
        private readonly ConsignmentAddress _model;
        /// <summary>
        /// Kept on the wrapper only: it is not part of the record, and UpdateData does not touch
        /// it.
        /// </summary>
        private bool _revoked;

        public ConsignmentAddressViewModel(DeliveryViewModel parent, ConsignmentAddress model)
        {
            _parent = parent;
            _model = model;
        }

        public int OFF_Id
        {
            get { return _model.OFF_Id; }
            set
            {
                if (_model.OFF_Id != value)
                {
                    _model.OFF_Id = value;
                    this.OnPropertyChanged("OFF_Id");
                    DataChanged = true;
                }
            }
        }
        public int CAR_Id
        {
            get { return _model.CAR_Id; }
            set
            {
                if (_model.CAR_Id != value)
                {
                    _model.CAR_Id = value;
                    this.OnPropertyChanged("CAR_Id");
                    DataChanged = true;
                }
            }
        }
        public int CAR_DEL_Id
        {
            get { return _model.CAR_DEL_Id; }
            set
            {
                if (_model.CAR_DEL_Id != value)
                {
                    _model.CAR_DEL_Id = value;
                    this.OnPropertyChanged("CAR_DEL_Id");
                    DataChanged = true;
                }
            }
        }
        /// <summary>
        /// Stored as a raw id; no address object is looked up when it changes, unlike the id
        /// setters of AddressViewModel.
        /// </summary>
        public int CAR_ADR_Id_Child
        {
            get { return _model.CAR_ADR_Id_Child; }
            set
            {
                if (_model.CAR_ADR_Id_Child != value)
                {
                    _model.CAR_ADR_Id_Child = value;
                    this.OnPropertyChanged("CAR_ADR_Id_Child");
                    DataChanged = true;
                }
            }
        }
        /// <summary>
        /// Also a raw address id with no lookup; it is distinct from CAR_ADR_Id_Child, and the two
        /// are set independently.
        /// </summary>
        public int CAR_ADR_Id_Consignment
        {
            get { return _model.CAR_ADR_Id_Consignment; }
            set
            {
                if (_model.CAR_ADR_Id_Consignment != value)
                {
                    _model.CAR_ADR_Id_Consignment = value;
                    this.OnPropertyChanged("CAR_ADR_Id_Consignment");
                    DataChanged = true;
                }
            }
        }
        public int CAR_SHI_Id
        {
            get { return _model.CAR_SHI_Id; }
            set
            {
                if (_model.CAR_SHI_Id != value)
                {
                    _model.CAR_SHI_Id = value;
                    this.OnPropertyChanged("CAR_SHI_Id");
                    DataChanged = true;
                }
            }
        }
        /// <summary>
        /// Stored on the record and counted as a data change like the id fields.
        /// </summary>
        public bool CAR_ManuallyAssigned
        {
            get { return _model.CAR_ManuallyAssigned; }
            set
            {
                if (_model.CAR_ManuallyAssigned != value)
                {
                    _model.CAR_ManuallyAssigned = value;
                    this.OnPropertyChanged("CAR_ManuallyAssigned");
                    DataChanged = true;
                }
            }
        }
        public bool IsShipmentSenderAddress
        {
            get { return _model.IsShipmentSenderAddress; }
            set
            {
                if (_model.IsShipmentSenderAddress != value)
                {
                    _model.IsShipmentSenderAddress = value;
                    this.OnPropertyChanged("IsShipmentSenderAddress");
                    DataChanged = true;
                }
            }
        }
        /// <summary>
        /// A plain int on the record; nothing here reorders other entries when it changes.
        /// </summary>
        public int ShipmentOrder
        {
            get { return _model.ShipmentOrder; }
            set
            {
                if (_model.ShipmentOrder != value)
                {
                    _model.ShipmentOrder = value;
                    this.OnPropertyChanged("ShipmentOrder");
                    DataChanged = true;
                }
            }
        }
        public int DEL_Id_Child
        {
            get { return _model.DEL_Id_Child; }
            set
            {
                if (_model.DEL_Id_Child != value)
                {
                    _model.DEL_Id_Child = value;
                    this.OnPropertyChanged("DEL_Id_Child");
                    DataChanged = true;
                }
            }
        }

        /// <summary>
        /// Notification only: toggling it does not set DataChanged.
        /// </summary>
        public bool Revoked
        {
            get { return _revoked; }
            set
            {
                if (_revoked != value)
                {
                    _revoked = value;
                    this.OnPropertyChanged("Revoked");
                }
            }
        }
        /// <summary>
        /// Pushes all ten record fields through the setters; each notifies and sets DataChanged
        /// only if its value differs, and Revoked is left as it is.
        /// </summary>
        public void UpdateData(ConsignmentAddress model)
        {
            OFF_Id = model.OFF_Id;
            CAR_Id = model.CAR_Id;
            CAR_DEL_Id = model.CAR_DEL_Id;
            CAR_ADR_Id_Child = model.CAR_ADR_Id_Child;
            CAR_ADR_Id_Consignment = model.CAR_ADR_Id_Consignment;
            CAR_SHI_Id = model.CAR_SHI_Id;
            CAR_ManuallyAssigned = model.CAR_ManuallyAssigned;
            IsShipmentSenderAddress = model.IsShipmentSenderAddress;
            ShipmentOrder = model.ShipmentOrder;
            DEL_Id_Child = model.DEL_Id_Child;
        }
    }
}

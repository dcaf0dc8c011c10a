/*
 * Model for one unknown-package scan, with UPP_ and hub fields and calculated display values.
 * Selected is its only property that raises PropertyChanged, so changes to the other properties
 * are not pushed to listeners.
 */
namespace Cyritia.Main.Model.Order {
    using System;
    using System.ComponentModel;
    using Cyritia.Main.Model.Tables;

    public class UnknownPackage : OrderModelBase, INotifyPropertyChanged {

        #region Private, Static

        private bool _selected;

        #endregion

        #region BD Fields

        //tblUnknownPackageScan (inner join)
        public override int Id { get => this.UPS_Id; set => this.UPS_Id = value; } // Key
        public int UPS_Id { get; set; }
        /// <summary>
        /// Typed as the PSY_PackageScanType enum, while the same-named property in
        /// UnknownPackageScan is an int; the default 0 is stored even if no enum member has that
        /// value.
        /// </summary>
        public PSY_PackageScanType UPS_PSY_Id { get; set; } = 0;
        public int UPS_UPP_Id { get; set; } = 0;
        public int UPS_USR_Id { get; set; } = 0;
        public int UPS_HUB_Id { get; set; } = 0;
        public int UPS_OFF_Id_Resource { get; set; } = 0;
        public int UPS_EMP_Id { get; set; } = 0;
        public int UPS_VHC_Id { get; set; } = 0;
        public int UPS_SCO_Id { get; set; } = 0;
        public string UPS_PackageId { get; set; }
        /// <summary>
        /// The property is not nullable, so an unset scan time shows as DateTime.MinValue; test for
        /// that value, not null.
        /// </summary>
        public DateTime UPS_ScanTime { get; set; } = DateTime.MinValue;
        public decimal UPS_Latitude { get; set; } = 0;
        public decimal UPS_Longitude { get; set; } = 0;

        // Calculated
        public int DEL_Id { get; set; } = 0;

        // Hub
        public string? HUB_Name { get; set; }

        public int UPP_POO_Id { get; set; } = 0;
        public int UPP_POT_Id { get; set; } = 0;
        public DateTime UPP_DateTime { get; set; } = DateTime.MinValue;
        public string UPP_Name { get; set; }
        public string UPP_Descr { get; set; }
        public string UPP_Comment { get; set; }
        public string UPP_Signature { get; set; }
        public decimal UPP_Latitude { get; set; } = 0;
        public decimal UPP_Longitude { get; set; } = 0;

        public bool Selected {
            get => this._selected;
            // The event fires on every set, even when the value does not change.
            set {
                this._selected = value;
                OnPropertyChanged(nameof(this.Selected));
            }
        }

        // Calculated
        public bool HasCompleteDeliveryPod { get; set; } = false;
        public string PackageDeliveryStatus { get; set; }
        public string? UserName { get; set; }
        public string? ResourceName { get; set; }

        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// The ?. operator reads the event once, so raising it with no handler attached throws
        /// nothing.
        /// </summary>
        private void OnPropertyChanged(string propertyName) {
            var e = new PropertyChangedEventArgs(propertyName);
            this.PropertyChanged?.Invoke(this, e);
        }

        #endregion
    }
}

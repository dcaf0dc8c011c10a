/*
 * Caches one mobile device type as a name plus five flags, using the DataSet-based base item.
 * GetAll and GetSingle fetch through the same server cache method and differ only in the id
 * passed. Load reads one DataRow into private backing fields through setters that notify only on a
 * change.
 */
using System.Data;

using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class MobileDeviceType : SelectableItem
    {
        /// <summary>
        /// These are backing fields for the five flags; the id and name are kept on the base item
        /// instead.
        /// </summary>
        private bool _MOT_VehicleDevice;
        private bool _MOT_AutomaticActiveDevices;
        private bool _MOT_ConnectShipmentsByVehicle;
        private bool _MOT_ConnectShipmentsByDriver;
        private bool _MOT_Enabled;

        #region Properties

        /// <summary>
        /// Each setter compares with the stored value first, so reloading an unchanged row raises
        /// no change notifications.
        /// </summary>
        public int MOT_Id { get => Id; private set { if (Id != value) { Id = value; OnPropertyChanged(nameof(MOT_Id)); } } }
        public string MOT_Name { get => Name; private set { if (Name != value) { Name = value; OnPropertyChanged(nameof(MOT_Name)); } } }
        public bool MOT_VehicleDevice { get => _MOT_VehicleDevice; private set { if (_MOT_VehicleDevice != value) { _MOT_VehicleDevice = value; OnPropertyChanged(nameof(MOT_VehicleDevice)); } } }
        public bool MOT_Enabled { get => _MOT_Enabled; private set { if (_MOT_Enabled != value) { _MOT_Enabled = value; OnPropertyChanged(nameof(MOT_Enabled)); } } }
        public bool MOT_AutomaticActiveDevices { get => _MOT_AutomaticActiveDevices; private set { if (_MOT_AutomaticActiveDevices != value) { _MOT_AutomaticActiveDevices = value; OnPropertyChanged(nameof(MOT_AutomaticActiveDevices)); } } }
        public bool MOT_ConnectShipmentsByVehicle { get => _MOT_ConnectShipmentsByVehicle; private set { if (_MOT_ConnectShipmentsByVehicle != value) { _MOT_ConnectShipmentsByVehicle = value; OnPropertyChanged(nameof(MOT_ConnectShipmentsByVehicle)); } } }
        public bool MOT_ConnectShipmentsByDriver { get => _MOT_ConnectShipmentsByDriver; private set { if (_MOT_ConnectShipmentsByDriver != value) { _MOT_ConnectShipmentsByDriver = value; OnPropertyChanged(nameof(MOT_ConnectShipmentsByDriver)); } } }

        #endregion

        #region Methods

        #region CRUD

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            // Passes 0 as the id; GetSingle passes the requested id.
            return cacheDataSource.GetMobileDeviceTypes(OFF_Id, 0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetMobileDeviceTypes(OFF_Id, id);
        }

        public override void Load(DataRow dr)
        {
            // Each column is cast directly, so a DBNull value or a missing column throws before
            // the remaining fields are set, leaving the item partly updated. OFF_Id is not read
            // from the row.
            MOT_Id = (int)dr["MOT_Id"];
            MOT_Name = (string)dr["MOT_Name"];
            MOT_VehicleDevice = (bool)dr["MOT_VehicleDevice"];
            MOT_AutomaticActiveDevices = (bool)dr["MOT_AutomaticActiveDevices"];
            MOT_Enabled = (bool)dr["MOT_Enabled"];
            MOT_ConnectShipmentsByVehicle = (bool)dr["MOT_ConnectShipmentsByVehicle"];
            MOT_ConnectShipmentsByDriver = (bool)dr["MOT_ConnectShipmentsByDriver"];
        }

        #endregion

        #endregion
    }
}

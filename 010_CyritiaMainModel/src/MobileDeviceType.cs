/*
 * Loads a mobile device type in two stages. The search load reads the id, online state and enabled
 * flag. Load adds the automatic activation, vehicle device and shipment connection flags.
 * MOT_Enabled is a property of its own, separate from the base IsActive, and the constructor
 * starts it as true.
 */
using System.Data;
using System.Text.Json.Serialization;

namespace Cyritia.Main.Model
{
    public class MobileDeviceType : ModelBase
    {
        public int MOT_Id { get; set; }
        public bool MOT_AutomaticActiveDevices { get; set; }
        public bool MOT_VehicleDevice { get; set; }
        /// <summary>
        /// The Never condition keeps the enabled flag in System.Text.Json output even when the
        /// options skip default values, so false is still written.
        /// </summary>
        [property: JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool MOT_Enabled { get; set; }
        public bool MOT_ConnectShipmentsByVehicle { get; set; }
        public bool MOT_ConnectShipmentsByDriver { get; set; }
        public bool MOT_IsOnline { get; set; }

        public MobileDeviceType()
        {
            MOT_Enabled = true;
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            MOT_Id = (int)dr["MOT_Id"];
            MOT_IsOnline = (bool)dr["MOT_IsOnline"];
            MOT_Enabled = (bool)dr["MOT_Enabled"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            MOT_AutomaticActiveDevices = (bool)dr["MOT_AutomaticActiveDevices"];
            MOT_VehicleDevice = (bool)dr["MOT_VehicleDevice"];
            MOT_ConnectShipmentsByVehicle = (bool)dr["MOT_ConnectShipmentsByVehicle"];
            MOT_ConnectShipmentsByDriver = (bool)dr["MOT_ConnectShipmentsByDriver"];
        }
    }
}

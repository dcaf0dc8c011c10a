/*
 * Represents one vehicle temperature monitoring row as a SelectableItem. Load copies a DataRow
 * into the inherited Id, Name, Order, Active and Default, plus a private description field. GetAll
 * and GetSingle both call GetVehicleTempMonitorings and differ only in the id argument. Each
 * private setter raises OnPropertyChanged with its VTM_ name only when the value actually changes.
 */
using Cyritia.Main.Server.Interfaces;
using System.Data;
using Cyritia.Main.Utility;
using Cyritia.Main.Common.CacheItems.Implementation;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public class VehicleTempMonitoring : SelectableItem
{
    #region Properties
    public int VTM_Id
    {
        get { return Id; }
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("VTM_Id");
            }
        }
    }
    public string VTM_Name
    {
        get { return Name; }
        private set
        {
            if (Name != value)
            {
                Name = value;
                OnPropertyChanged("VTM_Name");
            }
        }
    }
    private string _VTM_Descr = null;
    public string VTM_Descr
    {
        get { return _VTM_Descr; }
        private set
        {
            if (_VTM_Descr != value)
            {
                _VTM_Descr = value;
                OnPropertyChanged("VTM_Descr");
            }
        }
    }
    /// <summary>
    /// VTM_Order and VTM_Default are the inherited Order and Default under VTM_ names, so both
    /// names always read the same value.
    /// </summary>
    public int VTM_Order
    {
        get { return Order; }
        private set
        {
            if (Order != value)
            {
                Order = value;
                OnPropertyChanged("VTM_Order");
            }
        }
    }
    public bool VTM_Active
    {
        get { return Active; }
        private set
        {
            if (Active != value)
            {
                Active = value;
                OnPropertyChanged("VTM_Active");
            }
        }
    }
    public bool VTM_Default
    {
        get { return Default; }
        private set
        {
            if (Default != value)
            {
                Default = value;
                OnPropertyChanged("VTM_Default");
            }
        }
    }
    #endregion

    #region Implementations
    /// <summary>
    /// Passes 0 as the id; that argument is the only difference from GetSingle.
    /// </summary>
    public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
    {
        return cacheDataSource.GetVehicleTempMonitorings(OFF_Id, 0);
    }
    public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
    {
        return cacheDataSource.GetVehicleTempMonitorings(OFF_Id, id);
    }
    /// <summary>
    /// Casts every column directly, including VTM_Descr, so a DBNull throws InvalidCastException
    /// and a missing column throws ArgumentException. Properties set before the failing column keep
    /// their new values, and the rest keep their old ones.
    /// </summary>
    public override void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        VTM_Id = (int)dr["VTM_Id"];
        VTM_Name = (string)dr["VTM_Name"];
        VTM_Descr = (string)dr["VTM_Descr"];
        VTM_Order = (int)dr["VTM_Order"];
        VTM_Active = (bool)dr["VTM_Active"];
        VTM_Default = (bool)dr["VTM_Default"];
    }
    #endregion
}

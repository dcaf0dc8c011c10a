/*
 * Represents one vehicle insulation row as a SelectableItem. Load copies a DataRow into the
 * inherited Id, Name, Order, Active and Default, plus a private description field. GetAll and
 * GetSingle both call GetVehicleInsulations and differ only in the id argument. Each private
 * setter raises OnPropertyChanged with its VIN_ name only when the value actually changes.
 */
using Cyritia.Main.Server.Interfaces;
using System.Data;
using Cyritia.Main.Utility;
using Cyritia.Main.Common.CacheItems.Implementation;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public class VehicleInsulation : SelectableItem
{
    #region Properties
    public int VIN_Id
    {
        get { return Id; }
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("VIN_Id");
            }
        }
    }
    public string VIN_Name
    {
        get { return Name; }
        private set
        {
            if (Name != value)
            {
                Name = value;
                OnPropertyChanged("VIN_Name");
            }
        }
    }
    private string _VIN_Descr = null;
    public string VIN_Descr
    {
        get { return _VIN_Descr; }
        private set
        {
            if (_VIN_Descr != value)
            {
                _VIN_Descr = value;
                OnPropertyChanged("VIN_Descr");
            }
        }
    }
    /// <summary>
    /// VIN_Order and VIN_Default are the inherited Order and Default under VIN_ names, so both
    /// names always read the same value.
    /// </summary>
    public int VIN_Order
    {
        get { return Order; }
        private set
        {
            if (Order != value)
            {
                Order = value;
                OnPropertyChanged("VIN_Order");
            }
        }
    }
    public bool VIN_Active
    {
        get { return Active; }
        private set
        {
            if (Active != value)
            {
                Active = value;
                OnPropertyChanged("VIN_Active");
            }
        }
    }
    public bool VIN_Default
    {
        get { return Default; }
        private set
        {
            if (Default != value)
            {
                Default = value;
                OnPropertyChanged("VIN_Default");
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
        return cacheDataSource.GetVehicleInsulations(OFF_Id, 0);
    }
    public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
    {
        return cacheDataSource.GetVehicleInsulations(OFF_Id, id);
    }
    /// <summary>
    /// Casts every column directly, including VIN_Descr, so a DBNull throws InvalidCastException
    /// and a missing column throws ArgumentException. Properties set before the failing column keep
    /// their new values, and the rest keep their old ones.
    /// </summary>
    public override void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        VIN_Id = (int)dr["VIN_Id"];
        VIN_Name = (string)dr["VIN_Name"];
        VIN_Descr = (string)dr["VIN_Descr"];
        VIN_Order = (int)dr["VIN_Order"];
        VIN_Active = (bool)dr["VIN_Active"];
        VIN_Default = (bool)dr["VIN_Default"];
    }
    #endregion
}

/*
 * Wraps one trip status row as a SelectableItem cache entry. Load copies a DataRow into
 * properties: id, name, code and active state sit on the inherited Id, Name, Code and Active, and
 * the rest sit in private fields. GetAll and GetSingle fetch the source rows through the same
 * GetTripStatuses call. Every setter is private, assigns only when the value differs, and then
 * raises OnPropertyChanged with the TST_ name, so reloading an unchanged row raises no
 * notifications.
 */
using Cyritia.Main.Server.Interfaces;
using System.Data;
using Cyritia.Main.Utility;
using Cyritia.Main.Common.CacheItems.Implementation;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public class TripStatus : SelectableItem
{
    #region Properties
    /// <summary>
    /// TST_Id is the inherited Id under another name, so the two always read the same value.
    /// </summary>
    public int TST_Id
    {
        get { return Id; }
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("TST_Id");
            }
        }
    }
    public string TST_Name
    {
        get { return Name; }
        private set
        {
            if (Name != value)
            {
                Name = value;
                OnPropertyChanged("TST_Name");
            }
        }
    }
    public string TST_Code
    {
        get { return Code; }
        private set
        {
            if (Code != value)
            {
                Code = value;
                OnPropertyChanged("TST_Code");
            }
        }
    }
    private string _TST_Descr = null;
    public string TST_Descr
    {
        get { return _TST_Descr; }
        private set
        {
            if (_TST_Descr != value)
            {
                _TST_Descr = value;
                OnPropertyChanged("TST_Descr");
            }
        }
    }
    private int? _TST_ForeColor = null;
    public int? TST_ForeColor
    {
        get { return _TST_ForeColor; }
        private set
        {
            if (_TST_ForeColor != value)
            {
                _TST_ForeColor = value;
                OnPropertyChanged("TST_ForeColor");
            }
        }
    }
    private int? _TST_BackColor = null;
    public int? TST_BackColor
    {
        get { return _TST_BackColor; }
        private set
        {
            if (_TST_BackColor != value)
            {
                _TST_BackColor = value;
                OnPropertyChanged("TST_BackColor");
            }
        }
    }
    /// <summary>
    /// These three flags are nullable, and lifted comparison treats null and false as different, so
    /// a change from null to false raises a notification.
    /// </summary>
    private bool? _TST_First = null;
    public bool? TST_First
    {
        get { return _TST_First; }
        private set
        {
            if (_TST_First != value)
            {
                _TST_First = value;
                OnPropertyChanged("TST_First");
            }
        }
    }
    private bool? _TST_Locked = null;
    public bool? TST_Locked
    {
        get { return _TST_Locked; }
        private set
        {
            if (_TST_Locked != value)
            {
                _TST_Locked = value;
                OnPropertyChanged("TST_Locked");
            }
        }
    }
    private bool? _TST_Completed = null;
    public bool? TST_Completed
    {
        get { return _TST_Completed; }
        private set
        {
            if (_TST_Completed != value)
            {
                _TST_Completed = value;
                OnPropertyChanged("TST_Completed");
            }
        }
    }
    public bool TST_Active
    {
        get { return Active; }
        private set
        {
            if (Active != value)
            {
                Active = value;
                OnPropertyChanged("TST_Active");
            }
        }
    }
    #endregion

    #region Implementations
    /// <summary>
    /// Shares GetTripStatuses with GetSingle; the only difference is the id argument, which is 0
    /// here and the requested id there.
    /// </summary>
    public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
    {
        return cacheDataSource.GetTripStatuses(OFF_Id, 0);
    }
    public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
    {
        return cacheDataSource.GetTripStatuses(OFF_Id, id);
    }
    /// <summary>
    /// Needs columns with exactly these names. The plain casts on TST_Id, TST_Name, TST_Code,
    /// TST_Descr and TST_Active throw InvalidCastException on DBNull, and a missing column throws
    /// ArgumentException. Properties assigned before the failure keep their new values. The colour
    /// and flag columns go through Util helpers instead of being cast.
    /// </summary>
    public override void Load(DataRow dr)
    {
        this.OFF_Id = (int)dr["OFF_Id"];
        this.TST_Id = (int)dr["TST_Id"];
        this.TST_Name = (string)dr["TST_Name"];
        this.TST_Code = (string)dr["TST_Code"];
        this.TST_Descr = (string)dr["TST_Descr"];
        this.TST_ForeColor = Util.CheckForNullableInteger(dr["TST_ForeColor"]);
        this.TST_BackColor = Util.CheckForNullableInteger(dr["TST_BackColor"]);
        this.TST_First = Util.CheckForNullableBool(dr["TST_First"]);
        this.TST_Locked = Util.CheckForNullableBool(dr["TST_Locked"]);
        this.TST_Completed = Util.CheckForNullableBool(dr["TST_Completed"]);
        this.TST_Active = (bool)dr["TST_Active"];
    }
    #endregion
}

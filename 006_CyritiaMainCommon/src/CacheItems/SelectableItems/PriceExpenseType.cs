/*
 * Maps a price expense type row to a SelectableItem and links it to a service list in the cache.
 * GetAll and GetSingle query GetPriceExpenseTypes for the office, and Load copies the row into the
 * properties. ServiceList then resolves PET_SEL_Id through the injected ICache. ServiceList reads
 * OFF_Id and PET_SEL_Id, so it depends on Load having run first.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public class PriceExpenseType : SelectableItem
{
    /// <summary>
    /// Injected through the constructor and used only by ServiceList.
    /// </summary>
    protected readonly ICache _cache;

    #region Public properties
    public int PET_Id
    {
        get { return Id; }
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("PET_Id");
            }
        }
    }

    public string PET_Name
    {
        get { return Name; }
        private set
        {
            if (Name != value)
            {
                Name = value;
                OnPropertyChanged("PET_Name");
            }
        }
    }

    public bool PET_Active
    {
        get { return Active; }
        private set
        {
            if (Active != value)
            {
                Active = value;
                OnPropertyChanged("PET_Active");
            }
        }
    }

    /// <summary>
    /// PET_Default and PET_Active are backed by the base Default and Active members, so they share
    /// those values.
    /// </summary>
    public bool PET_Default
    {
        get { return Default; }
        private set
        {
            if (Default != value)
            {
                Default = value;
                OnPropertyChanged("PET_Default");
            }
        }
    }

    private int _PET_TAX_Id;
    public int PET_TAX_Id
    {
        get { return _PET_TAX_Id; }
        private set
        {
            if (_PET_TAX_Id != value)
            {
                _PET_TAX_Id = value;
                OnPropertyChanged("PET_TAX_Id");
            }
        }
    }

    private int _PET_SEL_Id;
    public int PET_SEL_Id
    {
        get { return _PET_SEL_Id; }
        private set
        {
            if (_PET_SEL_Id != value)
            {
                _PET_SEL_Id = value;
                OnPropertyChanged("PET_SEL_Id");
            }
        }
    }
    #endregion

    /// <summary>
    /// Passes null for the id list, versus a one-id list from Util.GetIdListFromId in GetSingle.
    /// </summary>
    public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
    {
        return cacheDataSource.GetPriceExpenseTypes(OFF_Id, null);
    }

    public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
    {
        return cacheDataSource.GetPriceExpenseTypes(OFF_Id, Util.GetIdListFromId(id));
    }

    public override void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        PET_Id = (int)dr["PET_Id"];
        PET_Name = (string)dr["PET_Name"];
        PET_Active = (bool)dr["PET_Active"];
        PET_Default = (bool)dr["PET_Default"];
        PET_TAX_Id = (int)dr["PET_TAX_Id"];
        PET_SEL_Id = (int)dr["PET_SEL_Id"];
    }

    /// <summary>
    /// Evaluated on every access with no local copy. It reflects whatever the cache returns for the
    /// current OFF_Id and PET_SEL_Id at that moment.
    /// </summary>
    public ServiceList ServiceList => _cache.ServiceLists.GetSingle(OFF_Id, PET_SEL_Id, true);

    public PriceExpenseType(ICache cache)
    {
        _cache = cache;
    }
}

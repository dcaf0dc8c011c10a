/*
 * Cache item for a package column template, holding an id, a name, a default flag and an active
 * flag, all on the base item. GetData and Load fetch and fill it like the other cache items. Its
 * Columns property goes through the injected ICache to find this template's column settings, so
 * the template keeps no column list of its own.
 */
namespace Cyritia.Main.Common.CacheItems.SelectableItems;

/// <summary>
/// Template for table columns shown in Package List and Package Details forms.
/// </summary>
public class PackageSetting : ImplementationV2.CacheItem<Model.Cache.PackageSetting>
{
    /// <summary>
    /// Used only by Columns. The only constructor requires it, so every instance can resolve its
    /// columns.
    /// </summary>
    protected readonly ICache _cache;

    #region Properties

    public int PGS_Id
    {
        get => Id;
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged();
            }
        }
    }

    public string PGS_Name
    {
        get => Name;
        private set
        {
            if (Name != value)
            {
                Name = value;
                OnPropertyChanged();
            }
        }
    }

    public bool PGS_Default
    {
        get => Default;
        private set
        {
            if (Default != value)
            {
                Default = value;
                OnPropertyChanged();
            }
        }
    }

    public bool PGS_Active
    {
        get => Active;
        private set
        {
            if (Active != value)
            {
                Active = value;
                OnPropertyChanged();
            }
        }
    }
    #endregion // Properties

    #region Methods
    public override List<Model.Cache.ResultContainer> GetData(
        Server.Interfaces.ICache     cacheDataSource,
        int                          OFF_Id,
        List<int>                    parentIds,
        List<int>?                   ids)
    {
        return cacheDataSource.GetPackageSettings(OFF_Id, ids);
    }

    public override void Load(Model.Cache.PackageSetting model)
    {
        OFF_Id = model.OFF_Id;
        PGS_Id      = model.Id;
        PGS_Name = model.Name;
        // The model's IsDefault and IsActive map to the base Default and Active flags.
        PGS_Default = model.IsDefault;
        PGS_Active = model.IsActive;
    }
    #endregion // Methods
    #region Children

    /// <summary>
    /// Asked from the cache on every read, keyed by OFF_Id and PGS_Id, so the result matches what
    /// the cache holds at that moment.
    /// </summary>
    public List<PackageColumnControlSetting> Columns => _cache.PackageColumnControlSettings.GetAll(OFF_Id, PGS_Id);

    #endregion // Children

    #region Constructors

    public PackageSetting(ICache cache)
    {
        _cache = cache;
    }

    #endregion // Constructors

}

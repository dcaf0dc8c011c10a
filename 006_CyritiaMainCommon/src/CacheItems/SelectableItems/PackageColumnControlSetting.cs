/*
 * Cache item for one column in a package settings template. It links a column control (PGO_PGC_Id)
 * to its parent template (PGO_PGS_Id) and stores a width and an order. GetData fetches rows by
 * OFF_Id, parent ids and optional ids, and Load fills the properties from a model. NewWidth and
 * NewOrder update a value in memory and then call SaveColumnSetting. SaveColumnSetting checks the
 * access level, sends the values to the package setting data source, adopts a positive returned id
 * and asks the column settings cache to refresh.
 */
namespace Cyritia.Main.Common.CacheItems.SelectableItems;

/// <summary>
/// Package List and Package Details column settings.
/// </summary>
[Cyritia.Main.Model.ClassAccess(Cyritia.Main.Model.Tables.AOB_AccessObject.PackageSetting)]
public class PackageColumnControlSetting : ImplementationV2.CacheItem<Model.Cache.PackageColumnControlSetting>, Implementation.IColumnSizeHandler
{
    #region Fields

    protected readonly     Server.Interfaces.Settings.IPackageSetting _packageSettingDataSource;
    protected readonly ICache                           _cache;

    #endregion // Fields

    #region Properties

    public int PGO_Id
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

    public int PGO_PGC_Id
    {
        get => _model.PGO_PGC_Id;
        private set
        {
            if (_model.PGO_PGC_Id != value)
            {
                _model.PGO_PGC_Id = value;
                OnPropertyChanged();
            }
        }
    }

    /// <summary>
    /// Stored as the base ParentId. This is the value that PackageSetting.Columns passes as PGS_Id
    /// when it asks the cache for a template's columns.
    /// </summary>
    public int PGO_PGS_Id
    {
        get => ParentId;
        private set
        {
            if (ParentId != value)
            {
                ParentId = value;
                OnPropertyChanged();
            }
        }
    }

    /// <summary>
    /// The internal setter only updates the value and notifies. Persisting goes through NewWidth,
    /// which also saves.
    /// </summary>
    public int PGO_Width
    {
        get => _model.PGO_Width;
        internal set
        {
            if (_model.PGO_Width != value)
            {
                _model.PGO_Width = value;
                OnPropertyChanged();
            }
        }
    }

    /// <summary>
    /// Stored on the base Order. Like the width, setting it directly does not save; NewOrder does.
    /// </summary>
    public int PGO_Order
    {
        get => Order;
        internal set
        {
            if (Order != value)
            {
                Order = value;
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
        return cacheDataSource.GetPackageColumnControlSettings(OFF_Id, parentIds, ids);
    }

    public override void Load(Model.Cache.PackageColumnControlSetting model)
    {
        OFF_Id = model.OFF_Id;
        PGO_Id = model.Id;
        PGO_PGC_Id = model.PGO_PGC_Id;
        PGO_PGS_Id = model.ParentId;
        PGO_Width  = model.PGO_Width;
        PGO_Order = model.Order;
    }

    /// <summary>
    /// The int cast truncates toward zero, so 120.7 becomes 120. The save runs only when the
    /// truncated width differs: a resize from 120 to 120.4 triggers nothing. shiftKeyDown does not
    /// affect the result.
    /// </summary>
    public void NewWidth(double width, bool shiftKeyDown)
    {
        int width1 = (int)width;

        if (width1 != PGO_Width)
        {
            PGO_Width = width1;
            SaveColumnSetting();
        }
    }
    /// <summary>
    /// Unchanged orders skip the server call. A new order is set in memory first, then saved.
    /// </summary>
    public void NewOrder(int order)
    {
        if (order != PGO_Order)
        {
            PGO_Order = order;
            SaveColumnSetting();
        }
    }

    #endregion // Methods

    #region IColumnSizeHandler implementation

    /// <summary>
    /// Looked up in the cache on every read by OFF_Id and PGO_PGC_Id; nothing is held on this
    /// instance.
    /// </summary>
    public DataItems.PackageColumnControl PackageColumnControl => _cache.PackageColumnControls.GetSingle(OFF_Id, PGO_PGC_Id, true);

    #endregion // IColumnSizeHandler implementation

    #region AccessRights

    /// <summary>
    /// An item whose OFF_Id is zero or negative counts as Hidden, so SaveColumnSetting returns
    /// early for it without asking the cache.
    /// </summary>
    public Cyritia.Main.Model.Tables.ACL_AccessLevel AccessLevelSettings => (OFF_Id > 0) ? _cache.AccessRights.GetAccess(OFF_Id, Cyritia.Main.Model.Tables.AOB_AccessObject.PackageSetting) : Cyritia.Main.Model.Tables.ACL_AccessLevel.Hidden;

    [Cyritia.Main.Model.MethodAccess(Cyritia.Main.Model.Tables.ACL_AccessLevel.Admin)]
    private void SaveColumnSetting()
    {
        // Read and every lower level skip the save. The new width or order then stays only in
        // memory.
        if (AccessLevelSettings <= Cyritia.Main.Model.Tables.ACL_AccessLevel.Read)
            return;

        int outcome = _packageSettingDataSource.SaveColumn(
                                                  OFF_Id,
                                                  PGO_Id,
                                                  PGO_PGC_Id,
                                                  PGO_PGS_Id,
                                                  PGO_Order,
                                                  PGO_Width,
                                                  true);

        // A positive server result replaces PGO_Id. For a setting that was not stored yet, this gives it
        // the new id, so the next save updates that row instead of inserting again.
        if (outcome > 0)
            PGO_Id = outcome;

        // A result of zero or below skips both the id update and this refresh. Otherwise the
        // refresh targets the returned id under the same parent template, with false as its last
        // argument.
        if (outcome > 0)
            _cache.PackageColumnControlSettings.TriggerGlobalCacheRefresh(
                                                                   OFF_Id,
                                                                   outcome,
                                                                   PGO_PGS_Id,
                                                                   false);
    }

    #endregion // AccessRights

    #region Constructors

    /// <summary>
    /// Leaves both injected fields null. An instance built this way can hold loaded data, but it
    /// can resolve neither its access level for a positive OFF_Id nor its column control, and it
    /// cannot save.
    /// </summary>
    public PackageColumnControlSetting()
    {
    }

    public PackageColumnControlSetting(Server.Interfaces.Settings.IPackageSetting packageSettingDataSource, ICache cache)
    {
        _packageSettingDataSource = packageSettingDataSource;
        _cache = cache;
    }

    #endregion // Constructors

}

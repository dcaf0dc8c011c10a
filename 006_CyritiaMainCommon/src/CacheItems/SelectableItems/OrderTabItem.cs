/*
 * Cache item for an order tab with a name, a shortcut key and a width. GetData fetches tabs by
 * OFF_Id and an optional id list, and Load copies a model into the properties. Id and Name sit on
 * the base item, while the shortcut key and the width are written straight into the wrapped model.
 * Each private setter raises a property change only when the stored value really differs.
 */
namespace Cyritia.Main.Common.CacheItems.SelectableItems;

/// <summary>
/// Tabs which can quickly switch keyboard assignment in order picking support window and OPC.
/// </summary>
public class OrderTabItem : ImplementationV2.CacheItem<Model.Cache.OrderTabItem>
{
    #region Properties

    public int ORT_Id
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

    public string ORT_Name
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

    public string ORT_ShortcutKey
    {
        get => _model.ORT_ShortcutKey;
        private set
        {
            // check for keyboard terminology
            value = GetTerminologyIfExists(value);

            // The comparison uses the value returned by GetTerminologyIfExists, not the raw input.
            // A raw key that comes back equal to the stored text raises no notification.
            if (_model.ORT_ShortcutKey != value)
            {
                _model.ORT_ShortcutKey = value;
                OnPropertyChanged();
            }
        }
    }

    public int ORT_Width
    {
        get => _model.ORT_Width;
        private set
        {
            if (_model.ORT_Width != value)
            {
                _model.ORT_Width = value;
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
        // parentIds is not passed on, so tabs are selected only by OFF_Id and the ids list, which
        // may be null.
        return cacheDataSource.GetOrderTabItems(OFF_Id, ids);
    }

    /// <summary>
    /// Each mapped assignment goes through its comparing setter, so reloading an unchanged model
    /// raises no property notifications.
    /// </summary>
    public override void Load(Model.Cache.OrderTabItem model)
    {
        OFF_Id        = model.OFF_Id;

        ORT_Id        = model.Id;
        ORT_Name      = model.Name;
        ORT_ShortcutKey = model.ORT_ShortcutKey;
        ORT_Width     = model.ORT_Width;
    }
    #endregion // Methods

}

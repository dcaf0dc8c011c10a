using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.GridColumns;
using Cyritia.Main.Common.ViewModel;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Settings.DispatchSettings;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.DispatchV2.ShipmentsView;

/// <summary>
/// One column of a dispatch window's shipment grid, over its stored setting (StateWindowWindowColumn).
/// </summary>
public class DispatchWindowColumnViewModel : ViewModelBase, IColumnSizeHandler
{
    private readonly IStateWindowGroup _stateWindowGroupDataSource;
    private readonly ICyritiaLogger _cyritiaLogger;
    private readonly ICache _cache;
    private readonly IGlobalData _globalData;

    public DispatchWindowViewModel? Parent { get; }
    public StateWindowWindowColumn Model { get; }

    public Cyritia.Main.Model.Tables.SWC_StateWindowColumn SWK_SWC_Id => (Cyritia.Main.Model.Tables.SWC_StateWindowColumn)Model.SWK_SWC_Id;
    public int SWK_SWU_Id => Model.SWK_SWU_Id;
    public int SWK_Width => Model.SWK_Width;
    public Microsoft.Maui.Graphics.Color SWK_FallbackForeColor => Model.SWK_FallbackForeColor;
    public Microsoft.Maui.Graphics.Color SWK_FallbackBackColor => Model.SWK_FallbackBackColor;
    public string SWK_GridFilterValue => Model.SWK_GridFilterValue;
    public int? SCW_Width => Model.SCW_Width;
    public int? SCW_SortOrder => Model.SCW_SortOrder;
    public bool? SCW_SortDescending => Model.SCW_SortDescending;

    /// <summary>
    /// The column definition this setting shows.
    /// </summary>
    public Common.CacheItems.SelectableItems.StateWindowColumn StateWindowColumn => _cache.StateWindowColumns.GetSingle(Model.OFF_Id, Model.SWK_SWC_Id, true);

    /// <summary>
    /// The shipment row property the column shows, sorts and filters by.
    /// </summary>
    public string BindingPath => StateWindowColumn?.SWC_Binding;
    public string SortMemberPath => BindingPath;

    /// <summary>
    /// The window setting's format, else the column definition's.
    /// </summary>
    public string StringFormat => string.IsNullOrEmpty(Model.SWK_StringFormat) ? StateWindowColumn?.SWC_StringFormat : Model.SWK_StringFormat;

    /// <summary>
    /// The stored filter operator by name; null when none is stored or the name is unknown.
    /// </summary>
    public GridViewColumnData.FilterOperator? GridFilterOperator =>
        Enum.TryParse<GridViewColumnData.FilterOperator>(Model.SWK_GridFilterOperator, out var op) ? op : null;

    public DispatchWindowColumnViewModel(IStateWindowGroup stateWindowGroupDataSource, ICyritiaLogger cyritiaLogger, ICache cache, IGlobalData globalData, DispatchWindowViewModel? parent, StateWindowWindowColumn model)
    {
        _stateWindowGroupDataSource = stateWindowGroupDataSource;
        _cyritiaLogger = cyritiaLogger;
        _cache = cache;
        _globalData = globalData;
        Parent = parent;
        Model = model;
    }

    /// <summary>
    /// Stores a width the user dragged as the signed-in user's width of this column.
    /// </summary>
    public void NewWidth(double width, bool shiftKeyDown)
    {
        var newWidth = (int)Math.Round(width);
        if (Model.SCW_Width == newWidth)
        {
            return;
        }
        Model.SCW_Width = newWidth;
        try
        {
            _stateWindowGroupDataSource.SaveWidth(Model.OFF_Id, Model.SWK_Id, newWidth, _globalData.USR_Id);
        }
        catch (Exception ex)
        {
            _cyritiaLogger.LogError(ex, "SaveWidth");
        }
    }

    /// <summary>
    /// Stores the column's place in the user's sort order, keeping its direction.
    /// </summary>
    public void NewOrder(int order)
    {
        Model.SCW_SortOrder = order;
        try
        {
            _stateWindowGroupDataSource.SaveSortOrder(Model.OFF_Id, Model.SWK_Id, order, Model.SCW_SortDescending == true, _globalData.USR_Id);
        }
        catch (Exception ex)
        {
            _cyritiaLogger.LogError(ex, "SaveSortOrder");
        }
    }
}

namespace Cyritia.Main.Common.CacheItems.ImplementationV2;

/// <summary>
/// This interface is used to store remembered values for SelectedIndex and ListIndexFocusedRow
/// between two ColumnGrid/Table instances
/// </summary>
public interface ISelectedId
{
    /// <summary>
    /// Selected Id
    /// </summary>
    int SelectdId { get; set; }

    /// <summary>
    /// If no regular items are loaded and the SelectedId refer to an inactive item the list must be refreshed
    /// </summary>
    bool InactiveItemLoaded { get; }

    /// <summary>
    /// If an inactive item is loaded is it begin shown
    /// </summary>
    bool RemovePreviousIfInactive();

}

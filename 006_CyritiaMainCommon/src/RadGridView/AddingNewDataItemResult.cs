namespace Cyritia.Main.Common.RadGridView;

/// <summary>
/// Result of adding a new row. NewObject is the item created for it.
/// </summary>
public class AddingNewDataItemResult
{
    public object NewObject { get; set; }
    public bool CommitAndEditAndBeginEdit { get; set; } // when returning a new object we may also wish to commit the row and edit the cell
}

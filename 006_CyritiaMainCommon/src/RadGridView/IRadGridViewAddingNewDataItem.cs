/*
 * Called with a data context; returns an AddingNewDataItemResult.
 */
using Cyritia.Main.Common.RadGridView;

namespace Cyritia.Main.Common.RadGridView
{
    public interface IRadGridViewAddingNewDataItem
    {
        AddingNewDataItemResult AddingNewDataItem(object dataContext);
    }
}

/*
 * Sorting states; None is last (value 2), so the default value is Ascending.
 */
namespace Cyritia.Main.Common.GridColumns
{
    public enum GridSortingState
    {
        Ascending,
        Descending,
        None
    }
}

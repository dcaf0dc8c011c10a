/*
 * Selection units are numbered 1 to 3, so the default value 0 matches none of them.
 */
namespace Cyritia.Main.Common.GridColumns
{
    public enum GridSelectionUnit
    {
        Cell = 1,
        FullRow = 2,
        Mixed = 3
    }
}

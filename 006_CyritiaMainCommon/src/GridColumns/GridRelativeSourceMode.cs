/*
 * Relative source modes; PreviousData is value 0 and therefore the default.
 */
namespace Cyritia.Main.Common.GridColumns
{
    public enum GridRelativeSourceMode
    {
        PreviousData,
        TemplatedParent,
        Self,
        FindAncestor
    }
}

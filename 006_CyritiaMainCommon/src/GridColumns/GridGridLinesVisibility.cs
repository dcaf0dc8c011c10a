/*
 * Grid line visibility; None is value 0 and therefore the default.
 */
namespace Cyritia.Main.Common.GridColumns
{
    public enum GridGridLinesVisibility
    {
        None,
        Horizontal,
        Vertical,
        Both
    }
}

/*
 * Byte-backed visibility; Visible is 0, so a field that was never set reads as visible.
 */
namespace Cyritia.Main.Common.GridColumns
{
    public enum GridVisibility : byte
    {
        Visible = 0,
        Hidden = 1,
        Collapsed = 2
    }
}

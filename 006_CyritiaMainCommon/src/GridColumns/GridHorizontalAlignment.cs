/*
 * Horizontal alignment; Left is value 0 and therefore the default.
 */
namespace Cyritia.Main.Common.GridColumns
{
    public enum GridHorizontalAlignment
    {
        Left,
        Center,
        Right,
        Stretch
    }
}

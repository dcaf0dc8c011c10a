/*
 * Text alignment; Left is value 0, and Center comes after Right with value 2.
 */
namespace Cyritia.Main.Common.GridColumns
{
    public enum GridTextAlignment
    {
        Left,
        Right,
        Center,
        Justify
    }
}

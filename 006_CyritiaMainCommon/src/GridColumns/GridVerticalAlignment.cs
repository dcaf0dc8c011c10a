/*
 * Vertical alignment; Top is value 0 and therefore the default.
 */
namespace Cyritia.Main.Common.GridColumns
{
    public enum GridVerticalAlignment
    {
        Top,
        Center,
        Bottom,
        Stretch
    }
}

/*
 * Column width units; Auto is value 0 and therefore the default.
 */
namespace Cyritia.Main.Common.GridColumns
{
    public enum GridUnitType
    {
        Auto,
        Pixel,
        Star
    }
}

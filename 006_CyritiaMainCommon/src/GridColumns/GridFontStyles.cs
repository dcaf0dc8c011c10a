/*
 * Font styles; DefaultOrParent is value 3, while the enum default is Normal.
 */
namespace Cyritia.Main.Common.GridColumns
{
    public enum GridFontStyles
    {
        Normal,
        Oblique,
        Italic,
        DefaultOrParent
    }
}

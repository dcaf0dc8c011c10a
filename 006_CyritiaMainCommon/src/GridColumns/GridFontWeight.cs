/*
 * Sixteen font weights numbered 0 to 15; each name has its own value, so ExtraLight and UltraLight
 * differ.
 */
namespace Cyritia.Main.Common.GridColumns
{
    public enum GridFontWeight
    {
        Thin,
        ExtraLight,
        UltraLight,
        Light,
        Normal,
        Regular,
        Medium,
        DemiBold,
        SemiBold,
        Bold,
        ExtraBold,
        UltraBold,
        Black,
        Heavy,
        ExtraBlack,
        UltraBlack
    }

}

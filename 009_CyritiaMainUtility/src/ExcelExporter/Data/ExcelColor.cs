/*
 * Holds an RGB color whose alpha defaults to fully opaque 255; ToString writes hex in #AARRGGBB
 * order, so Gray prints as #FF808080.
 */
namespace Cyritia.Main.Utility.ExcelExporter.Data;

public readonly record struct ExcelColor(byte R, byte G, byte B, byte A = 0xFF)
{
    public static readonly ExcelColor Black = new ExcelColor(0, 0, 0);
    public static readonly ExcelColor White = new ExcelColor(255, 255, 255);
    public static readonly ExcelColor Gray = new ExcelColor(0x80, 0x80, 0x80);
    public static readonly ExcelColor LightGray = new ExcelColor(0xD3, 0xD3, 0xD3);
    public static readonly ExcelColor LightYellow = new ExcelColor(0xFF, 0xFF, 0xE0);

    public override string ToString() => $"#{A:X2}{R:X2}{G:X2}{B:X2}";
}

/*
 * Immutable font description: a name, a size and four style flags.
 */
namespace Cyritia.Main.Utility.ExcelExporter.Data;

public record ExcelFont(
    string Name,
    float Size,
    bool Bold = false,
    bool Strikeout = false,
    bool Italic = false,
    bool Underline = false
);

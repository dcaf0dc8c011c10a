/*
 * Text comes first, so default(TextDataFormat), value 0, is Text.
 */
namespace Cyritia.Main.Common.ClipBoard;

public enum TextDataFormat
{
    Text,
    UnicodeText,
    Rtf,
    Html,
    CommaSeparatedValue
}

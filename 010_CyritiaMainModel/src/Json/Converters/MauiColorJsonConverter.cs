/*
 * Converts a MAUI Color to and from JSON. Read accepts null, the word "transparent" in any case, a
 * hex string with or without '#', or an object with r, g and b and an optional a. Write always
 * emits a single "#AARRGGBB" string, so any accepted input is written back in hex form.
 */
using Microsoft.Maui.Graphics;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Cyritia.Main.Model.Json.Converters;

public sealed class MauiColorJsonConverter : JsonConverter<Color>
{
    public override Color Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // string: "#AARRGGBB" or "transparent"
        if (reader.TokenType == JsonTokenType.Null)
            return null!;

        if (reader.TokenType == JsonTokenType.String)
        {
            var s = reader.GetString()?.Trim();
            // A blank or whitespace-only string reads as a null Color, the same as a JSON null.
            if (string.IsNullOrEmpty(s))
                return null!;

            if (string.Equals(s, "transparent", StringComparison.OrdinalIgnoreCase))
                return Colors.Transparent;

            return ParseHexColor(s);
        }

        // object: { r, g, b, a } with values in [0..1] or [0..255]
        if (reader.TokenType == JsonTokenType.StartObject)
        {
            // Alpha defaults to fully opaque when the object has no a property.
            double r = 0, g = 0, b = 0, a = 1;
            bool hasR = false, hasG = false, hasB = false, hasA = false;

            while (reader.Read())
            {
                if (reader.TokenType == JsonTokenType.EndObject) break;
                if (reader.TokenType != JsonTokenType.PropertyName)
                    throw new JsonException("Expected property name.");

                var prop = reader.GetString();
                reader.Read();

                // Property names match case-insensitively and unknown names are ignored, but every
                // value must be a number or the read throws.
                double value = reader.TokenType switch
                {
                    JsonTokenType.Number => reader.GetDouble(),
                    _ => throw new JsonException($"Expected number for '{prop}'.")
                };

                switch (prop?.ToLowerInvariant())
                {
                    case "r": r = value; hasR = true; break;
                    case "g": g = value; hasG = true; break;
                    case "b": b = value; hasB = true; break;
                    case "a": a = value; hasA = true; break;
                }
            }

            if (!hasR || !hasG || !hasB)
                throw new JsonException("Color object must contain r, g, b (and optional a).");

            // Accept either 0..1 or 0..255 for channels. Convert if any channel > 1 (or alpha > 1).
            bool looksLike255 = r > 1.0 || g > 1.0 || b > 1.0 || (hasA && a > 1.0);
            // The scale is decided for the whole object. {r:255,g:128,b:0} is divided by 255 to
            // about (1, 0.5, 0), and {r:1,g:0,b:0,a:128} is divided too because alpha exceeds 1,
            // leaving r at 1/255.
            if (looksLike255)
            {
                r /= 255.0;
                g /= 255.0;
                b /= 255.0;
                a = hasA ? (a / 255.0) : 1.0;
            }

            // Clamping keeps out-of-range input such as -0.2 or 300/255 within 0..1.
            return new Color(
                Clamp01((float)r),
                Clamp01((float)g),
                Clamp01((float)b),
                Clamp01((float)a));
        }

        throw new JsonException($"Unsupported token {reader.TokenType} for Color.");
    }

    public override void Write(Utf8JsonWriter writer, Color value, JsonSerializerOptions options)
    {
        // Always write as #AARRGGBB
        byte a = (byte)Math.Round(Clamp01(value.Alpha) * 255f);
        // Each channel is clamped, scaled and rounded with banker's rounding, so 0.5 * 255 = 127.5
        // becomes 128; X2 then always gives two hex digits per channel.
        byte r = (byte)Math.Round(Clamp01(value.Red) * 255f);
        byte g = (byte)Math.Round(Clamp01(value.Green) * 255f);
        byte b = (byte)Math.Round(Clamp01(value.Blue) * 255f);

        writer.WriteStringValue($"#{a:X2}{r:X2}{g:X2}{b:X2}"); // AARRGGBB
    }

    private static Color ParseHexColor(string s)
    {
        // Supports: #RRGGBB, #AARRGGBB
        s = s.Trim();
        // Only a leading '#' is removed. Non-hex characters make uint.Parse below throw
        // FormatException rather than JsonException.
        if (s.StartsWith("#", StringComparison.Ordinal)) s = s[1..];

        if (s.Length != 6 && s.Length != 8)
            throw new JsonException("Hex color must be 6 (RRGGBB) or 8 (AARRGGBB) characters.");

        // Parse as hex, layout: AARRGGBB or RRGGBB
        uint v = uint.Parse(s, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture);

        byte a, r, g, b;
        // Six digits leave alpha opaque, so "#FF8000" gives r 255, g 128, b 0 and a 255. With
        // eight digits the top byte is alpha.
        if (s.Length == 6)
        {
            a = 0xFF;
            r = (byte)((v >> 16) & 0xFF);
            g = (byte)((v >> 8) & 0xFF);
            b = (byte)(v & 0xFF);
        }
        else // 8
        {
            a = (byte)((v >> 24) & 0xFF);
            r = (byte)((v >> 16) & 0xFF);
            g = (byte)((v >> 8) & 0xFF);
            b = (byte)(v & 0xFF);
        }

        // Microsoft.Maui.Graphics.Color expects floats 0..1:
        return new Color(r / 255f, g / 255f, b / 255f, a / 255f);
    }

    private static float Clamp01(float v) => v < 0 ? 0 : (v > 1 ? 1 : v);
}

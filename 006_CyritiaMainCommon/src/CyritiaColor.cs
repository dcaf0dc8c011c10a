/*
 * Defines a shared palette of MAUI colors as static readonly fields. Each color is built once from
 * a packed 32-bit value through Color.FromUint when the class is first used.
 */
using Microsoft.Maui.Graphics;

namespace Cyritia.Main.Common;

public static class CyritiaColor
{
    /// <summary>
    /// The fields are readonly references, so they cannot be reassigned, and every caller gets the
    /// same Color instance. Adding a color means adding another field built the same way.
    /// </summary>
    public static readonly Color Orange = Color.FromUint(0xFFF64F10);
    public static readonly Color OrangeMinus1 = Color.FromUint(0xFFF8723F);
    public static readonly Color Yellow = Color.FromUint(0xFFFDFFAE);
    public static readonly Color Green = Color.FromUint(0xFF275948);
    public static readonly Color Mint = Color.FromUint(0xFF7ECAAB);
    public static readonly Color Blue = Color.FromUint(0xFF257ADA);
    public static readonly Color BlueMinus1 = Color.FromUint(0xFF5195E1);
    public static readonly Color Purple = Color.FromUint(0xFF563DFA);
    public static readonly Color GrayMinus2 = Color.FromUint(0xFFEDEDEC);
    public static readonly Color GrayMinus0_5 = Color.FromUint(0xFFD2D1D0);
    public static readonly Color Gray0 = Color.FromUint(0xFFC9C7C6);
    public static readonly Color Gray1 = Color.FromUint(0xFF9F9E9C);
    public static readonly Color Gray3 = Color.FromUint(0xFF464544);
}

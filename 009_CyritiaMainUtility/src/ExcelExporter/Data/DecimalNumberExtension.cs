/*
 * Counts the digits after the decimal point, ignoring sign and trailing zeros; for example, -1.250
 * gives 2.
 */
using System;

namespace Cyritia.Main.Utility.ExcelExporter.Data;

public static class DecimalNumberExtension
{
    public static int GetDecimalPlaces(this decimal value)
    {
        value = Math.Abs(value);
        value -= (decimal)(ulong)value;
        int decimals = 0;

        while (value > 0)
        {
            decimals++;
            value *= 10;
            value -= (decimal)(ulong)value;
        }

        return decimals;
    }
}

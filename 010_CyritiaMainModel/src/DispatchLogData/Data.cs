/*
 * Holds one time point of logged readings keyed by int, from which CalculateValues derives Min,
 * Max and Average.
 */
using System;
using System.Collections.Generic;
using Cyritia.Main.Utility;
using NodaTime;

namespace Cyritia.Main.Model.DispatchLogData;

public class Data
{
    public Position Position;

    public Decimal? Min, Max;
    public Decimal Average;

    public DateTime Time { get; set; }

    public Logger Logger { get; set; }

    /// <summary>
    /// Example: Values {1: 4, 2: 8, 3: 6} gives Min 4, Max 8 and Average 18 / 3 = 6. With no
    /// values, Min and Max stay null and Average keeps its starting value, because the division is
    /// skipped.
    /// </summary>
    public void CalculateValues()
    {
        foreach (var v in Values.Values)
        {
            if (Min == null)
                Min = v;
            else
                Min = Math.Min((Decimal)Min, v);
            if (Max == null)
                Max = v;
            else
                Max = Math.Max((Decimal)Max, v);
            Average += v;
        }
        if (Values.Values.Count > 0)
            Average /= Values.Values.Count;
    }

    public Dictionary<Int32, Decimal> Values = new Dictionary<Int32, Decimal>();
}

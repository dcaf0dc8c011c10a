/*
 * Reoptimization options as bit flags that combine with bitwise OR; None means no option is set.
 */
using System;

namespace Cyritia.Main.GisProvider.Data
{
    [Flags]
    public enum ReoptimizationMode
    {
        None = 0,
        AllSameLatestTime = 0x1,
        Loop = 0x2,
        UnfixedStations = 0x4,
        IgnoreTimes = 0x8
    }
}

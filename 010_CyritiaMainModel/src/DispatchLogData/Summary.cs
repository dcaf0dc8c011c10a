/*
 * Groups the log readings, their loggers and the positions as three lists, each created empty.
 */
using System.Collections.Generic;
using Cyritia.Main.Utility;
using NodaTime;

namespace Cyritia.Main.Model.DispatchLogData;

public class Summary
{
    public List<Data> LogValues = new List<Data>();
    public List<Logger> Loggers = new List<Logger>();
    public List<Position> Positions = new List<Position>();
}

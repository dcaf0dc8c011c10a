/*
 * Source-generated regex matching a COLLATE clause, its collation name and the trailing space.
 */
using System.Text.RegularExpressions;

namespace Cyritia.Main.Server;

public static partial class Extensions
{ 
    [GeneratedRegex(@"COLLATE \w* ")]
    public static partial Regex CleanCollateTagHandler();
}

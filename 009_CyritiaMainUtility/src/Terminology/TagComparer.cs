/*
 * Orders tag strings by the text before the first '=', compared ordinally. So "Name=1" and
 * "Name=2" compare equal, and "B" sorts before "a"; a null argument throws.
 */
using System.Globalization;

namespace Cyritia.Main.Utility.Terminology
{
    public class TagComparer : IComparer<string>
    {
        public static TagComparer Default = new();

        public int Compare(string? x, string? y)
        {
            string tag1 = x!.Split('=', StringSplitOptions.None)[0];
            string tag2 = y!.Split('=', StringSplitOptions.None)[0];
            return CultureInfo.InvariantCulture.CompareInfo.Compare(tag1, tag2, CompareOptions.Ordinal);
        }
    }
}

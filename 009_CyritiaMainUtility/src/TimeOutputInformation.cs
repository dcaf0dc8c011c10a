/*
 * Plain data holder for a text line with a level and an optional duration.
 */
namespace Cyritia.Main.Utility
{
    public class TimeOutputInformation
    {
        public string Text { get; set; }
        public int Level { get; set; }
        public int? Duration { get; set; }
    }
}

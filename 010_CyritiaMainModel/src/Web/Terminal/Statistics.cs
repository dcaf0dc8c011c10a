using Cyritia.Main.AdjustedTime;

namespace Cyritia.Main.Model.Web.Terminal
{
    /// <summary>
    /// Holds the scanning direction used to filter terminal statistics.
    /// </summary>
    public class Statistics
    {
        public enum ScanningDirection
        {
            Any = 0,   // any scanned direction
            Arrival = 1,    // arrival scannings
            Departure = 2   // departure scannings
        }
    }
}

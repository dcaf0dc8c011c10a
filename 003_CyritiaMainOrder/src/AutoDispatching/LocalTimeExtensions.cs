using NodaTime;

namespace Cyritia.Main.Order.AutoDispatching
{
    /// <summary>
    /// The earlier or later of two optional times of day, as the route time windows bound them;
    /// a missing time gives way to the other, and two missing times give none.
    /// </summary>
    internal static class LocalTimeExtensions
    {
        internal static LocalTime? Min(this LocalTime? time, LocalTime? other)
        {
            if (time == null || other == null)
                return time ?? other;
            return time < other ? time : other;
        }

        internal static LocalTime? Max(this LocalTime? time, LocalTime? other)
        {
            if (time == null || other == null)
                return time ?? other;
            return time > other ? time : other;
        }
    }
}

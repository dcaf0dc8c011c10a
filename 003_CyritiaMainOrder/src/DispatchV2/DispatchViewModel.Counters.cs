namespace Cyritia.Main.Order.DispatchV2;

public partial class DispatchViewModel
{
    /// <summary>
    /// Update counters are bytes that wrap from 255 to 0: first is later than second when it is
    /// ahead by 1 to 127 steps, so 0 counts as later than 255.
    /// </summary>
    public static bool FirstLaterThanSecond(byte first, byte second)
    {
        var ahead = (byte)(first - second);
        return ahead != 0 && ahead < 128;
    }
}

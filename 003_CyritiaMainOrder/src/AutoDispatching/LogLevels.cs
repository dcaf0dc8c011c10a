namespace Cyritia.Main.Order.AutoDispatching
{
    /// <summary>
    /// Detail levels of the timing output (Util.AddTimeOutputDebug); a higher level is more detailed.
    /// </summary>
    public enum LogLevels
    {
        Level1 = 1,
        Level2 = 2,
        Level3 = 3
    }
}

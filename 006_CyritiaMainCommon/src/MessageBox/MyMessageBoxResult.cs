namespace Cyritia.Main.Common.MessageBox
{
    public enum MyMessageBoxResult
    {
        None,
        OK,
        Cancel,
        /// <summary>
        /// Yes and No jump to 6 and 7; the values 3 to 5 are unused.
        /// </summary>
        Yes = 6,
        No = 7
    }
}

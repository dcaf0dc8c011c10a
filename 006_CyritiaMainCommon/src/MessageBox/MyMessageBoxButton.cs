namespace Cyritia.Main.Common.MessageBox
{
    public enum MyMessageBoxButton
    {
        /// <summary>
        /// OK is 0 and OKCancel is 1; the value 2 is skipped.
        /// </summary>
        OK,
        OKCancel,
        YesNoCancel = 3,
        YesNo = 4
    }
}

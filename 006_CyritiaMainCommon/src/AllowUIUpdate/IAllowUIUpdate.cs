namespace Cyritia.Main.Common.AllowUIUpdate
{
    /// <summary>
    /// Lets a long task on the worker thread give the UI a chance to refresh.
    /// </summary>
    public interface IAllowUIUpdate
    {
        /// <summary>
        /// Must be called from within the worker thread therefore do not use BeginInvoke etc.
        /// </summary>
        void AllowUIToUpdate();
    }
}

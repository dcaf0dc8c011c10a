/*
 * SearchMode numbers implicitly from AllActive at 0, which is its default.
 */
namespace Cyritia.Main.Model.Economy.SupplierBills
{
    public class ResourceLoan
    {
        #region SearchMode enum

        public enum SearchMode
        {
            AllActive,
            Date
        }

        #endregion


    }
}

/*
 * SearchMode has implicit values, Unknown 0 and Imported 1, so Unknown is the default.
 */
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Economy.SupplierBills
{
    public class ExternalCredit
    {
        #region SearchModes enum

        public enum SearchMode : int
        {
            Unknown,
            Imported
        }

        #endregion


    }
}

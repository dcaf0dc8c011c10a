/*
 * Holds two enums: SearchModes starts at 1, and DeleteResult numbers implicitly from Failure at 0,
 * so an unset result reads as Failure.
 */
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Economy.SupplierBills
{
    public class PredefinedBillAddition
    {
        #region SearchModes enum

        public enum SearchModes : int
        {
            Uncredited = 1,
            Templates = 2
        }

        #endregion
        #region DeleteResults enum

        public enum DeleteResult : int
        {
            Failure,
            Success,
            CancelledCredited,
            CancelledNewerExists,
        }

        #endregion

    }
}

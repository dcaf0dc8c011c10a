/*
 * Numbering is implicit: MainSearchMode has WrongLocation 0 and Missing 1, and SubSearchMode runs
 * from All 0 through FreightBill 4.
 */
namespace Cyritia.Main.Model.Orders {
    public class WrongLocationLog {
        #region Nested

        public enum MainSearchMode {
            WrongLocation = 0,
            Missing
        }

        public enum SubSearchMode {
            All = 0,
            Employee,
            Hub,
            OrderNumber,
            FreightBill
        }
        #endregion
    }
}

/*
 * Holds the SearchMode enum; Unknown is 0 and is therefore the default value.
 */
namespace Cyritia.Main.Model.Orders {
    using Cyritia.Main.Model.Order;
    using Cyritia.Main.Model.Tables;
    using Cyritia.Main.Utility;


    public class Attachments {
        #region Nested

        public enum SearchMode {
            Unknown,
            Imported,
        }
        #endregion Nested
    }
}

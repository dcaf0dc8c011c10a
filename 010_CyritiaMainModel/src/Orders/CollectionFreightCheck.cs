/*
 * Holds the SearchMode enum; All is 0, the default value.
 */
namespace Cyritia.Main.Model.Orders {
    public class CollectionFreightCheck {
        public enum SearchMode {
            All,
            CustomerCode,
            CustomerName,
        }
    }
}

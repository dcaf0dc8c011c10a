/*
 * Numbered from 1, so default 0 names no mode; here 3 means All, while in
 * Search.CustomerSearchModes 3 means Address.
 */
namespace Cyritia.Main.Model.Orders {
    public class DailyConfirmation {
        public enum CustomerSearchModes : int {
            CustomerCode = 1,
            Name = 2,
            All = 3,
        }
    }
}

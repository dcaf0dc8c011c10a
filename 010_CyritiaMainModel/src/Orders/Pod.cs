/*
 * Holds Pod.SearchMode, whose members run from 1 to 14 with no gaps, so default 0 names no mode
 * and All has the highest value.
 */
namespace Cyritia.Main.Model.Orders {
    using Cyritia.Main.Model.Tables;
    using Cyritia.Main.Utility;

    public class Pod {
        #region Nested

        public enum SearchMode {

            //by...
            Employee = 1,
            Vehicle = 2,
            Subcontractor = 3,
            Supplier = 4,
            CustomerCode = 5,
            CustomerName = 6,
            OrderNumber = 7,
            FreightBill = 8,
            SendersRef = 9,
            ReceiversRef = 10,
            TimeLeft = 11,
            PackageId = 12,
            ShipmentIds = 13,
            All = 14,
        }
        #endregion Nested


    }


}

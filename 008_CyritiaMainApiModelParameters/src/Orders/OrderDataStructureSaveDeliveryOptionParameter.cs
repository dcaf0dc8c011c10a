/*
 * Holds a delivery option row's ids and a DDO_Completed flag, which is false unless set.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureSaveDeliveryOptionParameter
    {
        public int OFF_Id { get; set; }
        public int DDO_Id { get; set; }
        /// <summary>
        /// A second int carrying a DDO_Id value, so one record can reference another; it reads 0
        /// when unset.
        /// </summary>
        public int DDO_DDO_Id_Combination { get; set; }
        public int DDO_DEL_Id { get; set; }
        public int DDO_DEO_Id { get; set; }
        public bool DDO_Completed { get; set; }
    }
}

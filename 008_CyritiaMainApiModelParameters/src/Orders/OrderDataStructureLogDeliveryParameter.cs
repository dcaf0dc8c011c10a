/*
 * Request object with four integer ids, two flags (DLO_OrderChanged and DLO_OrderViewed) that
 * default to false, and a callingSource string.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureLogDeliveryParameter
    {
        public int OFF_Id { get; set; }
        public int DEL_Id { get; set; }
        public int DDL_Id { get; set; }
        public int USR_Id { get; set; }
        public bool DLO_OrderChanged { get; set; }
        public bool DLO_OrderViewed { get; set; }
        /// <summary>
        /// Declared non-nullable but has no initializer, so it is null at runtime unless a caller
        /// assigns it.
        /// </summary>
        public string callingSource { get; set; }
    }
}

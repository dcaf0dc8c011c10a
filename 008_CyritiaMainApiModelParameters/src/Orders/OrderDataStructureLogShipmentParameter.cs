/*
 * Carries OFF_Id, SHI_Id and USR_Id, a DLO_OrderChanged flag that defaults to false, and a
 * callingSource string that is null until set.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureLogShipmentParameter
    {
        public int OFF_Id { get; set; }
        public int SHI_Id { get; set; }
        public int USR_Id { get; set; }
        public bool DLO_OrderChanged { get; set; }
        public string callingSource { get; set; }
    }
}

/*
 * Holds OFF_Id and CUS_Id, a nullable DEL_FreightBill and an optional EDT_DuplicateUpdateDays that
 * is null when not given.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureGetOrderByFreightBillParameter
    {
        public int OFF_Id { get; set; }
        public int CUS_Id { get; set; }
        public string? DEL_FreightBill { get; set; }
        public int? EDT_DuplicateUpdateDays { get; set; }
    }
}

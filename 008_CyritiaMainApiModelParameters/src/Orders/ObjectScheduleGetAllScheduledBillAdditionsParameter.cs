/*
 * Pairs the integer keys OFF_Id and REG_Id in one object.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class ObjectScheduleGetAllScheduledBillAdditionsParameter
    {
        public int OFF_Id { get; set; }
        public int REG_Id { get; set; }
    }
}

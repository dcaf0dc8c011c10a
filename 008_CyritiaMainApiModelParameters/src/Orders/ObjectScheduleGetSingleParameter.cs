/*
 * Pairs the integer keys OFF_Id and OSC_Id in one object.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class ObjectScheduleGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int OSC_Id { get; set; }
    }
}

/*
 * Carries four integers, OFF_Id, OSE_Id, OTR_Id and USR_Id, plus a nullable ComputerName string.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetOrderTabRowsParameter
    {
        public int OFF_Id { get; set; }
        public int OSE_Id { get; set; }
        public int OTR_Id { get; set; }
        public int USR_Id { get; set; }
        public string? ComputerName { get; set; }
    }
}

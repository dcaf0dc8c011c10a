/*
 * Holds the OFF_Id and CUS_Id pair; each is 0 unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CustomerGetHistoryParameter
    {
        public int OFF_Id { get; set; }
        public int CUS_Id { get; set; }
    }
}

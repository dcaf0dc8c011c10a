/*
 * Holds OFF_Id, the CUH_CUS_Id and CUH_USR_Id integers, and a CUH_Change string that stays null
 * unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CustomerAddHistoryParameter
    {
        public int OFF_Id { get; set; }
        public int CUH_CUS_Id { get; set; }
        public int CUH_USR_Id { get; set; }
        public string CUH_Change { get; set; }
    }
}

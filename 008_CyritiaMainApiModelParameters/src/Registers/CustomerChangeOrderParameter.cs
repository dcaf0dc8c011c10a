/*
 * Holds OFF_Id, CUS_Id and an Up flag; unassigned values stay 0 or false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CustomerChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int CUS_Id { get; set; }
        public bool Up { get; set; }
    }
}

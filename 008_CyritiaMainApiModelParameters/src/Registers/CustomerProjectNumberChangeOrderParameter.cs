/*
 * Holds OFF_Id, CPN_Id and an Up flag; unassigned values stay 0 or false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CustomerProjectNumberChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int CPN_Id { get; set; }
        public bool Up { get; set; }
    }
}

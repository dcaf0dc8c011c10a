/*
 * Holds OFF_Id with the CPN_CUS_Id and CPN_CPR_Id pair, each 0 until set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CustomerProjectNumberGetNewParameter
    {
        public int OFF_Id { get; set; }
        public int CPN_CUS_Id { get; set; }
        public int CPN_CPR_Id { get; set; }
    }
}

/*
 * Holds OFF_Id, CPN_Id, and the CPN_CUS_Id and CPN_CPR_Id pair as four plain integers, each 0
 * unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CustomerProjectNumberGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int CPN_Id { get; set; }
        public int CPN_CUS_Id { get; set; }
        public int CPN_CPR_Id { get; set; }
    }
}

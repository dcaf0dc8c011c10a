/*
 * Holds OFF_Id, CPN_Id and a CPN_Active flag; unset, these are 0, 0 and false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CustomerProjectNumberSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int CPN_Id { get; set; }
        public bool CPN_Active { get; set; }
    }
}

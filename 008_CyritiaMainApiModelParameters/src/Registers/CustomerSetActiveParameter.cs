/*
 * Holds OFF_Id, CUS_Id and a CUS_Active flag; unset, these are 0, 0 and false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CustomerSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int CUS_Id { get; set; }
        public bool CUS_Active { get; set; }
    }
}

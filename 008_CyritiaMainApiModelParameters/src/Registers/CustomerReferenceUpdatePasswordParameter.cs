/*
 * Holds OFF_Id, CRE_Id and a newPassword string; the string stays null unless it is assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CustomerReferenceUpdatePasswordParameter
    {
        public int OFF_Id { get; set; }
        public int CRE_Id { get; set; }
        public string newPassword { get; set; }
    }
}

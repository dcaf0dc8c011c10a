/*
 * Holds OFF_Id, CON_Id and a CON_Active flag; unset, these are 0, 0 and false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class ContainerSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int CON_Id { get; set; }
        public bool CON_Active { get; set; }
    }
}

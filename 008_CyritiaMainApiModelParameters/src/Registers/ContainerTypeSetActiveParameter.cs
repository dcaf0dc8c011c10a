/*
 * Holds OFF_Id, COT_Id and a COT_Active flag; unset, these are 0, 0 and false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class ContainerTypeSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int COT_Id { get; set; }
        public bool COT_Active { get; set; }
    }
}

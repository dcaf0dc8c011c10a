/*
 * Holds OFF_Id, CPR_CUS_Id and a showInactive flag; unset, these are 0, 0 and false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CustomerProjectGetAllParameter
    {
        public int OFF_Id { get; set; }
        public int CPR_CUS_Id { get; set; }
        public bool showInactive { get; set; }
    }
}

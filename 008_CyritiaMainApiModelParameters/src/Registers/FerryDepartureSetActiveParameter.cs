/*
 * Holds OFF_Id, FDE_Id and an FDE_Active flag; unset, these are 0, 0 and false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class FerryDepartureSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int FDE_Id { get; set; }
        public bool FDE_Active { get; set; }
    }
}

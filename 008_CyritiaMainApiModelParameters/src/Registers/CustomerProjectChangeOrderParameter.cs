/*
 * Holds OFF_Id, CPR_Id and an Up flag as settable properties, defaulting to 0 and false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CustomerProjectChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int CPR_Id { get; set; }
        public bool Up { get; set; }
    }
}

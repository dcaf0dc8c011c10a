/*
 * Holds OFF_Id and CPR_Id as plain integers that default to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CustomerProjectDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int CPR_Id { get; set; }
    }
}

/*
 * Holds the OFF_Id and CPR_Id pair; either stays 0 if not set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CustomerProjectCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int CPR_Id { get; set; }
    }
}

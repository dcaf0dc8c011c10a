/*
 * Holds the OFF_Id and CPR_Id pair, each defaulting to 0 when unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CustomerProjectSetDefaultParameter
    {
        public int OFF_Id { get; set; }
        public int CPR_Id { get; set; }
    }
}

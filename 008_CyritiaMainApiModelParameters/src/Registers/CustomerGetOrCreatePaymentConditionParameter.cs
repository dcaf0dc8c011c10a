/*
 * Holds an OFF_Id and IPC_Days, which is typed as a string, not a number.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CustomerGetOrCreatePaymentConditionParameter
    {
        public int OFF_Id { get; set; }
        public string IPC_Days { get; set; }
    }
}

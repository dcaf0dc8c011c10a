/*
 * Pairs OFF_Id with BAA_Id; unset ints keep their zero default.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class BankAccountGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int BAA_Id { get; set; }
    }
}

/*
 * Pairs OFF_Id with ACC_Id; unset ints keep their zero default.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class AccountGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int ACC_Id { get; set; }
    }
}

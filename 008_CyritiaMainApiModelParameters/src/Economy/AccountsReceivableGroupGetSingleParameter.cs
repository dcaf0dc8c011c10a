/*
 * Pairs OFF_Id with ARG_Id; unset ints keep their zero default.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class AccountsReceivableGroupGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int ARG_Id { get; set; }
    }
}

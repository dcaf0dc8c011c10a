/*
 * Pairs OFF_Id with ARG_Id in a plain settable parameter object.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class AccountsReceivableGroupDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int ARG_Id { get; set; }
    }
}

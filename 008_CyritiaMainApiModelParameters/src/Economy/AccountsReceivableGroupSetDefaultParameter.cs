/*
 * Pairs OFF_Id with ARG_Id in one settable parameter object.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class AccountsReceivableGroupSetDefaultParameter
    {
        public int OFF_Id { get; set; }
        public int ARG_Id { get; set; }
    }
}

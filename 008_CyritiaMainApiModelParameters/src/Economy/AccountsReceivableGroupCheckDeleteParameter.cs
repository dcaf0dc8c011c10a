/*
 * Pairs OFF_Id with ARG_Id; both stay zero unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class AccountsReceivableGroupCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int ARG_Id { get; set; }
    }
}

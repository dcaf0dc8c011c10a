/*
 * Bundles OFF_Id, ARG_Id and an Up flag into one parameter object.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class AccountsReceivableGroupChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int ARG_Id { get; set; }
        public bool Up { get; set; }
    }
}

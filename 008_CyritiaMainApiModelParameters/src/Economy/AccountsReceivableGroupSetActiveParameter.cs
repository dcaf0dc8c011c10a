/*
 * Carries OFF_Id, ARG_Id and an ARG_Active value that defaults to false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class AccountsReceivableGroupSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int ARG_Id { get; set; }
        public bool ARG_Active { get; set; }
    }
}

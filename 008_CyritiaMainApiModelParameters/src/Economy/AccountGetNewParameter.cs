/*
 * Wraps one OFF_Id value, which stays zero unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class AccountGetNewParameter
    {
        public int OFF_Id { get; set; }
    }
}

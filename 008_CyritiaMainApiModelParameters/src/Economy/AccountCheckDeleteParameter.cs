/*
 * Pairs OFF_Id with ACC_Id; both ints stay zero unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class AccountCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int ACC_Id { get; set; }
    }
}

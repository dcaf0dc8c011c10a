/*
 * Pairs OFF_Id with BAA_Id; both ints stay zero unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class BankAccountCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int BAA_Id { get; set; }
    }
}

/*
 * Pairs OFF_Id with BAA_Id in a plain settable parameter object.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class BankAccountDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int BAA_Id { get; set; }
    }
}

/*
 * Pairs OFF_Id with BAA_Id in one settable parameter object.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class BankAccountSetDefaultParameter
    {
        public int OFF_Id { get; set; }
        public int BAA_Id { get; set; }
    }
}

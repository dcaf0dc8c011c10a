/*
 * Bundles OFF_Id, BAA_Id and an Up flag into one parameter object.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class BankAccountChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int BAA_Id { get; set; }
        public bool Up { get; set; }
    }
}

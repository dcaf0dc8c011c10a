/*
 * Carries OFF_Id, BAA_Id and a BAA_Active value that defaults to false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class BankAccountSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int BAA_Id { get; set; }
        public bool BAA_Active { get; set; }
    }
}

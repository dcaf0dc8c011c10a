/*
 * Carries OFF_Id, ACC_Id and an ACC_Active value that defaults to false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class AccountSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int ACC_Id { get; set; }
        public bool ACC_Active { get; set; }
    }
}

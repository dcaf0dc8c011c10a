/*
 * Carries OFF_Id, ACC_Id and an ACC_Name string, which stays null unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class AccountNameBusyParameter
    {
        public int OFF_Id { get; set; }
        public int ACC_Id { get; set; }
        public string ACC_Name { get; set; }
    }
}

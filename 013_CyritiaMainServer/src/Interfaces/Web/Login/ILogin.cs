/*
 * Declares web login: credential check, extra menus, and salt fetch by email or CRE_Id. It also
 * declares password-token calls, where GetChangePasswordToken takes an email while
 * ValidatePasswordToken and ChangePasswordWithToken take a Guid.
 */
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Web.Login
{
    public interface ILogin : ISoaService
    {
        DataSet CheckLogin(int OFF_Id, string Application, string UserName, string Password);
        DataSet GetExtraMenus(int IOS_Id, int OFF_Id);
        DataSet GetChangePasswordToken(int OFF_Id, string CPT_Application, string emailAddress);
        bool ValidatePasswordToken(int OFF_Id, string CPT_Application, Guid guid);
        DataSet FetchSalt(int OFF_Id, String Application, String EmailAddress);
        string ChangePasswordWithToken(int OFF_Id, string CPT_Application, Guid guid, string newPassword);
        DataSet FetchSaltFromCRE_Id(int OFF_Id, int CRE_Id);
    }
}


/*
 * Declares password change and old-password matching for one CRE_Id under OFF_Id and CUS_Id.
 */
namespace Cyritia.Main.Server.Interfaces.Web.Customer
{
    public interface ILogin : ISoaService
    {
        bool ChangePassword(int OFF_Id, int CUS_Id, int CRE_Id, string NewPassword);
        bool MatchOldPassword(int OFF_Id, int CUS_Id, int CRE_Id, string OldPassword);
    }
}

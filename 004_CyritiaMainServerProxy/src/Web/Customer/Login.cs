/*
 * Forwards the two password operations of the customer web login to RestCall and returns its bool.
 * Both take OFF_Id, CUS_Id and CRE_Id plus one password string, passed as given with no hashing or
 * comparison here.
 */
using Cyritia.Main.Api.Model.Parameters.Web.Customer;
using Cyritia.Main.Server.Interfaces.Web.Customer;

namespace Cyritia.Main.ServerProxy.Web.Customer;

public class Login : ILogin
{
    private readonly ICallerBase _callerBase;

    public Login(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }

    /// <summary>
    /// ChangePassword does not call MatchOldPassword, so any check of the old password before a
    /// change is up to the caller.
    /// </summary>
    public bool ChangePassword(int OFF_Id, int CUS_Id, int CRE_Id, string NewPassword)
    {
        return _callerBase.RestCall<bool>("/WebCustomerLogin/ChangePassword/", new LoginChangePasswordParameter()
        {
            OFF_Id = OFF_Id,
             CUS_Id = CUS_Id,
             CRE_Id = CRE_Id,
             NewPassword = NewPassword,
        });
    }

    public bool MatchOldPassword(int OFF_Id, int CUS_Id, int CRE_Id, string OldPassword)
    {
        return _callerBase.RestCall<bool>("/WebCustomerLogin/MatchOldPassword/", new LoginMatchOldPasswordParameter()
        {
            OFF_Id = OFF_Id,
             CUS_Id = CUS_Id,
             CRE_Id = CRE_Id,
             OldPassword = OldPassword,
        });
    }
}

/*
 * Checks a user's credentials for a named application within an office, and fetches extra menus
 * keyed by an IOS id and office.
 */
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Web.Login
{
    public interface ILogin
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        DataSet CheckLogin(int OFF_Id, string Application, string UserName, string Password);
        DataSet GetExtraMenus(int IOS_Id, int OFF_Id);
    }
}

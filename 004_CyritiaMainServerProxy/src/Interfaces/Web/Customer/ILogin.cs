/*
 * Declares the transaction trio and three login and password calls for a customer web user.
 */
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Web.Customer
{
    public interface ILogin
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        
        /// <summary>
        /// CheckLogin returns a DataSet. ChangePassword and MatchOldPassword return bool and take
        /// CUS_Id and CRE_Id with one password string.
        /// </summary>
        DataSet CheckLogin(int OFF_Id, string UserName, string Password);
        bool ChangePassword(int OFF_Id, int CUS_Id, int CRE_Id, string NewPassword);
        bool MatchOldPassword(int OFF_Id, int CUS_Id, int CRE_Id, string OldPassword);
    }
}

/*
 * Declares a transaction trio and CheckLogin, which takes OFF_Id, a username and a password and
 * returns a DataSet.
 */
namespace Cyritia.Main.ServerProxy.Interfaces.Registers.Customers
{
    public interface ITerminal
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        System.Data.DataSet CheckLogin(int OFF_Id, string Username, string Password);
    }
}

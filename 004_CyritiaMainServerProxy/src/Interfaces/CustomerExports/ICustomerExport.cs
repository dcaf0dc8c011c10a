/*
 * Declares saving a CustomerExportSetting model, which returns an int, alongside the begin, commit
 * and rollback members.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.CustomerExports
{
    public interface ICustomerExport
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        int Save(CustomerExportSetting ces);
    }
}
